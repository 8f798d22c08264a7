using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Winton.Core.App
{
    /// <summary>
    /// App settings kept in Application.Current.Properties and saved at once, so they survive a
    /// restart. Strings, numbers, bools and dates are stored as they are; lists and models as JSON
    /// text. Setting null removes the key.
    /// </summary>
    public class AppPropertiesHelper
    {
        static IDictionary<string, object> Properties => Application.Current.Properties;

        public static object GetValue(string key)
        {
            object value;
            return Properties.TryGetValue(key, out value) ? value : null;
        }

        public static T GetValue<T>(string key)
        {
            var value = GetValue(key);
            if (value == null)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (!IsPlainType(type))
            {
                return JsonConvert.DeserializeObject<T>(value as string ?? JsonConvert.SerializeObject(value));
            }
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public static void SetValue(string key, object value)
        {
            if (value == null)
            {
                Properties.Remove(key);
            }
            else
            {
                Properties[key] = IsPlainType(value.GetType()) ? value : JsonConvert.SerializeObject(value);
            }
            Application.Current.SavePropertiesAsync();
        }

        static bool IsPlainType(Type type)
        {
            return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }
    }
}
