/*
 * Same shape as K1dt101Converter but for K1dt011 and K1dt110: a translated caption, then optional
 * parts, each shown only if the resource marks the field visible. A value that is not an
 * IBillWbik1dt gives an empty string.
 */
using System;
using System.Globalization;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    public class K1dt110Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(!(value is IBillWbik1dt data))
            {
                return "";
            }
            var res = parameter as AppGetResourceOutputModel;
            string str = LanvivexTranslate.Wbp3022.計價;
            if (res.IsVisible("K1DT011"))
            {
                str += $"({data.K1dt011})";
            }
            if (res.IsVisible("K1DT110"))
            {
                // The doubled braces stay as literal braces, so an Lpdt036 of 3 gives ":{0:N3}",
                // and 7.5 becomes ":7.500".
                str += string.Format($":{{0:N{LanvivexAppProperties.Lpdt036}}}", data.K1dt110);
            }
            return str;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
