/*
 * Hosts the live-support chat: on load it prepares a WebView2 runtime environment, and the chat
 * page itself is opened through the system shell. Closing disposes the WebView and then closes the
 * window that holds this control.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Diagnostics;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for LiveChatControl.xaml
    /// </summary>
    public partial class LiveChatControl : UserControl
    {
        /// <summary>
        /// Kept in a field so the environment created in LiveChat_Loaded stays referenced after the
        /// await.
        /// </summary>
        CoreWebView2Environment webViewEnvironment;
        public LiveChatControl()
        {
            InitializeComponent();
        }
        private void btn_close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The WebView is disposed before the window closes so its browser process is
                // released; errors, such as a missing hosting window, are ignored.
                Webview_LiveChat.Dispose();
                System.Windows.Window.GetWindow(this).Close();
            }
            catch (Exception ex)
            {
            }
        }
        private async void Webview_LiveChat_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Process.Start with an address uses the shell, so the chat opens in the user's
                // default browser rather than inside the embedded WebView.
                Process.Start("https://chatting.page/YOUR_CHAT_PAGE_ID");
            }
            catch (Exception ex)
            {

            }
        }
        private void LiveChat_Closing(object sender, ContextMenuEventArgs e)
        {
            try
            {
                Webview_LiveChat.Dispose();
                System.Windows.Window.GetWindow(this).Close();
            }
            catch (Exception ex)
            {
            }
        }

        private async void LiveChat_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Constants.webViewPath is passed both as the browser executable folder and as the
                // user data folder.
                webViewEnvironment = await CoreWebView2Environment.CreateAsync(Constants.webViewPath, Constants.webViewPath, null);
                await Webview_LiveChat.EnsureCoreWebView2Async(webViewEnvironment);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
