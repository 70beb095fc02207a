/*
 * Fills a waiting-time chooser with a localised title, description, warning, four radio choices
 * and a set-time button label. Both close handlers close the host window only while the control is
 * loaded or visible, and swallow any exception.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for WaitingTimePopUp.xaml
    /// </summary>
    public partial class WaitingTimePopUp : UserControl
    {
        public WaitingTimePopUp()
        {
            InitializeComponent();
            btnCPanelClose.DataContext = "PanelClose";

            txtWaiting.Text = Constants.GetNameByLanguage("SetWaitingTime");
            txtWaitDesc.Text = Constants.GetNameByLanguage("SetTimeDesc");

            txtWaitingWarning.Text = Constants.GetNameByLanguage("ForeverWarning");
            // Labels join a fixed number with the localised unit, e.g. "12 " plus "Hours" gives
            // "12 Hours".
            rbt12Hrs.Content = "12 "+Constants.GetNameByLanguage("Hours");
            rbt24Hrs.Content = "24 "+Constants.GetNameByLanguage("Hours");
            rbt48Hrs.Content = "48 "+Constants.GetNameByLanguage("Hours");
            rbtForever.Content = Constants.GetNameByLanguage("Forever");
            // Setting Content replaces the TextBlock declared inside this button with the plain
            // string.
            btnSetTime.Content = Constants.GetNameByLanguage("SetTime");
        }

        public void btnCPanelClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsLoaded || IsVisible)
                {
                    Window.GetWindow(this).Close();
                }
            }
            catch (Exception)
            {

            }
        }

        public void ConfirmTimePopUpCloseHandler(object sender, RoutedEventArgs e)
        {

            try
            {
                // The non-short-circuit | gives the same result as || here.
                if ((IsLoaded | IsVisible) == true)
                {


                    Window.GetWindow(this).Close();
                }
            }
            catch (Exception)
            {


            }

        }

       
    }
}
