/*
 * Filter input for a one-page query by K1dt004 and K1dt002 names and two nullable flags named
 * isQryPart and isSubmit. It also takes a K1mf001 range, given as begin/end codes with names and
 * K2mf050 bounds or as a list of Wbik2mf records.
 */
using Winton.Lanvivex.Resource;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5016
{
    public class Wbp5016AppOnePageInputModel : AppOnePageInputModel
    {
        public string K1dt004Name { get; set; }
        public string K1dt002Name { get; set; }
        public bool? isQryPart { get; set; }
        public bool? isSubmit { get; set; }

        public List<Service.Model.Wbik2mf> K1mf001s { get; set; }
        public string K1mf001Name { get; set; }
        public string K1mf001Begin { get; set; }
        public string K1mf001End { get; set; }
        public string K1mf001BeginName { get; set; }
        public string K1mf001EndName { get; set; }
        public string K1mf001K2mf050Begin { get; set; }
        public string K1mf001K2mf050End { get; set; }
    }
}
