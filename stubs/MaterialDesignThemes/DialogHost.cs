/*
 * Stand-in for the MaterialDesignThemes package, which no package registry here serves. It holds
 * only what the library calls: DialogHost.Show puts the content in a modal window and calls the
 * closing handler when that window closes.
 */
using System;
using System.Threading.Tasks;
using System.Windows;

namespace MaterialDesignThemes.Wpf
{
    public delegate void DialogClosingEventHandler(object sender, DialogClosingEventArgs eventArgs);

    public class DialogClosingEventArgs : EventArgs
    {
        public DialogClosingEventArgs(object content)
        {
            Content = content;
        }

        public object Content { get; private set; }
    }

    public static class DialogHost
    {
        public static Task<object> Show(object content, DialogClosingEventHandler closingEventHandler)
        {
            Window window = new Window
            {
                Content = content,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                ShowInTaskbar = false
            };
            window.Closing += (sender, e) => closingEventHandler?.Invoke(window, new DialogClosingEventArgs(content));
            window.ShowDialog();
            return Task.FromResult<object>(null);
        }
    }
}
