/*
 * Extends BillInputModel with one string field, Pdqb001, which JsonProperty marks for
 * serialization.
 */
using Winton.Core;
using Newtonsoft.Json;
using System;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003
{
    public class Wbp3003AppNewInputModel : BillInputModel
    {
        /// <summary>
        /// 起始單别
        /// </summary>
        [JsonProperty]
        public String Pdqb001 { get; set; }
    }
}
