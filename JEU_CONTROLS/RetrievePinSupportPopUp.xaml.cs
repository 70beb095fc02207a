/*
 * Styles the Live Chat button with an icon from the resources, a background colour and the tag
 * "LiveChat", and closes the host window from either of two handlers. Both handlers only close the
 * window when the control is loaded or visible, because Window.GetWindow needs a hosting window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace JEU_CONTROLS
{
    public partial class RetrievePinSupportPopUp : System.Windows.Controls.UserControl
    {
        public RetrievePinSupportPopUp()
        {
            this.InitializeComponent();
            btnLiveChat.btntext.Text = "   Live Chat 24/7";
            btnLiveChat.img.Source = Constants.ToBitmapImage(JEU_CONTROLS.Properties.Resources.Vector);
            btnLiveChat.img.Height = 20;
            btnLiveChat.img.Width = 20;
            btnLiveChat.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 135, 95));
            btnLiveChat.custombutton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 135, 95));
            btnLiveChat.custombutton.Foreground = new SolidColorBrush(Colors.White);
            // The inner text and the button carry the same Tag, so code that reads Tag from either
            // element sees "LiveChat".
            btnLiveChat.btntext.Tag = "LiveChat";
            btnLiveChat.custombutton.Tag = "LiveChat";
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            if (this.IsLoaded || this.IsVisible)
            {
                Window.GetWindow(this).Close();
            }
        }
        private void btnConfirmDialogClose(object sender, RoutedEventArgs e)
        {
            if (this.IsLoaded || this.IsVisible)
            {
                Window.GetWindow(this).Close();
            }
        }
    }
}
