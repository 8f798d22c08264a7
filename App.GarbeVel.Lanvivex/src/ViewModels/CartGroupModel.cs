/*
 * Bindable group entry with a title, a value and the active value.
 */
using Winton.Core.App;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    public class CartGroupModel : ObservableViewModel
    {
        private string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                // The same pattern is used for all three properties. PropertyChanged is raised
                // only when the new string differs by ordinal equality, so setting an equal value
                // does not refresh bound views. Null and empty count as different values.
                if (_title != value)
                {
                    _title = value;
                    OnPropertyChanged(nameof(Title));
                }
            }
        }
        private string _value;
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    OnPropertyChanged(nameof(Value));
                }
            }
        }

        private string _activedValue;
        public string ActivedValue
        {
            get { return _activedValue; }
            set
            {
                if (_activedValue != value)
                {
                    _activedValue = value;
                    OnPropertyChanged(nameof(ActivedValue));
                }
            }
        }
    }  
}
