/*
 * Password box with a show/hide toggle. passbox and titleText hold the same text, and clicking the
 * Path swaps which of them is visible. Edits are copied both ways: a passbox change overwrites
 * titleText, and a titleText change is written back to passbox only when the two differ, which
 * ends the round trip between the two handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for PasswordShowHide.xaml
    /// </summary>
    public partial class PasswordShowHide : UserControl
    {
        /// <summary>
        /// False means passbox is visible and titleText is collapsed; true means the plain text is
        /// showing.
        /// </summary>
        bool isChecked = false;
        internal PasswordShowHide _this;
        public PasswordShowHide()
        {
            InitializeComponent();
        }


        public static readonly DependencyProperty PlaceHolderProperty = DependencyProperty.Register("PlaceHolderText",
            typeof(string), typeof(PasswordShowHide));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
      typeof(string), typeof(PasswordShowHide));

        public static readonly DependencyProperty IsPasswordProperty = DependencyProperty.Register("IsPassword",
            typeof(Boolean), typeof(PasswordShowHide));

        private void passbox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // If copying fails, the exception is swallowed and titleText keeps its old text.
            try
            {
                titleText.Text = passbox.Password;
            }
            catch (Exception)
            {
            }

        }

        public string PlaceHolderText
        {
            get { return (string)this.GetValue(PlaceHolderProperty); }
            set { this.SetValue(PlaceHolderProperty, value); }
        }

        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        public bool IsPassword
        {
            get { return (bool)this.GetValue(IsPasswordProperty); }
            set { this.SetValue(IsPasswordProperty, value); }
        }

        private void Path_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The first click reveals the plain text, the next hides it again, and so on.
                if (!isChecked)
                {
                    passbox.Visibility = Visibility.Collapsed;
                    titleText.Visibility = Visibility.Visible;
                    isChecked = true;

                }
                else
                {
                    passbox.Visibility = Visibility.Visible;
                    titleText.Visibility = Visibility.Collapsed;
                    isChecked = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void titleText_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Example: passbox becomes "ab", titleText is set to "ab", and this handler then
                // sees equal values and writes nothing.
                if (passbox.Password != titleText.Text)
                {
                    passbox.Password = titleText.Text;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
