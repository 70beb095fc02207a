/*
 * Page that shows a heading looked up by the BlockApps key when the page is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using Application = System.Windows.Application;

namespace JEU_CONTROLS.Pages
{
    public partial class AppBlockPage
    {
        public AppBlockPage()
        {
            InitializeComponent();
            txtBlockApp.Text = Constants.GetNameByLanguage("BlockApps");
        }
    }
}
