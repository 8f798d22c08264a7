/*
 * Converts between nullable decimals and display strings for bindings, using the number of decimal
 * places given at construction.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Converter {
    internal class DecimalToStringConverter : IValueConverter {
        private int Precision { get; set; }

        public DecimalToStringConverter (int precision) {
            Precision = precision;
        }

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture) {
            var result = "";
            var floatValue = value as decimal?;
            // Null or non-decimal values show as an empty string.
            if (!floatValue.HasValue) {
                return result;
            }
            // Format "N" plus Precision groups thousands; for example, Precision 2 turns 1234.5
            // into 1,234.50 under an English-style current culture.
            result = floatValue.Value.ToString ("N" + Precision);
            return result;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture) {
            string stringValue = value as string;
            decimal result;
            // Unparsable text converts back to 0.
            if (!decimal.TryParse (stringValue, out result)) {
                return 0;
            }
            return result;
        }

    }
}
