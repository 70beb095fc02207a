/*
 * Holds one application row for WPF binding: its icon, name, blocked flag, check state, block
 * label and colour strings. Only IsChecked, BlockString and Forecolor raise PropertyChanged, and
 * only when the new value differs. The other properties are plain auto-properties, so a binding
 * does not see later changes to them.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace JEU_CONTROLS.ViewModel
{
    public class ApplicationBlocked : INotifyPropertyChanged
    {
        public BitmapImage AppImagePath { get; set; }
        public string ApplicationName { get; set; }
        public bool IsBlocked { get; set; }

        /// <summary>
        /// Public backing store for IsChecked; assigning it directly skips the change notification.
        /// </summary>
        public bool isChecked { get; set; }

        public bool IsChecked
        {
            get { return isChecked; }

            set
            {
                // Equality guard: setting the same value again raises no event, so bindings are
                // not refreshed needlessly.
                if (isChecked != value)
                {
                    isChecked = value;
                    OnPropertyRaised("IsChecked");
                }
            }
        }
        public string blockString { get; set; }

        public string BlockString
        {
            get { return blockString; }

            set
            {
                if (blockString != value)
                {
                    blockString = value;
                    OnPropertyRaised("BlockString");
                }
            }
        }
        public String Background { get; set; }
        public String Bordercolor { get; set; }
        public String Forecolor
        {
            get { return forecolor; }

            set
            {
                if (forecolor != value)
                {
                    forecolor = value;
                    OnPropertyRaised("Forecolor");
                }
            }
        }
        /// <summary>
        /// Public backing store for Forecolor; writing it directly bypasses the notification.
        /// </summary>
        public String forecolor { get; set; }

        public String SymbolColor { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// The null check covers the case where no binding has subscribed yet.
        /// </summary>
        private void OnPropertyRaised(string propertyname)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
        }


    }


}
