/*
 * Builds the label text for one bill detail row in a Xamarin.Forms binding: it starts with a
 * translated prefix, then adds K1dt005 in parentheses and K1dt101 as a number, each only when the
 * resource passed as the converter parameter marks that field visible.
 */
using System;
using System.Globalization;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3004
{
    public class K1dt101Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other bound value yields an empty label.
            if (!(value is IBillWbik1dt item))
                return "";

            var res = parameter as AppGetResourceOutputModel;

            string result = LanvivexTranslate.Wbp3004.計數;
            if (res.IsVisible("K1DT005"))
            {
                result += string.Format("({0})", item.K1dt005);
            }

            if (res.IsVisible("K1DT101"))
            {
                // The inner Format builds the pattern first, so Lpdt036 = 2 gives ":{0:N2}" and a
                // K1dt101 of 3.5 prints ":3.50".
                result += string.Format(string.Format(":{{0:N{0}}}", LanvivexAppProperties.Lpdt036), item.K1dt101);
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
