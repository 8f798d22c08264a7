/*
 * Extends BillInputModel with one extra string field, Jsob001, and adds no logic.
 */
using System;
using Winton.Lanvivex.Service.Model;
using Winton.Core;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class Wbp3001AppNewInputModel : BillInputModel
    {
        public String Jsob001 { get; set; }
    }
}
