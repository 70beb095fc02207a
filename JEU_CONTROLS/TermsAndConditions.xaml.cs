/*
 * Shows the terms and conditions with one Agree button that is labelled and coloured in the
 * constructor; the button is public, so hosts attach their own click handling to
 * btnAgree.custombutton.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for TermsAndConditions.xaml
    /// </summary>
    public partial class TermsAndConditions : UserControl
    {
        public TermsAndConditions()
        {
            InitializeComponent();
            btnAgree.custombutton.Background = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
            btnAgree.btntext.Text = "Agree";
            btnAgree.custombutton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnAgree.custombutton.Tag = "Agree";
            // Both the wrapper and its inner button carry the "Agree" tag, so a handler can
            // identify the button from either.
            btnAgree.Tag = "Agree";
            btnAgree.custombutton.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White);

        
        }
    }
}
