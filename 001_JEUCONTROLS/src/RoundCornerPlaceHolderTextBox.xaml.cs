using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for RoundCornerPlaceHolderTextBox.xaml
    /// </summary>
    public class RoundCornerPlaceHolderTextBox : System.Windows.Controls.UserControl,
   System.Windows.Markup.IComponentConnector
    {
        public System.Windows.Controls.TextBox txtTextBox;
        private bool _contentLoaded;
        public RoundCornerPlaceHolderTextBox()
        {
            this.InitializeComponent();
        }
        private void txtTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if ((((Control)sender).Name == "txtTextBox"))
            {
                if (txtTextBox.Text == "Email")
                {
                    txtTextBox.Text = "";
                }
            }
        }
        private void txtTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (((Control)sender).Name == "txtTextBox")
            {
                if (string.IsNullOrWhiteSpace(txtTextBox.Text))
                {
                    txtTextBox.Text = "Email";
                }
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
            System.Uri resourceLocator = new System.Uri("/JEU_CONTROLS;component/roundcornerplaceholdertextbox.xaml", System.UriKind.Relative);
            
            System.Windows.Application.LoadComponent(this, resourceLocator);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.txtTextBox = ((System.Windows.Controls.TextBox)(target));
                    
this.txtTextBox.GotFocus += new System.Windows.RoutedEventHandler(this.txtTextBox_GotFocus);
                    
this.txtTextBox.LostFocus += new System.Windows.RoutedEventHandler(this.txtTextBox_LostFocus);
                    return;
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
    }
}
