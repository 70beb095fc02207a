/*
 * Imitates an "Email" placeholder by writing the word into the text box. Focus clears it while it
 * still reads "Email", and losing focus puts it back when the box is blank or whitespace. The
 * constructor sets no starting text, so here the word appears only after the box loses focus while
 * empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for RoundCornerPlaceHolderTextBox.xaml
    /// </summary>
    public partial class RoundCornerPlaceHolderTextBox : System.Windows.Controls.UserControl
    {
        public RoundCornerPlaceHolderTextBox()
        {
            this.InitializeComponent();
        }
        private void txtTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if ((((Control)sender).Name == "txtTextBox"))
            {
                if (txtTextBox.Text == "Email")
                {
                    txtTextBox.Text = "";
                }
            }
        }
        private void txtTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (((Control)sender).Name == "txtTextBox")
            {
                if (string.IsNullOrWhiteSpace(txtTextBox.Text))
                {
                    txtTextBox.Text = "Email";
                }
            }
        }
    }
}
