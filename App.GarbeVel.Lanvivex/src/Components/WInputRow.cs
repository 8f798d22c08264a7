/*
 * Builds one form row: an optional caption label, a value label and a trailing column in a
 * horizontal stack, followed by a separator line unless the row is marked last. WInputRowOption
 * carries everything the constructor reads. When Def is present, the field type read from it picks
 * the value format and default alignment, and explicit FieldType and Align override those.
 * Editable rows show a push arrow. Tapping them opens a date picker, a selector or a decimal popup
 * through PG and hands the chosen value to OnSetValue.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Components {
    /// <summary>
    /// Layout members are read only while the WInputRow constructor runs. PG, SelectorOptions and
    /// OnSetValue are read again on every tap, because the handler goes through the stored Option,
    /// so later changes to those three take effect.
    /// </summary>
    public class WInputRowOption {
        public IPageHelper PG { get; set; }
        public Func<object, bool> OnSetValue { get; set; }
        public JObject Def { get; set; }
        public string Field { get; set; }
        public string Value { get; set; }
        public int? LabelWidth { get; set; }
        public string LabelText { get; set; }
        public TextAlignment? LabelAlign { get; set; }
        public bool? IsMoney { get; set; }
        public bool? IsEditable { get; set; }
        public bool? IsLastRow { get; set; }
        public TextAlignment? Align { get; set; }
        public TextColorType? TextColor { get; set; }
        public int? TextWidth { get; set; }
        public ViewFieldType? FieldType { get; set; }
        public List<TextValueModel> SelectorOptions { get; set; }
    }

    public class WInputRow : StackLayout {
        private WInputRowOption Option { get; set; }
        public WInputRow (WInputRowOption option) {
            Option = option;
            Orientation = StackOrientation.Vertical;
            Padding = new Thickness (0, 6);
            StackLayout stackLayout = new StackLayout ();
            stackLayout.Orientation = StackOrientation.Horizontal;
            // The caption is added only when LabelWidth passes IsGreaterThanZero. Even when Def
            // supplies the caption through Field, a non-null LabelText still overwrites its text.
            if (Option.LabelWidth.IsGreaterThanZero ()) {
                Label label = Option.Def != null ? ViewHelper.GetFormNameLabel2 (Option.Def, Option.Field, Option.LabelWidth) : ViewHelper.GetFormNameLabel2 (Option.LabelText, Option.LabelWidth);
                if (Option.LabelText != null) {
                    label.Text = Option.LabelText;
                }
                if (Option.LabelAlign.HasValue) {
                    label.HorizontalTextAlignment = Option.LabelAlign.Value;
                }
                stackLayout.Children.Add (label);
            }
            Label wLabel = null;
            var fieldType = ViewFieldType.STRING;
            TextAlignment alignment = TextAlignment.Start;
            // Without Def the row stays STRING with Start alignment. A "number" field becomes
            // MONEY when IsMoney is set, otherwise QUALITY, and aligns to End; "date" becomes YMD.
            if (Option.Def != null) {
                switch (Option.Def.GetFieldType (Option.Field)) {
                    case "number":
                        fieldType = Option.IsMoney.IsTrue ()?  ViewFieldType.MONEY:   ViewFieldType.QUALITY;
                        alignment = TextAlignment.End;
                        break;
                    case "date":
                        fieldType = ViewFieldType.YMD;
                        alignment = TextAlignment.Start;
                        break;
                    default:
                        fieldType = ViewFieldType.STRING;
                        alignment = TextAlignment.Start;
                        break;
                }
            }
            // FieldType overrides the type derived from Def, but the alignment derived above is
            // kept. For example, a "number" field forced to YMD stays End-aligned unless Align is
            // set.
            if(Option.FieldType != null) {
                fieldType = Option.FieldType.Value;
            }
            // When Field has a value, Value is ignored and the label is built from the field name;
            // otherwise a WLabel shows the literal Value.
            wLabel = Option.Field.HasValue () ? 
                ViewHelper.GetFormValueLabel1 (Option.Field, fieldType, TextColorType.TEXT, 0) : 
                new WLabel (new WLabelOption { Text = option.Value, FieldType = fieldType });
            wLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            wLabel.HorizontalTextAlignment = Option.Align.HasValue ? Option.Align.Value : alignment;
            if (Option.TextColor.HasValue) {
                wLabel.StyleLabelColor (Option.TextColor.Value);
            }
            if (Option.TextWidth.HasValue) {
                wLabel.WidthRequest = Option.TextWidth.Value;
            }
            stackLayout.Children.Add (wLabel);
            // The tap handler is attached to the row's horizontal stack rather than to the arrow
            // alone.
            if (Option.IsEditable.IsTrue ()) {
                var nameAsString = Option.Def != null ? Option.Def.GetFieldName (Option.Field) : Option.LabelText;
                var arrow = new StackLayout ();
                arrow.Orientation = StackOrientation.Horizontal;
                arrow.HorizontalOptions = LayoutOptions.End;
                arrow.VerticalOptions = LayoutOptions.Center;
                arrow.Padding = new Thickness (6, 0, 0, 0);
                arrow.Children.Add (ViewHelper.GetPushArrowImageButton ());

                stackLayout.Children.Add (arrow);
                stackLayout.OnTapped (async (s, e) => {
                    // Branches are tried in order. A YMD field gets the date picker even if
                    // SelectorOptions is filled, and a STRING field without SelectorOptions does
                    // nothing on tap.
                    if (fieldType == ViewFieldType.YMD) {
                        DateTime date;
                        // The label's current text seeds the picker; empty or unparsable text
                        // passes null.
                        var value = wLabel.Text.HasValue () && DateTime.TryParse (wLabel.Text, out date) ? date : default (DateTime?);
                        var result = await Option.PG.ShowDatePicker (value, null);
                        Option.OnSetValue (result);
                    } else if (Option.SelectorOptions.HasItem ()) {
                        var result = await Option.PG.ShowSelector (nameAsString, Option.SelectorOptions);
                        // A null selector result leaves the value untouched; otherwise only its
                        // Value is passed on.
                        if (result != null) {
                            Option.OnSetValue (result.Value);
                        }
                    } else if (fieldType == ViewFieldType.QUALITY || fieldType == ViewFieldType.MONEY) {
                        var result = await Option.PG.PopupDecimalInputer (nameAsString);
                        // OnSetValue is called only when the popup returns a number.
                        if (result.HasValue) {
                            Option.OnSetValue (result);
                        }
                    }

                });
            } else {
                // An empty 14 by 14 label sits in the same End-aligned, padded column where
                // editable rows show the arrow.
                var arrow = new StackLayout ();
                arrow.Orientation = StackOrientation.Horizontal;
                arrow.HorizontalOptions = LayoutOptions.End;
                arrow.VerticalOptions = LayoutOptions.Center;
                arrow.Padding = new Thickness (6, 0, 0, 0);
                arrow.Children.Add (new Label { HeightRequest = 14, WidthRequest = 14 });
                stackLayout.Children.Add (arrow);
            }
            Children.Add (stackLayout);
            // IsFalsy on IsLastRow decides whether a separator line follows the row.
            if (Option.IsLastRow.IsFalsy ()) {
                var frame = ViewHelper.GetRowFrameLine();
                Children.Add (frame);
            }
        }
    }
}
