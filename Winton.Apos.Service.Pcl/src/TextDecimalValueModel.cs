/*
 * Pairs a display text with a nullable decimal value and a nullable disabled flag. Its list
 * extensions return the first entry, or that entry's text, whose value equals a given one.
 */
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Winton.Apos.Service.Pcl
{
    public class TextDecimalValueModel
    {
        public TextDecimalValueModel()
        {
        }

        public TextDecimalValueModel(string text, decimal? value)
        {
            this.Text = text;
            this.Value = value;
        }

        public TextDecimalValueModel(string text, decimal? value, bool? disabled)
        {
            this.Text = text;
            this.Value = value;
            this.Disabled = disabled;
        }

        public string Text { set; get; }
        public decimal? Value { set; get; }
        public bool? Disabled { set; get; }
    }

    public static class TextDecimalValueModelExtensions
    {
        public static string GetTextByValue(this List<TextDecimalValueModel> self, decimal? value)
        {
            if (self == null || self.Count == 0) return string.Empty;

            // Decimal equality ignores trailing zeros, so 1.0 finds an entry stored as 1.00. Null
            // matches only a null Value, and the first match in list order wins.
            var result = self.Find(c => c.Value == value);
            if (result == null) return string.Empty;
            return result.Text;
        }

        public static TextDecimalValueModel FindByValue(this List<TextDecimalValueModel> self, decimal? value)
        {
            // Returns null for a null or empty list and when nothing matches.
            if (self == null || self.Count == 0) return null;

            var result = self.Find(c => c.Value == value);
            if (result == null) return null;
            return result;
        }
    }
}
