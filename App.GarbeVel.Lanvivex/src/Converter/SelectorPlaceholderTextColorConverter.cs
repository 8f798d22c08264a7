/*
 * Picks a label color from the bound value: the inactive color when it is null or its string form
 * satisfies IsNoValue, otherwise the normal font color.
 */
using System;
using System.Globalization;
using Winton.Core;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Converter {
    internal class SelectorPlaceholderTextColorConverter : IValueConverter {
        public object Convert (object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null || value.ToString ().IsNoValue ()) {
                return ViewHelper.GetUnActiveColor ();
            }
            return ViewHelper.GetFontColor ();
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture) {
            return value;
        }
    }
}
