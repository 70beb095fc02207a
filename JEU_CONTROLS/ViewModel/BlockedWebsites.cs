/*
 * Represents one blocked website entry, with its id, owning user id, domain and removal label, for
 * WPF binding. Only IsRemoved notifies listeners, and only when its value actually changes.
 */
using System.ComponentModel;

namespace JEU_CONTROLS.ViewModel
{
    public class BlockedWebsites : INotifyPropertyChanged
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public string domain { get; set; }
        public string remove { get; set; }

        /// <summary>
        /// Public backing value for IsRemoved; setting it directly raises no PropertyChanged, so
        /// bound views keep the old state.
        /// </summary>
        public bool _IsRemoved { get; set; }

        public bool IsRemoved
        {
            get { return _IsRemoved; }

            set
            {
                if (_IsRemoved != value)
                {
                    _IsRemoved = value;
                    OnPropertyRaised("IsRemoved");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        private void OnPropertyRaised(string propertyname)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
        }


    }
}
