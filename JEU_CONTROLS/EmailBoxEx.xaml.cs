/*
 * An e-mail field under its title. Every change of the text checks it against the e-mail pattern
 * and stores the result in Constants.CorretEmail, which the login and forgot-password forms read
 * before they call the service.
 */
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for EmailBoxEx.xaml
    /// </summary>
    public partial class EmailBoxEx : UserControl
    {
        public EmailBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pattern SignUpControl.CheckEmail uses.
        /// </summary>
        public static bool IsEmail(string emailstring)
        {
            return Regex.IsMatch(emailstring ?? "", @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
        }

        private void email_TextChanged(object sender, TextChangedEventArgs e)
        {
            Constants.CorretEmail = IsEmail(email.Text);
        }
    }
}
