/*
 * Entry helpers that bind Text with a format chosen by field type, set the text colour from a
 * TextColorType, and remove the border through a named effect. StyleBaseEntry1 combines font,
 * colour, layout and the no-border step with platform-specific sizing. Several of these helpers
 * set TextColor, so the one called last decides the colour.
 */
using Xamarin.Forms;
using Winton.Core;

namespace App.GarbeVel.Lanvivex
{
    public static class EntryExtension
    {
        public static void StyleEntryFieldType(this Entry view, string field, ViewFieldType fieldType, IValueConverter converter = null)
        {
            // Every case binds the same path and converter, and only StringFormat differs. A null
            // converter means the raw value is formatted directly.
            switch (fieldType)
            {
                case ViewFieldType.YMD:
                    view.SetBinding(Entry.TextProperty, new Binding()
                    {
                        Path = field,
                        StringFormat = ViewHelper.GetDateStringFormat(),
                        Converter = converter,
                    });
                    break;
                case ViewFieldType.QUALITY:
                    view.SetBinding(Entry.TextProperty, new Binding()
                    {
                        Path = field,
                        StringFormat = ViewHelper.GetQualityStringFormat(),
                        Converter = converter,
                    });
                    break;
                case ViewFieldType.UNITPRICE:
                    view.SetBinding(Entry.TextProperty, new Binding()
                    {
                        Path = field,
                        StringFormat = ViewHelper.GetUnitPriceStringFormat(),
                        Converter = converter,
                    });
                    break;
                case ViewFieldType.MONEY:
                    view.SetBinding(Entry.TextProperty, new Binding()
                    {
                        Path = field,
                        StringFormat = ViewHelper.GetMoneyStringFormat(),
                        Converter = converter,
                    });
                    // MONEY also applies the error colour. A later StyleEntryColor or
                    // StyleBaseEntry1 call overwrites it, so call this helper after them.
                    view.TextColor = ViewHelper.GetErrorColor();
                    break;
                default:
                    view.SetBinding(Entry.TextProperty, new Binding()
                    {
                        Path = field,
                        Converter = converter,
                    });
                    break;
            }
        }

        public static void StyleEntryColor(this Entry view, TextColorType textColor)
        {
            // Any TextColorType not listed leaves TextColor as it was.
            switch (textColor)
            {
                case TextColorType.MAIN:
                    view.TextColor = ViewHelper.GetMainColor();
                    break;
                case TextColorType.TEXT:
                    view.TextColor = ViewHelper.GetFontColor();
                    break;
                case TextColorType.UNACTIVE:
                    view.TextColor = ViewHelper.GetUnActiveColor();
                    break;
                case TextColorType.ERROR:
                    view.TextColor = ViewHelper.GetErrorColor();
                    break;
            }
        }

        public static void SetNoBorder(this Entry entry)
        {
            entry.Effects.Add(LanvivexEffect.GetNoBorderEffect());
            if (Device.RuntimePlatform == Device.iOS)
            {
                // iOS gets a fixed height of 35 once the border is removed.
                entry.HeightRequest = 35;
            }
        }

        public static void StyleBaseEntry1(this Entry entry)
        {
            entry.FontSize = ViewHelper.GetFontSize(15);
            entry.TextColor = ViewHelper.GetFontColor();
            entry.HorizontalOptions = LayoutOptions.StartAndExpand;
            entry.VerticalOptions = LayoutOptions.Center;
            // This runs through SetNoBorder, so on iOS the base entry also gets the height of 35.
            entry.SetNoBorder();

            if (Device.RuntimePlatform == Device.Android)
            {
                // Android entries have their margin cleared to zero.
                entry.Margin = 0;
            }
        }
    }
}
