/*
 * Filter input for a one-page query with department, partner and closed-state fields and an
 * optional order-date range; each bound is nullable, so either may be omitted.
 */
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Resource;
using Winton.Lanvivex.Service;
using Newtonsoft.Json;
using System;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5012
{
    public class Wbp5012AppOnePageInputModel : AppOnePageInputModel
    {
        public string Rqmd007 { get; set; }//部門編號

        public DateTime? Rqmd003Begin { get; set; }//訂貨日期起

        public DateTime? Rqmd003End { get; set; }//訂貨日期迄

        public string Rqmd005 { get; set; }//往來單位

        public bool? Rqmd017Yes { get; set; }//是否已結關
    }
}
