/*
 * Extends the bill payload with a Units list of Wbiitut rows. The one-parameter form fixes TDetail
 * to Wbik1dt, and the non-generic class also fixes TMaster to Wbik1mf.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl
{
    public class BillOutputModel<TMaster, TDetail> : BillDataModel<TMaster, TDetail>, IBillOutputModel<TMaster, TDetail>
        where TMaster : IBillWbik1mf
        where TDetail : IBillWbik1dt
    {
        //商品計量單位清單
        [JsonProperty]
        public List<Wbiitut> Units { get; set; }
    }

    //需指定Master Type
    public class BillOutputModel<TMaster> : BillOutputModel<TMaster, Wbik1dt> where TMaster : IBillWbik1mf
    {
    
    }

    //不需指定Type
    public class BillOutputModel : BillOutputModel<Wbik1mf, Wbik1dt>
    {

    }
}
