/*
 * Collapsible side navigation bar. Each button click flips IsChecked and swaps the From and To
 * values of navWidthAnimation, so its next run goes the other way. btn_click is raised only when
 * IsChecked goes from false to true. Size changes of nav_pnl are passed on unchanged to anyone
 * subscribed to size_changed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for NavBar.xaml
    /// </summary>
    public partial class NavBar : UserControl
    {
        public NavBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts false, so the first click sets From to 286 and To to 65, sets this to true and
        /// raises btn_click.
        /// </summary>
        public bool IsChecked = false;
        public event RoutedEventHandler btn_click;



        private void ListViewItem_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void Tg_Btn_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        private void Tg_Btn_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from navWidthAnimation or from a btn_click subscriber is swallowed.
            // IsChecked has already been set to true before the subscriber runs, so it stays true.
            try
            {
                if (IsChecked)
                {
                    navWidthAnimation.From = 65;
                    navWidthAnimation.To = 286;
                    IsChecked = false;
                }
                else
                {
                    navWidthAnimation.From = 286;
                    navWidthAnimation.To = 65;
                    IsChecked = true;
                    if (btn_click != null)
                    {
                        btn_click(sender, e);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        public event SizeChangedEventHandler size_changed;
        private void nav_pnl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (size_changed != null)
            {
                size_changed(sender, e);
            }
        }
    }
}
