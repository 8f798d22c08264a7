/*
 * Filter input for a one-page query with a nullable date pair, a Supl start/end range with display
 * names, In and Out flags and a detail toggle, each marked [Column] and [JsonProperty].
 */
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5015
{
    public class Wbp5015AppOnePageInputModel : AppOnePageInputModel
    {
        [JsonProperty]
        [Column]
        public DateTime? DateS { get; set; }

        [JsonProperty]
        [Column]
        public DateTime? DateE { get; set; }

        [JsonProperty]
        [Column]
        public string SuplStart { get; set; }

        [JsonProperty]
        [Column]
        public string SuplStartName { get; set; }

        [JsonProperty]
        [Column]
        public string SuplEnd { get; set; }

        [JsonProperty]
        [Column]
        public string SuplEndName { get; set; }

        /// <summary>
        /// The only member without [Column]; it carries a list of Wbisupl records beside the
        /// start/end range.
        /// </summary>
        [JsonProperty]
        public List<Service.Model.Wbisupl> Supls { get; set; }

        [JsonProperty]
        [Column]
        public bool? In { get; set; }

        [JsonProperty]
        [Column]
        public bool? Out { get; set; }

        [JsonProperty]
        [Column]
        public bool? Showdetail { get; set; }// 明細

    }
}
