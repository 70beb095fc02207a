/*
 * Carries the profile edit fields (name, email, device name, password and its confirmation) as
 * plain strings. It implements INotifyPropertyChanged, but no property raises the event, so bound
 * views do not see values changed in code.
 */
using System.ComponentModel;

namespace JEU_CONTROLS.ViewModel
{
    public class EditUserProfile : INotifyPropertyChanged
    {
        public string name { get; set; }
        public string email { get; set; }
        public string device_name { get; set; }
        public string password { get; set; }
        public string c_password { get; set; }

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
