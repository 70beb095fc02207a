/*
 * Edits the signed-in user's name, e-mail and password. The fields are bound to one
 * EditUserProfile, which is the DataContext and starts from the saved user. The save click checks
 * the fields and sets Constants.isUpdateProcess; MainControl, attached to the same click after
 * this handler, then passes the profile to the host only when that flag is set.
 */
using JEU_CONTROLS.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for EditProfilePopUp.xaml
    /// </summary>
    public partial class EditProfilePopUp : UserControl
    {
        public EditProfilePopUp()
        {
            InitializeComponent();
            DataContext = new EditUserProfile()
            {
                name = Constants.name,
                email = Constants.email,
                device_name = Constants.device_name
            };
            txtEditProfile.Text = Constants.GetNameByLanguage("EditProfile");
            lblName.Text = Constants.GetNameByLanguage("Name");
            lblEmail.Text = Constants.GetNameByLanguage("Email");
            lblDevice.Text = Constants.GetNameByLanguage("DeviceName");
            lblPassword.Text = Constants.GetNameByLanguage("Password");
            lblCPassword.Text = Constants.GetNameByLanguage("ConfirmPassword");
            btnSave.Content = Constants.GetNameByLanguage("Save");
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            EditUserProfile profile = (EditUserProfile)DataContext;
            Constants.isUpdateProcess = false;
            if (string.IsNullOrWhiteSpace(profile.name) || !EmailBoxEx.IsEmail(profile.email))
            {
                MessageBox.Show("Please enter your name and a valid email address");
            }
            else if ((profile.password ?? "") != (profile.c_password ?? ""))
            {
                MessageBox.Show("Password and confirm password do not match");
            }
            else
            {
                Constants.isUpdateProcess = true;
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window.GetWindow(this).Close();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "EditProfilePopUp btnClose_Click : " + ex.Message);
            }
        }
    }
}
