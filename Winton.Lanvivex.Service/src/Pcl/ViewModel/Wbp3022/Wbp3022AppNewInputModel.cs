/*
 * Input for creating a bill, carrying temporary detail strings plus Supl001 and K1mf105.
 */
using System.Collections.Generic;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    public class Wbp3022AppNewInputModel : BillInputModel
    {
        public List<string> TempDetails { get; set; }

        public string Supl001 { get; set; }

        public string K1mf105 { get; set; }
    }
}
