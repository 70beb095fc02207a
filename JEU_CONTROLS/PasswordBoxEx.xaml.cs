/*
 * Attached properties that track how many characters a PasswordBox holds. Setting IsMonitoring to
 * true on a PasswordBox subscribes to its PasswordChanged event, and each change writes the
 * current Password.Length into PasswordLength, where styles or bindings can read it. Setting
 * IsMonitoring to false unsubscribes. PasswordBoxMonitor is only static members, and the values
 * are stored on each PasswordBox. The outer control only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for PasswordBoxEx.xaml
    /// </summary>
    public partial class PasswordBoxEx : UserControl
    {
        public PasswordBoxEx()
        {
            InitializeComponent();
        }

        public class PasswordBoxMonitor : DependencyObject
        {
            public static readonly DependencyProperty IsMonitoringProperty =
              DependencyProperty.RegisterAttached("IsMonitoring",
                typeof(bool), typeof(PasswordBoxMonitor), new UIPropertyMetadata(false, OnIsMonitoringChanged));

            /// <summary>
            /// Defaults to 0 and changes only on a PasswordChanged event. A box that already holds
            /// text when monitoring starts reads 0 until its next change.
            /// </summary>
            public static readonly DependencyProperty PasswordLengthProperty =
              DependencyProperty.RegisterAttached("PasswordLength",
                typeof(int), typeof(PasswordBoxMonitor), new UIPropertyMetadata(0));

            public static bool GetIsMonitoring(DependencyObject obj)
            {
                return (bool)obj.GetValue(IsMonitoringProperty);
            }

            public static void SetIsMonitoring(DependencyObject obj, bool value)
            {
                obj.SetValue(IsMonitoringProperty, value);
            }

            public static int GetPasswordLength(DependencyObject obj)
            {
                return (int)obj.GetValue(PasswordLengthProperty);
            }

            public static void SetPasswordLength(DependencyObject obj, int value)
            {
                obj.SetValue(PasswordLengthProperty, value);
            }

            private static void OnIsMonitoringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                PasswordBox pb = d as PasswordBox;
                // On any element that is not a PasswordBox, the value is stored but has no effect.
                if (pb == null)
                {
                    return;
                }
                if ((bool)e.NewValue)
                {
                    // The callback runs only when the value actually changes, so setting true
                    // twice does not attach the handler twice.
                    pb.PasswordChanged += PasswordChanged;
                }
                else
                {
                    pb.PasswordChanged -= PasswordChanged;
                }
            }

            private static void PasswordChanged(object sender, RoutedEventArgs e)
            {
                PasswordBox pb = sender as PasswordBox;
                if (pb == null)
                {
                    return;
                }
                else
                {
                    SetPasswordLength(pb, pb.Password.Length);
                }
            }
        }
    }
}
