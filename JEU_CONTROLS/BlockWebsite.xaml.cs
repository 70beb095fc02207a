/*
 * Lets the user manage their list of blocked websites. The text box is mirrored into
 * Constants.BlockedWebsite, and Add trims that value to a bare host and sends it to the web
 * service. The list is then reloaded page by page from the server into LstBlockApps, which
 * MainMenuList displays. GetData is the single refresh path: Add, Remove, Prev, Next and Loaded
 * each change the page or the server state first and then call it. Removing a row may first open a
 * modal PIN window, and the removal goes ahead only if Constants.IsPinVerified is true once that
 * window closes.
 */
using JEU_CONTROLS.ViewModel;
using Newtonsoft.Json;
using WELMEZA;
using static WELMEZA.API;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JEU_CONTROLS
{
    public partial class BlockWebsite : UserControl
    {

        /// <summary>
        /// Row view models shown in MainMenuList; GetData clears and refills this same instance, so
        /// the binding set in the constructor stays attached.
        /// </summary>
        public ObservableCollection<BlockedWebsites> LstBlockApps = new ObservableCollection<BlockedWebsites>();
        /// <summary>
        /// Raw entries of the most recently fetched page, as returned by the server.
        /// </summary>
        public List<BlockedWebsite> blockList = new List<BlockedWebsite>();
        /// <summary>
        /// Total number of blocked sites reported by the server, which Prev and Next use to decide
        /// whether another page exists.
        /// </summary>
        private int totalCount;
        private Pagination pager;
        /// <summary>
        /// Current page, 1-based, sent with each fetch.
        /// </summary>
        private int page = 1;
        private int countPerPage = 10;
        public BlockWebsite()
        {
            InitializeComponent();
            // The visible label ends up as the localized text for "Add".
            btnAddWebsite.btntext.Text = "Add"; btnAddWebsite.btntext.Text = Constants.GetNameByLanguage("Add"); btnAddWebsite.Focus();
            btnAddWebsite.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnAddWebsite.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnAddWebsite.custombutton.Tag = "AddWebsiteToBlockList"; btnAddWebsite.custombutton.Click += AddWebsiteToBlockListEventPressed;

            btnPrev.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnPrev.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnPrev.custombutton.Tag = "Prev"; btnPrev.btntext.Text = "Prev"; btnPrev.btntext.Text = Constants.GetNameByLanguage("Prev"); btnPrev.custombutton.Click += btnPrevClicked;

            btnNext.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnNext.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnNext.custombutton.Tag = "Next"; btnNext.btntext.Text = "Next"; btnNext.btntext.Text = Constants.GetNameByLanguage("Next"); btnNext.custombutton.Click += btnNextClicked;

            txtWebsite.Text = "Website";

            // Both paging buttons start disabled and dimmed; GetData sets their real state once
            // the first page arrives.
            btnNext.IsEnabled = false; btnNext.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 90, 104, 160));
            btnPrev.IsEnabled = false; btnPrev.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 90, 104, 160));
            MainMenuList.ItemsSource = LstBlockApps;
            txtPage.Text = "1";

        }

        private void btnNextClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Assumes 10 rows per page. With totalCount 25, page 2 moves to page 3 because 20
                // < 25, while page 3 stays put because 30 is not below 25.
                if (totalCount > 10 && page * 10 < totalCount)
                {
                    page = page + 1;
                    GetData();
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnPrevClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Going back is allowed only from page 2 or later, and only when there is more
                // than one page of results.
                if (page > 1 && totalCount > 10)
                {
                    page = page - 1;
                    GetData();
                }
            }
            catch (Exception)
            {

            }
        }

        private async void AddWebsiteToBlockListEventPressed(object sender, RoutedEventArgs e)
        {
            try
            {
                // "Website" is the placeholder text, so clicking Add while it is shown sends
                // nothing and clears the stored value.
                if (txtWebsite.Text != "Website")
                {
                    if (Constants.BlockedWebsite.Contains("http://"))
                    {
                        Constants.BlockedWebsite = Constants.BlockedWebsite.Replace("http://", "");
                    }
                    if (Constants.BlockedWebsite.Contains("https://"))
                    {
                        Constants.BlockedWebsite = Constants.BlockedWebsite.Replace("https://", "");
                    }
                    if (Constants.BlockedWebsite.Contains("/"))
                    {
                        int index = Constants.BlockedWebsite.IndexOf("/");
                        int length = Constants.BlockedWebsite.Length;
                        Constants.BlockedWebsite = Constants.BlockedWebsite.Remove(index, length - index);
                    }
                    // Handles a query with no path, such as "example.com?x=1", which the slash
                    // step leaves untouched.
                    if (Constants.BlockedWebsite.Contains("?"))
                    {
                        int index = Constants.BlockedWebsite.IndexOf("?");
                        int length = Constants.BlockedWebsite.Length;
                        Constants.BlockedWebsite = Constants.BlockedWebsite.Remove(index, length - index);
                    }
                    // The placeholder is restored only when the server reports success, but the
                    // list is reloaded either way.
                    Transaction response = await API.BlockWebsiteByUser(Constants.id, Constants.BlockedWebsite, Constants.usertoken);
                    if (response != null && response.status == true)
                    {
                        // The response payload is serialized and deserialized again to turn the
                        // untyped data into a BlockedWebsite stored on API.
                        API.blockedWebsite = JsonConvert.DeserializeObject<BlockedWebsite>(JsonConvert.SerializeObject(response.data));
                        txtWebsite.Text = "Website";
                    }
                    GetData();
                }
                else
                {
                    Constants.BlockedWebsite = "";
                }
            }
            catch (Exception Ex)
            {
                Constants.WriteLog(Constants.Logfilename, "BlockWebsite AddWebsiteToBlockListEventPressed : " + Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Fetches the current page from the server and rebuilds the visible rows and paging
        /// controls. Because it is async void, it returns to the caller at the first await, so
        /// callers cannot wait for the reload to finish.
        /// </summary>
        public async void GetData()
        {
            try
            {
                // Both paging buttons are enabled before the request. The list is emptied only
                // once the reply is in, so two overlapping reloads don't both add their rows.
                btnPrev.IsEnabled = true; btnNext.IsEnabled = true;
                Transaction response = await API.GetBlockWebSiteByUser(page, Constants.id, Constants.usertoken);
                LstBlockApps.Clear();
                if (response != null)
                {
                    string apps = "";
                    if (response.status == true)
                    {
                        apps = response.data.ToString();
                        if (apps.IndexOf("total") != null)
                        {
                            // The data field holds a paginated object whose total, from, to and
                            // data values drive the counter text and the rows.
                            pager = JsonConvert.DeserializeObject<Pagination>(apps);
                            if (pager != null)
                            {
                                totalCount = pager.total.Value;
                                blockList = pager.data;
                                if (page == 1)
                                {
                                    // On the first page, a total of 10 or fewer means everything
                                    // fits, so both paging buttons are disabled; above 10, Next
                                    // stays on.
                                    if (pager.total > 10)
                                    {
                                        btnNext.IsEnabled = true;
                                        countPerPage = 10;
                                    }
                                    else
                                    {
                                        countPerPage = pager.total.Value;
                                        btnNext.IsEnabled = false;
                                        btnPrev.IsEnabled = false;
                                    }
                                }
                                else if (page > 1)
                                {
                                    // Beyond page 1, Prev is enabled. Next stays enabled from the
                                    // reset above, and the check in btnNextClicked stops it at the
                                    // last page.
                                    btnPrev.IsEnabled = true;
                                }
                                // An empty list reads "Showing 0 of 0"; otherwise the server's
                                // from and to values give a range such as "Showing 11-20 of 25".
                                if (totalCount == 0)
                                {
                                    txtCount.Text = "Showing " + pager.total + " of " + pager.total;
                                }
                                else
                                {
                                    txtCount.Text = "Showing " + pager.from + "-" + pager.to + " of " + pager.total;
                                }
                                txtCount.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                txtCount.Visibility = Visibility.Hidden;
                            }
                        }
                        // Each raw entry becomes a row view model carrying the localized "Remove"
                        // label used by that row's remove link. A failed reply adds none, so the
                        // last page's entries aren't shown again.
                        foreach (var item in blockList)
                        {
                            ViewModel.BlockedWebsites row = new ViewModel.BlockedWebsites()
                            {
                                id = item.id.Value,
                                user_id = item.user_id.Value,
                                domain = item.domain,
                                remove = Constants.GetNameByLanguage("Remove")
                            };
                            LstBlockApps.Add(row);
                        }
                    }
                }
                MainMenuList.ItemsSource = LstBlockApps;
            }
            catch (Exception Ex)
            {
                Constants.WriteLog(Constants.Logfilename, "BlockWebsite GetData : " + Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Clears the placeholder when txtWebsite is the sender and still shows "Website", so the
        /// user types into an empty box.
        /// </summary>
        private void RemoveText(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((sender as Control).Name == "txtWebsite" && txtWebsite.Text.Trim() == "Website")
                {
                    txtWebsite.Text = "";
                }
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Puts the placeholder back when txtWebsite is left empty or holds only whitespace.
        /// </summary>
        private void AddText(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((sender as Control).Name == "txtWebsite" && string.IsNullOrWhiteSpace(txtWebsite.Text))
                {
                    txtWebsite.Text = "Website";
                }
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Keeps Constants.BlockedWebsite in step with every edit, including the placeholder, which
        /// is why Add compares the box text against "Website".
        /// </summary>
        private void txtWebsite_TextChanged(object sender, TextChangedEventArgs e)
        {
            Constants.BlockedWebsite = txtWebsite.Text;
        }

        /// <summary>
        /// Unblocks the site whose row was clicked; its id comes from the clicked TextBlock's
        /// DataContext.
        /// </summary>
        private async void txtRemove_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (Constants.IsPinRequired == true)
                {
                    PinVerification pin = new PinVerification();
                    Window windowpin = new Window
                    {
                        Content = pin,
                        Height = 250,
                        Width = 350,
                        Left = Constants.ControlPanelX / 2 + 500,
                        Top = Constants.ControlPanelY / 2 + 400,
                        ResizeMode = ResizeMode.NoResize,
                        ShowInTaskbar = false,
                        WindowStyle = WindowStyle.None
                    };
                    // ShowDialog blocks until the PIN window closes, so IsPinVerified is read only
                    // after the user has finished with it.
                    windowpin.ShowDialog();
                    if (Constants.IsPinVerified == true)
                    {
                        // The flag is reset at once so that the next removal has to verify the PIN
                        // again.
                        Constants.IsPinVerified = false;

                        Transaction response = await API.UnblockWebSiteByUser(((sender as TextBlock).DataContext as ViewModel.BlockedWebsites).id, Constants.usertoken);
                        if (response != null && response.status == true)
                        {
                            MessageBox.Show(response.msg);
                            // If the removed row was the only one on a page after the first, the
                            // view steps back a page, for example from page 3 to page 2, instead
                            // of loading an empty page.
                            if (MainMenuList.Items.Count == 1 && page > 1)
                            {
                                page = page - 1;
                            }
                            GetData();
                        }
                    }
                    else
                    {
                        Constants.IsPinVerified = false;
                    }
                }
                else
                {
                    // No PIN is needed here, so the flag is simply cleared and the request is sent
                    // straight away.
                    Constants.IsPinVerified = false;
                    Transaction response = await API.UnblockWebSiteByUser(((sender as TextBlock).DataContext as ViewModel.BlockedWebsites).id, Constants.usertoken);
                    if (response != null && response.status == true)
                    {
                        MessageBox.Show(response.msg);
                        if (MainMenuList.Items.Count == 1 && page > 1)
                        {
                            page = page - 1;
                        }
                        GetData();
                    }
                }
            }
            catch (Exception Ex)
            {
                Constants.WriteLog(Constants.Logfilename, "BlockWebsite txtRemove_MouseLeftButtonDown : " + Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Loads the first page when the control is first shown.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            GetData();
        }
    }
}
