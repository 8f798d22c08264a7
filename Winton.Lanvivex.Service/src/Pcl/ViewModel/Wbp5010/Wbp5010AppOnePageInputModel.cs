/*
 * Filter input for a one-page query with optional department, partner and closed-state filters and
 * two date ranges given as start/end pairs. A product range can be given as a K1mf001 start/end
 * pair with display names and K2mf050 bounds, or as a list of Wbik2mf records. OrderBy is
 * nullable, so an absent sort choice binds as null.
 */
using Winton.Lanvivex.Resource;
using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5010
{
    public class Wbp5010AppOnePageInputModel : AppOnePageInputModel
    {
        public string Rqmd007 { get; set; }//部門編號
        public DateTime? Rqmd003S { get; set; }//需求日期起
        public DateTime? Rqmd003E { get; set; }//需求日期迄
        public DateTime? Rqmd016S { get; set; }//最後交貨日期起
        public DateTime? Rqmd016E { get; set; }//最後交貨日期迄
        public string Rqmd005 { get; set; }//往來單位
        public bool? Rqmd017Yes { get; set; }//是否已結關
        public bool? Rqmd005Yes { get; set; }//供應商供需單疼結
        public List<Service.Model.Wbik2mf> K1mf001s { get; set; }
        public string K1mf001Name { get; set; }
        public string K1mf001Start { get; set; }
        public string K1mf001End { get; set; }
        public string K1mf001StartName { get; set; }
        public string K1mf001EndName { get; set; }
        public string K1mf001K2mf050Start { get; set; }
        public string K1mf001K2mf050End { get; set; }
        public int? OrderBy { get; set; }
    }
}
