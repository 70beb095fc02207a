/*
 * Password input control that copies each change of the inner passbox into titleText, so titleText
 * holds the current password as plain text. It also registers PlaceHolderText, Text and IsPassword
 * as dependency properties with CLR wrappers for binding. The code here neither reads nor writes
 * them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for PasswordBoxExtended.xaml
    /// </summary>
    public partial class PasswordBoxExtended : UserControl
    {
        internal PasswordBoxExtended _this;
        public PasswordBoxExtended()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered under the name PlaceHolderText, so XAML and bindings use that name even
        /// though the field is called PlaceHolderProperty.
        /// </summary>
        public static readonly DependencyProperty PlaceHolderProperty = DependencyProperty.Register("PlaceHolderText",
            typeof(string), typeof(PasswordBoxExtended));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
      typeof(string), typeof(PasswordBoxExtended));

        /// <summary>
        /// No metadata is given, so IsPassword defaults to false.
        /// </summary>
        public static readonly DependencyProperty IsPasswordProperty = DependencyProperty.Register("IsPassword",
            typeof(Boolean), typeof(PasswordBoxExtended));


        private void passbox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            titleText.Text = passbox.Password;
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
    }
}
