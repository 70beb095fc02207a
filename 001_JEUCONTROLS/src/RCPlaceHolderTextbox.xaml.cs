using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for RCPlaceHolderTextbox.xaml
    /// </summary>
    public class RCPlaceHolderTextbox : System.Windows.Controls.UserControl,
   System.Windows.Markup.IComponentConnector
    {
        public System.Windows.Controls.TextBox txtPLTextBox;
        private bool _contentLoaded;
        public RCPlaceHolderTextbox()
        {
            this.InitializeComponent();
            txtPLTextBox.Text = "Email";
        }
        private void txtPLTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (((Control)sender).Name == "txtPLTextBox")
            {
                if (string.IsNullOrWhiteSpace(txtPLTextBox.Text))
                {
                    txtPLTextBox.Text = "Email";
                }
            }
        }
        private void txtPLTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if ((((Control)sender).Name == "txtPLTextBox"))
            {
                if (txtPLTextBox.Text == "Email")
                {
                    txtPLTextBox.Text = "";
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
            System.Uri resourceLocator = new System.Uri("/JEU_CONTROLS;component/rcplaceholdertextbox.xaml", System.UriKind.Relative);
            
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
                    this.txtPLTextBox = ((System.Windows.Controls.TextBox)(target));
                    
this.txtPLTextBox.LostFocus += new System.Windows.RoutedEventHandler(this.txtPLTextBox_LostFocus);

this.txtPLTextBox.GotFocus += new System.Windows.RoutedEventHandler(this.txtPLTextBox_GotFocus);
                    return;
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
    }
}
