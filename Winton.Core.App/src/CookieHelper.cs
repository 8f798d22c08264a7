using System.Collections.Generic;
using System.Linq;

namespace Winton.Core.App
{
    /// <summary>
    /// The app's cookies, kept for every later request; AppCookieString is them as a Cookie header.
    /// </summary>
    public static class CookieHelper
    {
        public static Dictionary<string, string> AppCookies { get; set; } = new Dictionary<string, string>();

        public static string AppCookieString
        {
            get
            {
                if (AppCookies == null)
                {
                    return string.Empty;
                }
                return string.Join("; ", AppCookies.Select(c => c.Key + "=" + c.Value));
            }
        }
    }
}
