/*
 * Drives the collapsible navigation bar. The toggle's checked and unchecked events and the list's
 * selection changes are passed on to hosts through public events. Selecting a tab first resets
 * every indicator image, then shows the set that belongs to that tab. Every tab except the PIN tab
 * has three images: a selector and an "S" variant, shown only while that tab is selected, and a
 * plain variant, shown while another tab is.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for SideBar.xaml
    /// </summary>
    public partial class SideBar : UserControl
    {
        public SideBar()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Raised after the toggle is unchecked, with the toggle as sender; the XAML trigger on the
        /// same toggle starts the HideStackPanel storyboard whether or not anyone subscribes.
        /// </summary>
        public event RoutedEventHandler UncheckedroutedEventHandler;
        /// <summary>
        /// Raised after the toggle is checked; the ShowStackPanel storyboard is started separately
        /// by the XAML trigger on the same event.
        /// </summary>
        public event RoutedEventHandler checkedroutedEventHandler;
        /// <summary>
        /// Raised only after the indicator images have been updated for the new selection, and
        /// passes on the list's own sender and arguments.
        /// </summary>
        public event SelectionChangedEventHandler ListViewSelectionChanged;
        private void Tg_Btn_Unchecked(object sender, RoutedEventArgs e)
        {
            if (UncheckedroutedEventHandler != null)
            {
                UncheckedroutedEventHandler(sender, e);
            }
        }

        private void Tg_Btn_Checked(object sender, RoutedEventArgs e)
        {
            if (checkedroutedEventHandler != null)
            {
                checkedroutedEventHandler(sender, e);
            }
        }

        private void ListViewItem_Selected(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Collapses all thirteen indicator images; every selection case calls this first, so no
        /// image left over from the previous tab stays visible.
        /// </summary>
        public void setcollapsedall()
        {
            protection_selector.Visibility = Visibility.Collapsed;
            protectin_selector_img.Visibility = Visibility.Collapsed;
            protectin_selector_imgS.Visibility = Visibility.Collapsed;
            pin_selector.Visibility = Visibility.Collapsed;
            appblock_selector.Visibility = Visibility.Collapsed;
            appblock_selector_img.Visibility = Visibility.Collapsed;
            appblock_selector_imgS.Visibility = Visibility.Collapsed;
            web_cancel_selector.Visibility = Visibility.Collapsed;
            web_cancel_selectorS.Visibility = Visibility.Collapsed;
            web_cancel_selectorImg.Visibility = Visibility.Collapsed;
            settings_selector.Visibility = Visibility.Collapsed;
            settings_selector_imgS.Visibility = Visibility.Collapsed;
            settings_selector_img.Visibility = Visibility.Collapsed;
        }
        private void menuList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The item's x:Name picks the case below, so the names in the switch must match the
            // x:Name values in SideBar.xaml exactly.
            ListView lv = (ListView)sender;
            ListViewItem selectedItem = (ListViewItem)lv.SelectedItem;
            string tabName = selectedItem?.Name;
            // Example: choosing tab_settings collapses all thirteen images, then shows
            // settings_selector and settings_selector_imgS plus the plain images for protection,
            // app block and website block. The PIN tab has no plain image, so it shows nothing.
            // Items whose name matches no case, such as the logout and FAQ entries, and a cleared
            // selection leave the images as they were.
            switch (tabName)
            {
                case "tab_protection":
                    setcollapsedall();
                    protection_selector.Visibility = Visibility.Visible;
                    protectin_selector_imgS.Visibility = Visibility.Visible;
                    appblock_selector_img.Visibility = Visibility.Visible;
                    web_cancel_selectorImg.Visibility = Visibility.Visible;
                    settings_selector_img.Visibility = Visibility.Visible;
                    break;
                case "tab_appblocklist":
                    setcollapsedall();
                    protectin_selector_img.Visibility = Visibility.Visible;
                    appblock_selector.Visibility = Visibility.Visible;
                    appblock_selector_imgS.Visibility = Visibility.Visible;                  
                    web_cancel_selectorImg.Visibility = Visibility.Visible;
                    settings_selector_img.Visibility = Visibility.Visible;
                    break;
                case "tab_websiteblocklist":
                    setcollapsedall();
                    protectin_selector_img.Visibility = Visibility.Visible;
                    appblock_selector_img.Visibility = Visibility.Visible;
                    web_cancel_selector.Visibility = Visibility.Visible;
                    web_cancel_selectorS.Visibility = Visibility.Visible;
                    settings_selector_img.Visibility = Visibility.Visible;
                    break;
                case "tab_settings":
                    setcollapsedall();
                    protectin_selector_img.Visibility = Visibility.Visible;
                    appblock_selector_img.Visibility = Visibility.Visible;
                    web_cancel_selectorImg.Visibility = Visibility.Visible;
                    settings_selector.Visibility = Visibility.Visible;
                    settings_selector_imgS.Visibility = Visibility.Visible;
                    break;
                // The PIN tab has only pin_selector, so when it is selected it shows a single
                // image rather than a selector pair.
                case "tab_Pinprotection":
                    setcollapsedall();
                    protectin_selector_img.Visibility = Visibility.Visible;
                    pin_selector.Visibility = Visibility.Visible;
                    appblock_selector_img.Visibility = Visibility.Visible;
                    web_cancel_selectorImg.Visibility = Visibility.Visible;
                    settings_selector_img.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }


            // Raised in every case, including the default branch, so subscribers also receive the
            // logout and FAQ selections.
            if (ListViewSelectionChanged != null)
            {
                ListViewSelectionChanged(sender, e);
            }
        }

    }
}
