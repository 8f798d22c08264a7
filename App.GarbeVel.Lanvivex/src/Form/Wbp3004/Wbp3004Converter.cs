/*
 * The two one-way value converters turn a bound item into label text. The label text depends on
 * which fields the resource model passed as the parameter marks as visible. A value that is not an
 * IBillWbik1dt becomes an empty string. ConvertBack throws, so these converters suit display
 * bindings only.
 */
using System;
using System.Globalization;
using App.GarbeVel.Lanvivex;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3004
{
  public class K1dt110Converter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      IBillWbik1dt billWbik1dt;
      if ((billWbik1dt = value as IBillWbik1dt) == null)
        return "";
      // The parameter is expected to be the resource model. The cart detail cell passes Resource
      // here.
      AppGetResourceOutputModel resourceOutputModel = parameter as AppGetResourceOutputModel;
      string str = LanvivexTranslate.Wbp3004.計價;
      if (resourceOutputModel.IsVisible("K1DT011"))
        str += string.Format("({0})", billWbik1dt.K1dt011);
      if (resourceOutputModel.IsVisible("K1DT110"))
        str += string.Format(string.Format(":{{0:N{0}}}", LanvivexAppProperties.Lpdt036), billWbik1dt.K1dt110);
      return str;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }

  public class K1dt102Converter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      IBillWbik1dt billWbik1dt;
      if ((billWbik1dt = value as IBillWbik1dt) == null)
        return "";
      AppGetResourceOutputModel resourceOutputModel = parameter as AppGetResourceOutputModel;
      // The label starts from the translated text, and the number and K1dt011 are appended only
      // when they are visible.
      string str = LanvivexTranslate.Wbp3004.採購量;
      if (resourceOutputModel.IsVisible("K1dt102"))
        str += string.Format(string.Format(":{{0:N{0}}}", LanvivexAppProperties.Lpdt036), billWbik1dt.K1dt102);
      if (resourceOutputModel.IsVisible("K1dt011"))
        str += billWbik1dt.K1dt011;
      return str;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
