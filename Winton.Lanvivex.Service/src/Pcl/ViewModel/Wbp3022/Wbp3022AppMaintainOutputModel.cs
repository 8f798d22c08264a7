/*
 * Bill maintenance output carrying a serialized editable flag, true by default, and a lookup of
 * Itut006 in the inherited Units list.
 */
using Newtonsoft.Json;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    public class Wbp3022AppMaintainOutputModel<TMaster, T> : BillOutputModel<TMaster, T>
        where TMaster : IBillWbik1mf
        where T : IBillWbik1dt
    {
        [JsonProperty]
        public bool IsEditable { get; set; } = true;    

        public decimal? GetItut006(string itut001, string itut002)
        {
            int rs = 1;
            // Find returns the first unit in list order whose two codes both match, so later
            // duplicates are ignored.
            var f = this.Units.Find(q => q.Itut001 == itut001 && q.Itut002 == itut002);
            // With no matching unit the result is 1 rather than null.
            if (f == null)
            {
                return rs;
            }
            return f.Itut006;
        }
    }
}
