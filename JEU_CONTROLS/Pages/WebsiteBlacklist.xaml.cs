/*
 * Page that labels its embedded BlockWebsite control with the AddWebsiteURL language text, looked
 * up once during construction.
 */
using System.Windows;
using System.Windows.Controls;
using JEU_CONTROLS.ViewModel;
using Application = System.Windows.Application;

namespace JEU_CONTROLS.Pages
{
    public partial class WebsiteBlacklist
    {
        public WebsiteBlacklist()
        {
            InitializeComponent();
            lblAddWebsite.Text = Constants.GetNameByLanguage("AddWebsiteURL");
        }

    }
}
