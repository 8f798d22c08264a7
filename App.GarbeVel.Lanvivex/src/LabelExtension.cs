/*
 * Label helpers for binding and styling. Bind returns the label, so calls can be chained.
 * StyleLabelFieldType binds Text with a format chosen by field type, StyleLabelColor maps a
 * TextColorType to a colour, and the remaining methods apply fixed font, size and layout presets.
 * Several helpers set TextColor, so call order decides the final colour. For example,
 * StyleBaseLabel after a MONEY binding replaces its error colour with the font colour.
 */
using Winton.Core;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    public static class LabelExtension
    {
        /// <summary>
        /// Binds the label's property to path on its binding context, shown through stringFormat,
        /// and returns the label.
        /// </summary>
        public static Label Bind(this Label label, BindableProperty property, string path, string stringFormat = null)
        {
            // The binding has no converter, and when stringFormat is null the value is shown
            // unformatted.
            label.SetBinding(property, path, stringFormat: stringFormat);
            return label;
        }

        public static void StyleLabelColor(this Label label, TextColorType textColor)
        {
            // Any TextColorType not listed leaves TextColor as it was.
            switch (textColor)
            {
                case TextColorType.MAIN:
                    label.TextColor = ViewHelper.GetMainColor();
                    break;
                case TextColorType.TEXT:
                    label.TextColor = ViewHelper.GetFontColor();
                    break;
                case TextColorType.UNACTIVE:
                    label.TextColor = ViewHelper.GetUnActiveColor();
                    break;
                case TextColorType.ERROR:
                    label.TextColor = ViewHelper.GetErrorColor();
                    break;
            }
        }

        public static void StyleLabelFieldType(this Label label, string field, ViewFieldType fieldType, IValueConverter converter = null)
        {
            // Every case binds the same path and converter, and only StringFormat differs. Without
            // a converter, the raw value is formatted directly.
            switch (fieldType)
            {
                case ViewFieldType.YMD:
                    label.SetBinding(Label.TextProperty, new Binding()
                    {
                        Path = field,
                        StringFormat = ViewHelper.GetDateStringFormat(),
                        Converter = converter,
                    });
                    break;
                case ViewFieldType.QUALITY:
                    label.SetBinding(Label.TextProperty, new Binding()
                    {
                        Path = field,
                        StringFormat = ViewHelper.GetQualityStringFormat(),
                        Converter = converter,
                    });
                    break;
                case ViewFieldType.UNITPRICE:
                    label.SetBinding(Label.TextProperty, new Binding()
                    {
                        Path = field,
                        StringFormat = ViewHelper.GetUnitPriceStringFormat(),
                        Converter = converter,
                    });
                    break;
                case ViewFieldType.MONEY:
                    label.SetBinding(Label.TextProperty, new Binding()
                    {
                        Path = field,
                        StringFormat = ViewHelper.GetMoneyStringFormat(),
                        Converter = converter,
                    });
                    // Money values also get the error colour, and a later colour helper overwrites
                    // it.
                    label.TextColor = ViewHelper.GetErrorColor();
                    break;
                default:
                    label.SetBinding(Label.TextProperty, new Binding()
                    {
                        Path = field,
                        Converter = converter,
                    });
                    break;
            }
        }

        public static void StyleHeaderTitle1(this Label label)
        {
            label.TextColor = Color.White;
            label.FontSize = ViewHelper.GetFontSize(17);
            label.VerticalOptions = LayoutOptions.Center;
            // CenterAndExpand lets the title take up the spare width of the header row and centres
            // it there.
            label.HorizontalOptions = LayoutOptions.CenterAndExpand;
        }

        public static void StyleBaseLabel(this Label label)
        {
            label.TextColor = ViewHelper.GetFontColor();
            label.FontSize = ViewHelper.GetFontSize(15);
            label.VerticalOptions = LayoutOptions.Center;
        }

        public static void StyleFormNameLabel1(this Label label)
        {
            // The fixed width of 80 lines up the value labels that follow across rows.
            label.WidthRequest = 80;
        }

        public static void StyleFormNameLabel2(this Label label)
        {
            label.WidthRequest = 80;
            // This uses the same width of 80 but adds a left margin of 15, so the value column
            // starts 15 further right than with the first style.
            label.Margin = new Thickness(15, 0, 0, 0);
        }

        public static void StyleFormValueLabel(this Label label)
        {
            // StartAndExpand lets the value fill the rest of the row after the name label.
            label.HorizontalOptions = LayoutOptions.StartAndExpand;
        }
    }
}
