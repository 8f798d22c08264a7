/*
 * Builds a styled Xamarin.Forms label from a WLabelOption bag, which the WLabel constructor reads
 * once. Base style and colour are applied first. Then either a field name leads to field-type
 * styling, or literal text is shown, optionally formatted by field type.
 */
using System;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.Function;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Components {
    /// <summary>
    /// Every property may be left unset; the WLabel constructor supplies a fallback for each
    /// nullable one it reads.
    /// </summary>
    public class WLabelOption {
        public string Field { get; set; }
        public string Text { get; set; }
        public LayoutOptions? HorizontalOptions { get; set; }
        public TextColorType? LabelColor { get; set; }
        public ViewFieldType? FieldType { get; set; }
        public IValueConverter Converter { get; set; }
    }
    /// <summary>
    /// Label styled as text by default; bound when a Field is given, otherwise formatted from
    /// static text.
    /// </summary>
    public class WLabel: Label {
        public WLabel (WLabelOption option) {
            this.StyleBaseLabel();
            // An unset LabelColor falls back to TextColorType.TEXT.
            this.StyleLabelColor(option.LabelColor != null ? option.LabelColor.Value : TextColorType.TEXT);
            if (option.HorizontalOptions != null) {
                HorizontalOptions = option.HorizontalOptions.Value;
            }
            // When Field has a value, Text is ignored and FieldType defaults to STRING.
            if (option.Field.HasValue()) {
                this.StyleLabelFieldType (option.Field, option.FieldType != null ? option.FieldType.Value : ViewFieldType.STRING, option.Converter);
            } else {
                // Null Text is normalised first, so the parsing and assignment below always
                // receive a string.
                var text = option.Text.NullToStringEmpty ();
                if(option.FieldType != null) {
                    // Money, quantity and unit price are parsed from the text and shown in the
                    // error colour; other types fall through as raw text.
                    switch(option.FieldType) {
                        case ViewFieldType.MONEY:
                            Text = ViewHelper.GetMoneyStringFormat(text.ToDecimal());
                            TextColor = ViewHelper.GetErrorColor();
                            // Returning here keeps the formatted value from being overwritten by
                            // the raw text below.
                            return;
                        case ViewFieldType.QUALITY:
                            Text = ViewHelper.GetQualityStringFormat(text.ToDecimal());
                            TextColor = ViewHelper.GetErrorColor();
                            return;
                        case ViewFieldType.UNITPRICE:
                            Text = ViewHelper.GetUnitPriceStringFormat(text.ToDecimal());
                            TextColor = ViewHelper.GetErrorColor();
                            return;
                    }
                }
                // Reached when FieldType is unset or is a type the switch does not handle, such as
                // STRING.
                Text = text;
            }
        }
    }
}
