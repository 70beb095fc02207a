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
    public class PricingPlanControl : System.Windows.Controls.UserControl,
   System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        public System.Windows.Controls.TextBlock txtPricePlan;
        public System.Windows.Controls.TextBlock txtPlanDesc1;
        public System.Windows.Controls.TextBlock txtPlanDesc2;
        public System.Windows.Controls.TextBlock txtPlanDesc3;
        public System.Windows.Controls.ListView PackageList;
        public UserControl2 btnContinue;
        public System.Windows.Controls.TextBlock txtFreeTrial;
        public System.Windows.Documents.Hyperlink btnTrialLink;
        private bool _contentLoaded;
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
                if (packageModel.Equals((PackageModel)((FrameworkElement)sender).DataContext))
                {
                    packageModel.IsSelected = true;
                    continue;
                }
                packageModel.IsSelected = false;
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocator = new System.Uri("/JEU_CONTROLS;component/pricingplancontrol.xaml", System.UriKind.Relative);
            
            System.Windows.Application.LoadComponent(this, resourceLocator);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler)
        {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.txtPricePlan = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 2:
                    this.txtPlanDesc1 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 3:
                    this.txtPlanDesc2 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 4:
                    this.txtPlanDesc3 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 5:
                    this.PackageList = ((System.Windows.Controls.ListView)(target));
                    return;
                case 7:
                    this.btnContinue = ((UserControl2)(target));
                    return;
                case 8:
                    this.txtFreeTrial = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 9:
                    this.btnTrialLink = ((System.Windows.Documents.Hyperlink)(target));
                    return;
                default:
                    this._contentLoaded = true;
                    return;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 6:
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btnRbtn_Click);
                    break;
            }
        }
    }
}
