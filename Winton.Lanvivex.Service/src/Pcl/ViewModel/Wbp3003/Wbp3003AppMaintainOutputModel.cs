/*
 * Generic bill output that adds a serialized Units list of Wbiitut rows and two lookups keyed on
 * the Itut001 and Itut002 pair. Units must be non-null before either lookup is called.
 */
using Winton.Lanvivex.Service.Model;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003
{
    public class Wbp3003AppMaintainOutputModel<TMaster,T> : BillOutputModel<TMaster, T>
        where TMaster : IBillWbik1mf
        where T : IBillWbik1dt
    {
        [JsonProperty]
        public List<Wbiitut> Units { get; set; }

        public decimal? GetItut006(string itut001, string itut002)
        {
            var c = 1;
            var f = Units.Find(q => q.Itut001 == itut001 && q.Itut002 == itut002);
            if (f == null)
            {
                // With no matching unit the result is 1, but a matched unit whose Itut006 is null
                // returns null.
                return c;
            }
            return f.Itut006;
        }

        public Wbiitut GetUnit(string itut001, string itut002)
        {
            // Returns the first unit matching both keys, or null when none does.
            return Units.Find(q => q.Itut001 == itut001 && q.Itut002 == itut002);
        }
    }
}
