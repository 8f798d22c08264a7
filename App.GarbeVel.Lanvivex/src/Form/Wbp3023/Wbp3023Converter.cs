/*
 * Three Xamarin.Forms value converters turn one bill detail row (IBillWbik1dt) into a single label
 * string. Each string starts with a translated caption, then adds pieces only when the resource
 * model, passed as the converter parameter, reports that field as visible. Numbers use the N
 * format, with the number of decimals taken from LanvivexAppProperties.Lpdt036. Any value that is
 * not an IBillWbik1dt gives an empty string. ConvertBack throws, so these converters work only in
 * one-way bindings, such as the Label.Text bindings in Wbp3024CartDetailViewCell.
 */
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3023
{
    public class K1dt102Converter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The whole row is the binding value, because the converter needs several of its
            // fields to build one string.
            IBillWbik1dt dt = value as IBillWbik1dt;
            if (dt == null)
            {
                return "";
            }
            // The parameter is read with as, so the binding must pass the resource model as
            // converterParameter.
            AppGetResourceOutputModel resource = parameter as AppGetResourceOutputModel;

            string rtn = LanvivexTranslate.Wbp3023.採購量;
            if (resource.IsVisible("K1dt102"))
            {
                // Decimal places come from LanvivexAppProperties.Lpdt036. For example, with 2, the
                // value 3 shows as ":3.00".
                rtn += string.Format(":{0:N" + LanvivexAppProperties.Lpdt036 + "}", dt.K1dt102);
            }
            if (resource.IsVisible("K1dt011"))
            {
                // K1dt011 is appended straight after the number, with no separator. With 2
                // decimals, quantity 3 and K1dt011 "PCS", the text ends in ":3.00PCS".
                rtn += dt.K1dt011;
            }

            return rtn;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class K1dt101Converter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            IBillWbik1dt dt = value as IBillWbik1dt;
            if (dt == null)
            {
                return "";
            }
            AppGetResourceOutputModel resource = parameter as AppGetResourceOutputModel;

            string rtn = LanvivexTranslate.Wbp3023.計數;
            if (resource.IsVisible("K1DT005"))
            {
                // The parenthesised K1dt005 is added before the number, giving a result like
                // caption(K1dt005):value.
                rtn += string.Format("({0})", dt.K1dt005);
            }
            if (resource.IsVisible("K1DT101"))
            {
                rtn += string.Format(":{0:N" + LanvivexAppProperties.Lpdt036 + "}", dt.K1dt101);
            }

            return rtn;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class K1dt110Converter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            IBillWbik1dt dt = value as IBillWbik1dt;
            if (dt == null)
            {
                return "";
            }
            AppGetResourceOutputModel resource = parameter as AppGetResourceOutputModel;

            string rtn = LanvivexTranslate.Wbp3023.計價;
            if (resource.IsVisible("K1DT011"))
            {
                // K1dt011 is shown in parentheses before the value, the same way K1dt101Converter
                // shows K1dt005.
                rtn += string.Format("({0})", dt.K1dt011);
            }
            if (resource.IsVisible("K1DT110"))
            {
                rtn += string.Format(":{0:N" + LanvivexAppProperties.Lpdt036 + "}", dt.K1dt110);
            }

            return rtn;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
