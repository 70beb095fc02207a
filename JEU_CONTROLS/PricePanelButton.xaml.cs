/*
 * Loads the markup of a price panel button; the constructor does nothing else.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    public partial class PricePanelButton : System.Windows.Controls.UserControl
    {
        public PricePanelButton()
        {
            this.InitializeComponent();
        }
    }
}
