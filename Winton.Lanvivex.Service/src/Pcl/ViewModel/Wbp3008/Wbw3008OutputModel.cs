/*
 * Bill output that also carries the rows needing new-item check confirmation, together with their
 * group titles.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Winton.Core;
    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// 报损单/内调/盘点单主单模型
    /// </summary>
    public class Wbw3008OutputModel : BillOutputModel<Wbik1mf, Wbik1dt>
    {
        /// <summary>
        /// 需要新品检查确认档的新明细行
        /// </summary>
        [JsonProperty]
        public List<Wbik1dt> NewItemDetails { get; set; }

        /// <summary>
        /// Serialized next to NewItemDetails; nothing here ties their counts or their order
        /// together.
        /// </summary>
        [JsonProperty]
        public List<TextValueModel> NewItemGroupTitles { get; set; }
    }
}
