using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    public class PricePanelButton : System.Windows.Controls.UserControl,
        System.Windows.Markup.IComponentConnector
    {
        private bool _contentLoaded;

        public PricePanelButton()
        {
            this.InitializeComponent();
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
            System.Uri resourceLocator = new System.Uri("/JEU_CONTROLS;component/pricepanelbutton.xaml", System.UriKind.Relative);
            
            System.Windows.Application.LoadComponent(this, resourceLocator);
        }
        
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
    }
}
