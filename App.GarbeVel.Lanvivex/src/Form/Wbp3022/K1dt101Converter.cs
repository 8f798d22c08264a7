/*
 * Builds one label string from a bill detail item for a Binding: a translated caption, then
 * optional parts, each gated by the resource's field visibility. Only one-way use is supported.
 */
using System;
using System.Globalization;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    public class K1dt101Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(!(value is IBillWbik1dt data))
            {
                return "";
            }
            var res = parameter as AppGetResourceOutputModel;
            string str = LanvivexTranslate.Wbp3022.計數;
            if (res.IsVisible("K1DT005"))
            {
                str += $"({data.K1dt005})";
            }
            if (res.IsVisible("K1DT101"))
            {
                // The doubled braces stay as literal braces, so when Lpdt036 is 2 the format is
                // ":{0:N2}", and 1234.5 appends ":1,234.50" under the current culture.
                str += string.Format($":{{0:N{LanvivexAppProperties.Lpdt036}}}", data.K1dt101);
            }
            return str;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
