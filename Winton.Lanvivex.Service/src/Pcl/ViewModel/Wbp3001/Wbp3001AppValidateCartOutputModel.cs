/*
 * Generic bill output that adds PromoOrders and FreeOrders detail sequences and a Jsob001 string,
 * all serialized through JsonProperty, with master and detail types restricted to IBillWbik1mf and
 * IBillWbik1dt.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class Wbp3001AppValidateCartOutputModel<TMaster, T> : BillOutputModel<TMaster, T>
       where TMaster : IBillWbik1mf
       where T : IBillWbik1dt
    {

        [JsonProperty]
        public IEnumerable<T> PromoOrders { get; set; }

        [JsonProperty]
        public IEnumerable<T> FreeOrders { get; set; }


        [JsonProperty]
        public string Jsob001 { get; set; }
    }
}
