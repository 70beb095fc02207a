using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace JEU_CONTROLS
{
    public class RetrievePinSupportPopUp : System.Windows.Controls.UserControl,
   System.Windows.Markup.IComponentConnector
    {
        public System.Windows.Controls.TextBlock txtRetrieveResponse;
        public System.Windows.Controls.Button btnPanelClose;
        public System.Windows.Controls.TextBlock txtResponse;
        public System.Windows.Controls.Border btnCustomBorder;
        public System.Windows.Controls.Button btnYes;
        public System.Windows.Controls.Image img;
        public System.Windows.Controls.TextBlock btntextYes;
        public UserControl2 btnLiveChat;
        private bool _contentLoaded;
        public RetrievePinSupportPopUp()
        {
            this.InitializeComponent();
            btnLiveChat.btntext.Text = "   Live Chat 24/7";
            btnLiveChat.img.Source = Constants.ToBitmapImage(JEU_CONTROLS.Properties.Resources.Vector);
            btnLiveChat.img.Height = 20;
            btnLiveChat.img.Width = 20;
            btnLiveChat.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 135, 95));
            btnLiveChat.custombutton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 135, 95));
            btnLiveChat.custombutton.Foreground = new SolidColorBrush(Colors.White);
            btnLiveChat.btntext.Tag = "LiveChat";
            btnLiveChat.custombutton.Tag = "LiveChat";
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            if (this.IsLoaded || this.IsVisible)
            {
                Window.GetWindow(this).Close();
            }
        }
        private void btnConfirmDialogClose(object sender, RoutedEventArgs e)
        {
            if (this.IsLoaded || this.IsVisible)
            {
                Window.GetWindow(this).Close();
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocator = new System.Uri("/JEU_CONTROLS;component/retrievepinsupportpopup.xaml", System.UriKind.Relative);
            
            System.Windows.Application.LoadComponent(this, resourceLocator);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler)
        {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.txtRetrieveResponse = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 2:
                    this.btnPanelClose = ((System.Windows.Controls.Button)(target));
                    
this.btnPanelClose.Click += new System.Windows.RoutedEventHandler(this.btnConfirmDialogClose);
                    return;
                case 3:
                    this.txtResponse = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 4:
                    this.btnCustomBorder = ((System.Windows.Controls.Border)(target));
                    return;
                case 5:
                    this.btnYes = ((System.Windows.Controls.Button)(target));
                    
this.btnYes.Click += new System.Windows.RoutedEventHandler(this.btnYes_Click);
                    return;
                case 6:
                    this.img = ((System.Windows.Controls.Image)(target));
                    return;
                case 7:
                    this.btntextYes = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 8:
                    this.btnLiveChat = ((UserControl2)(target));
                    return;
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
    }
}
