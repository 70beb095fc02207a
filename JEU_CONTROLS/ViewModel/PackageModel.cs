/*
 * Describes one subscription package card: its duration text, description, price and three colour
 * strings. Changing IsSelected runs Is_selected_changed, which sets package_bg, duration_bg and
 * price_bg. Each of these raises its own PropertyChanged, and IsSelected raises after them. A new
 * instance starts out selected.
 */
using System.ComponentModel;

namespace JEU_CONTROLS.ViewModel
{
    public class PackageModel : INotifyPropertyChanged
    {
        private bool _isSelected;

        

        /// <summary>
        /// _isSelected starts false, so this assignment passes the change guard and applies the
        /// selected colours at once; a new package begins with package_bg #FF885A.
        /// </summary>
        public PackageModel()
        {
            IsSelected = true;
        }


        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    // The colours are updated before IsSelected is announced, so a listener
                    // reacting to IsSelected already reads the matching colours.
                    Is_selected_changed();
                    OnPropertyRaised("IsSelected");
                }
            }
        }

        public string Time_Duration { get; set; }
        public string duration_description { get; set; }
        public double Price { get; set; }

        private string _package_bg;


        public string package_bg
        {
            get { return _package_bg; }
            set
            {
                if (_package_bg != value)
                {
                    _package_bg = value;
                    OnPropertyRaised("package_bg");
                }
            }
        }

        private string _duration_bg;


        public string duration_bg
        {
            get { return _duration_bg; }
            set
            {
                if (_duration_bg != value)
                {
                    _duration_bg = value;
                    OnPropertyRaised("duration_bg");
                }
            }
        }

        private string _price_bg;


        public string price_bg
        {
            get { return _price_bg; }
            set
            {
                if (_price_bg != value)
                {
                    _price_bg = value;
                    OnPropertyRaised("price_bg");
                }
            }
        }

        /// <summary>
        /// Chooses colours from the current _isSelected rather than from an argument. Selected
        /// gives package #FF885A with #FFFFFF duration and price; unselected gives package #FFFFFF,
        /// duration #000000 and price #0C1C8C. Each setter raises only when its value actually
        /// changes.
        /// </summary>
        public void Is_selected_changed()
        {
            if (_isSelected)
            {
                package_bg = "#FF885A";
                duration_bg = "#FFFFFF";
                price_bg = "#FFFFFF";
            }
            else
            {
                package_bg = "#FFFFFF";
                duration_bg = "#000000";
                price_bg = "#0C1C8C";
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
