/*
 * Pairs a display text with a nullable bool value and a nullable disabled flag, with list
 * extensions that look up an entry or its text by value.
 */
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Winton.Apos.Service.Pcl
{
    public class TextBoolValueModel
    {
        public TextBoolValueModel()
        {
        }

        public TextBoolValueModel(string text, bool? value)
        {
            this.Text = text;
            this.Value = value;
        }

        public TextBoolValueModel(string text, bool? value, bool? disabled)
        {
            this.Text = text;
            this.Value = value;
            this.Disabled = disabled;
        }

        public string Text { set; get; }
        public bool? Value { set; get; }
        public bool? Disabled { set; get; }
    }

    public static class TextBoolValueModelExtensions
    {
        public static string GetTextByValue(this List<TextBoolValueModel> self, bool? value)
        {
            // A null or empty list gives an empty string, as does a value with no match.
            if (self == null || self.Count == 0) return string.Empty;

            // List.Find returns the first match in list order, so with duplicate values the
            // earliest entry wins. A null value matches an entry whose Value is null.
            var result = self.Find(c => c.Value == value);
            if (result == null) return string.Empty;
            return result.Text;
        }

        public static TextBoolValueModel FindByValue(this List<TextBoolValueModel> self, bool? value)
        {
            if (self == null || self.Count == 0) return null;

            var result = self.Find(c => c.Value == value);
            if (result == null) return null;
            return result;
        }
    }
}
