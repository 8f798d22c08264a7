/*
 * Filter input for a one-page query that adds a nullable Bwid003 start/end range, an item name and
 * a department code to the base paging model.
 */
using Winton.Lanvivex.Resource;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5020
{
    public class Wbp5020AppOnePageInputModel : AppOnePageInputModel
    {
        public DateTime? Bwid003S { get; set; }

        public DateTime? Bwid003E { get; set; }

        public string ItemName { get; set; }

        public string Bwid007 { get; set; }//部門編號
    }
}
