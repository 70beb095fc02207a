/*
 * Wraps a single CheckBox, exposed publicly as chkBox, so hosts read and set the switch state
 * through it directly.
 */
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for SwitchControl.xaml
    /// </summary>
    public partial class SwitchControl : UserControl
    {


        public SwitchControl()
        {
            InitializeComponent();
        }
    }
}
