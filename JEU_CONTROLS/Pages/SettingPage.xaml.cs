/*
 * Settings page that puts a heading from the Settings language key above a CustomTabControl. The
 * heading is set once, when the page is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using Application = System.Windows.Application;

namespace JEU_CONTROLS.Pages
{
    public partial class SettingPage
    {
        public SettingPage()
        {
            InitializeComponent();
            pageSetting.Text = Constants.GetNameByLanguage("Settings");
        }

        private void ControlTabSetting_btn_edit_click(object sender, RoutedEventArgs e)
        {

        }
    }
}
