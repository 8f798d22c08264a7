/*
 * A list cell that shows a group's Title and highlights the group through its bound ActivedValue.
 * The wrapper's background and the label's text colour both bind to ActivedValue, each through its
 * own converter. When the value is null or counts as no value, the cell gets the shared background
 * colour and the inactive text colour. Any other value gives a white background and main-colour
 * text.
 */
using System;
using Xamarin.Forms;
using Winton.Core;

namespace App.GarbeVel.Lanvivex
{
    public class BillCartGroupViewCell : ViewCell
    {
        Label _titleLabel;

        StackLayout _wrapper;

        public BillCartGroupViewCell()
        {
            _wrapper = new StackLayout();

            // The binding path is resolved on the cell's binding context, which is the item of the
            // list row.
            _wrapper.SetBinding(VisualElement.BackgroundColorProperty, new Binding()
            {
                Path = "ActivedValue",
                Converter = new ActivedValueColorConverter(),
            });

            _titleLabel = new Label();
            _titleLabel.FontSize = ViewHelper.GetFontSize(15);
            _titleLabel.HeightRequest = 40;
            _titleLabel.VerticalTextAlignment = TextAlignment.Center;
            // NoWrap keeps a long title on one line, so the row stays 40 high plus its margins and
            // does not grow.
            _titleLabel.LineBreakMode = LineBreakMode.NoWrap;
            _titleLabel.Margin = new Thickness(15, 15, 10, 15);

            _titleLabel.SetBinding(Label.TextProperty, "Title");
            _titleLabel.SetBinding(Label.TextColorProperty, new Binding()
            {
                Path = "ActivedValue",
                Converter = new ActivedValueTextColorConverter(),
            });

            _wrapper.Children.Add(_titleLabel);
            this.View = _wrapper;
        }
    }

    class ActivedValueColorConverter :IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null is tested first, so ToString is never called on a null value.
            if (value == null || value.ToString().IsNoValue())
            {
                return ViewHelper.GetBackGroudColor();
            }
            return Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value passed in is handed back unchanged.
            return value;
        }
    }

    class ActivedValueTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || value.ToString().IsNoValue())
            {
                return ViewHelper.GetUnActiveColor();
            }
            return ViewHelper.GetMainColor();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
