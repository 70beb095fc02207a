/*
 * Package tile that passes clicks handled by btnRbtn_Click on to RadioButtonClickEvent, with the
 * original sender and event args. Nothing is raised when no one has subscribed.
 */
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for PackageControl.xaml
    /// </summary>
    public partial class PackageControl : UserControl
    {

        public event RoutedEventHandler RadioButtonClickEvent;

        public PackageControl()
        {
            InitializeComponent();
        }

        private void btnRbtn_Click(object sender, RoutedEventArgs e)
        {

            if (RadioButtonClickEvent != null)
            {
                RadioButtonClickEvent(sender, e);
            }

        }
    }
}
