/*
 * Payment page that sets up its refresh button and localized step texts when created. Clicking the
 * link opens the online account's login page with the system's default handler. Two overloads of
 * lnkWelmeZa_Click cover a routed click and a mouse-button event. Both mark the event handled so
 * it goes no further up the tree.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for PaymentPage.xaml
    /// </summary>
    public partial class PaymentPage : UserControl
    {
        public PaymentPage()
        {
            InitializeComponent();
            // This text is replaced by the localized value at the end of the constructor, so that
            // later line decides what shows.
            this.btnRefreshpayment.btntext.Text = "Refresh";
            this.btnRefreshpayment.custombutton.Background = new SolidColorBrush(Color.FromArgb(255, 10, 35, 137));
            // The control and its inner custombutton both get the Tag "Refresh", so code reading
            // either one finds the same marker.
            this.btnRefreshpayment.Tag = "Refresh";
            this.btnRefreshpayment.custombutton.Foreground = new SolidColorBrush(Colors.White);
            this.btnRefreshpayment.custombutton.Tag = "Refresh";
            // Each label comes from Constants.GetNameByLanguage with a fixed key and is read once
            // here, at construction.
            this.txtGetMembership.Text = Constants.GetNameByLanguage("GetMemberShip");
            this.txtlnk1.Text = Constants.GetNameByLanguage("Goto");
            this.txtlnk2.Text = Constants.GetNameByLanguage("PurchaseFreeTrial");
            this.txtStep2.Text = Constants.GetNameByLanguage("Step2");
            this.txtStep3.Text = Constants.GetNameByLanguage("Step3");
            this.txtStep4.Text = Constants.GetNameByLanguage("Step4");
            this.btnRefreshpayment.btntext.Text = Constants.GetNameByLanguage("Refresh");
        }

        private void lnkWelmeZa_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://user.welmeza.example/#/login/"));
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "PaymentPage lnkWelmeZa_Click : " + ex.Message);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same action for mouse-button input; marking it handled stops the press from reaching
        /// parent elements.
        /// </summary>
        private void lnkWelmeZa_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://user.welmeza.example/#/login/"));
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "PaymentPage lnkWelmeZa_Click : " + ex.Message);
                e.Handled = true;
            }
        }
    }
}
