/*
 * Bill input pairing Wbik1mf headers with Wbw3022Wbik1dt details, plus a TempDetails string list
 * and the Supl001 and K1mf105 strings.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using Winton.Lanvivex.Model;
    using Winton.Lanvivex.Service.Model;

    public class Wbw3022InputModel : BillInputModel<Wbik1mf, Wbw3022Wbik1dt>
    {
        public List<string> TempDetails { get; set; }
        public string Supl001 { get; set; }
        public string K1mf105 { get; set; }
    }
}
