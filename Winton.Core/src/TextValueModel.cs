/*
 * Defines a text/value pair with an optional disabled flag, plus list extensions that look items
 * up by Value. A lookup returns the first item whose Value equals the argument after
 * NullToStringEmpty. The int and int? overloads convert their argument and then use the string
 * version.
 */
using System.Collections.Generic;

namespace Winton.Core
{
    public class TextValueModel
    {
        public TextValueModel() { }
        public TextValueModel(string text, string value)
        {
            Text = text;
            Value = value;
        }
        public TextValueModel(string text, string value, bool? disabled)
        {
            Text = text;
            Value = value;
            Disabled = disabled;
        }

        public string Text { get; set; }
        public string Value { get; set; }
        public bool? Disabled { get; set; }
    }

    public static class TextValueModelExtensions
    {
        /// <summary>
        /// An empty or null list returns string.Empty, but a non-empty list with no match returns
        /// null, so callers must handle both results.
        /// </summary>
        public static string GetTextByValue(this List<TextValueModel> self, string value)
        {
            if (self == null || self.Count == 0) { return string.Empty; }
            var item = self.Find(c => c.Value == value.NullToStringEmpty());
            if (item == null) { return null; }
            return item.Text;
        }
        public static string GetTextByValue(this List<TextValueModel> self, int value)
        {
            return self.GetTextByValue(value.ToString());
        }
        /// <summary>
        /// A null int? returns null without reading the list; otherwise 5 becomes "5" through the
        /// int overload.
        /// </summary>
        public static string GetTextByValue(this List<TextValueModel> self, int? value)
        {
            if (value == null) { return null; }
            return self.GetTextByValue(value.Value);
        }
        public static TextValueModel FindByValue(this List<TextValueModel> self, string value)
        {
            if (self == null || self.Count == 0) { return null; }
            var item = self.Find(c => c.Value == value.NullToStringEmpty());
            if (item == null) { return null; }
            return item;
        }
        /// <summary>
        /// Sets Disabled on the first matching item only, and a missing item or a null list is
        /// ignored. Passing disabled: null sets the flag to null rather than to true.
        /// </summary>
        public static void DisabledByValue(this List<TextValueModel> self, string value, bool? disabled = true)
        {
            var item = self.FindByValue(value);
            if (item != null)
            {
                item.Disabled = disabled;
            }
        }
    }
}
