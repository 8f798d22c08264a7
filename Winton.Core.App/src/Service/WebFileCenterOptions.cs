/*
 * Holds a URL, a header name-to-value dictionary and a CustId string as plain settable properties.
 */
using System.Collections.Generic;

namespace Winton.Core.App.Service
{
    public class WebFileCenterOptions
    {
        public string Url { get; set; }

        public Dictionary<string, string> Headers { get; set; }

        public string CustId { get; set; }
    }
}
