/*
 * Lists two subscription packages in PackageList and keeps only one of them selected. The
 * constructor binds the collection before filling it, and the monthly package starts selected.
 * Clicking a package's button marks that package and clears all the others. The constructor also
 * styles the Continue button and tags it "Continue".
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using JEU_CONTROLS.ViewModel;


namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for PricingPlanControl.xaml
    /// </summary>
    public partial class PricingPlanControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Bound as PackageList's ItemsSource, so packages added or removed here later show up in
        /// the list.
        /// </summary>
        public ObservableCollection<PackageModel> packageModels = new ObservableCollection<PackageModel>();
        public PricingPlanControl()
        {
            this.InitializeComponent();

            PackageList.ItemsSource = packageModels;
            packageModels.Add(new PackageModel()
            {
                IsSelected = true,
                Time_Duration = "1 Month",
                duration_description = " One payment of 10.44 €" + Environment.NewLine + " every month",
                Price = 10.44
            });
            packageModels.Add(new PackageModel()
            {
                IsSelected = false,
                Time_Duration = "1 Year",
                duration_description = " One payment of 50.16 €" + Environment.NewLine + " every year",
                Price = 4.18                
            });
            btnContinue.custombutton.Background = new SolidColorBrush(Colors.Transparent);
            btnContinue.btntext.Text = "Continue";
            btnContinue.custombutton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnContinue.custombutton.Tag = "Continue";
            btnContinue.custombutton.Foreground = new SolidColorBrush(Colors.White);
        }
        private void btnRbtn_Click(object sender, RoutedEventArgs e)
        {
            foreach (PackageModel packageModel in packageModels)
            {
                // The clicked element's DataContext is the package of its row; for example,
                // clicking the "1 Year" row sets that package to true and "1 Month" to false.
                if (packageModel.Equals(((FrameworkElement)sender).DataContext))
                {
                    packageModel.IsSelected = true;
                    continue;
                }
                packageModel.IsSelected = false;
            }
        }
    }
}
