/*
 * Shapes for a one-page summary screen. The input filters by type and item name, an optional date
 * range, two nullable kind flags and a data kind. The output pairs a list of group titles with a
 * paged list of detail rows, each holding item, unit, quantity, unit price and amount.
 */
using Winton.Core;
using Winton.Lanvivex.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5013
{
    public class Wbp5013AppDetailModel
    {
        [JsonProperty]
        public string TypeName { get; set; }//類別別
        [JsonProperty]
        public string ItemId { get; set; }//商品編號
        [JsonProperty]
        public string ItemName { get; set; }//商品品名
        [JsonProperty]
        public string UnitId { get; set; }//計價單位
        [JsonProperty]
        public string UnitName { get; set; }//計價單位品名
        [JsonProperty]
        public decimal? Iqty { get; set; }//數量
        [JsonProperty]
        public decimal? Dpric { get; set; }//單價
        [JsonProperty]
        public decimal? Damnt { get; set; }//金額
    }

    public class Wbp5013AppOnePageInputModel : AppOnePageInputModel
    {
        /// <summary>
        /// Both text filters start as empty strings, so a request that omits them binds "" instead
        /// of null.
        /// </summary>
        public string TypeName { get; set; } = "";
        public string ItemName { get; set; } = "";
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool? Kind1 { get; set; }
        public bool? Kind2 { get; set; }
        public string DataKind { get; set; }
    }

    /// <summary>
    /// 畫面1中部卡片類型業別採購類別彙總
    /// </summary>
    public class Wbp5013AppOnePageOutputModel
    {
        [JsonProperty]
        public List<TextValueModel> GroupTitles { get; set; }//群組類別彙總

        [JsonProperty]
        public ResponsePagination<Wbp5013AppDetailModel> GroupDetail { get; set; }//明細
    }
}
