/*
 * Shows the placeholder text given at construction whenever the bound value is null. Any other
 * value, including an empty string, passes through unchanged in both directions.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Converter {
    internal class SelectorPlaceholderConverter : IValueConverter {
        private string Placeholder { get; set; }

        public SelectorPlaceholderConverter (string placeholder) {
            Placeholder = placeholder;
        }

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null) {
                return Placeholder;
            }
            return value;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture) {
            return value;
        }
    }
}
