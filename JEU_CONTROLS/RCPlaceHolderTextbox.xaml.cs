/*
 * Imitates an "Email" placeholder by writing the word into the text box itself. The constructor
 * sets it, focus clears it if it is still "Email", and losing focus restores it when the box is
 * blank or whitespace. Because the placeholder is real text, reading Text returns "Email" when
 * nothing was entered.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for RCPlaceHolderTextbox.xaml
    /// </summary>
    public partial class RCPlaceHolderTextbox : System.Windows.Controls.UserControl
    {
        public RCPlaceHolderTextbox()
        {
            this.InitializeComponent();
            txtPLTextBox.Text = "Email";
        }
        private void txtPLTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (((Control)sender).Name == "txtPLTextBox")
            {
                if (string.IsNullOrWhiteSpace(txtPLTextBox.Text))
                {
                    txtPLTextBox.Text = "Email";
                }
            }
        }
        private void txtPLTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if ((((Control)sender).Name == "txtPLTextBox"))
            {
                if (txtPLTextBox.Text == "Email")
                {
                    txtPLTextBox.Text = "";
                }
            }
        }
    }
}
