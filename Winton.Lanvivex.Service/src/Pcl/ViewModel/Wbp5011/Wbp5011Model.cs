/*
 * Input and output for a one-page report. The input filters by department, partner name, type and
 * bill type, and takes lists of bill-type and confirm codes as nullable integers. It bounds a
 * K1mf107 range either as start/end codes with names or as a list of Wbisupl records, and it names
 * the print unit. The output returns only a list of page titles.
 */
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Resource;
using Winton.Lanvivex.Service;
using Winton.Lanvivex.Service.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5011
{
    public class Wbp5011AppOnePageInputModel : AppOnePageInputModel
    {
        public string DeptId { get; set; }//部門編號
        public string K1dt002Name { get; set; }//往來單位
        public string Type { get; set; }
        public string BillType { get; set; }
        public List<int?> BillTypes { get; set; }
        public List<int?> Confirms { get; set; }
        public int? OrderBy { get; set; }
        public List<Service.Model.Wbisupl> K1mf107s { get; set; }
        public string K1mf107Start { get; set; }
        public string K1mf107End { get; set; }
        public string K1mf107StartName { get; set; }
        public string K1mf107EndName { get; set; }
        [DisplayName("列印單位")]
        public string PrintUnit { get; set; }//列印單位
    }
    public class Wbp5011AppOnePageOutputModel
    {
        public List<string> PageTitles { get; set; }//canvas分業別
       
    }
}
