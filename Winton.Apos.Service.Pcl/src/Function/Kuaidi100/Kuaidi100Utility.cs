/*
 * Builds Kuaidi100 tracking-page URLs for desktop and mobile by appending the courier code and
 * tracking number as query values, as given and without encoding.
 */
using Winton.Core;
using Newtonsoft.Json;

namespace Winton.Apos.Service.Pcl.Function.Kuaidi100
{
    public class Kuaidi100Utility
    {
        public string GetWebTrackUrl(string com, string nu)
        {
            return "https://www.kuaidi100.com/chaxun?com=" + com + "&nu=" + nu;
        }

        /// <param name="com">Com Code</param>
        /// <param name="nu">Tracking No</param>
        public string GetMobileTrackUrl(string com, string nu, string returnUrl = null)
        {
            // The callbackurl parameter is added only when returnUrl passes HasValue; otherwise
            // the URL ends after postid.
            if (returnUrl.HasValue())
                return "https://m.kuaidi100.com/index_all.html?type=" + com + "&postid=" + nu + "&callbackurl=" + returnUrl;
            else
                return "https://m.kuaidi100.com/index_all.html?type=" + com + "&postid=" + nu;
        }
    }
}
