using Winton.Lanvivex.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5021
{
    public class Wbp5021AppGetPagesInputModel
    {
        public string Dept { get; set; }

        public string Condition { get; set; }

        public DateTime? Date { get; set; }

    }
    public class Wbp5021AppGetPagesOutputModel
    {


        /// <summary>
        /// Each entry is one page name. A PageName sent back in the one-page input is expected to
        /// come from this list.
        /// </summary>
        [JsonProperty]
        public List<string> Pages { get; set; }
    }
    public class Wbp5021AppOnePageInputModel : AppOnePageInputModel
    {
        public Wbp5021AppOnePageInputModel()
        {
            // EndDate defaults to today at midnight, so both ends are set before the caller
            // overrides them.
            EndDate = DateTime.Today;
            // Starts the range on the first day of the current month: on the 17th, Today.AddDays(-17
            // + 1) steps back 16 days to the 1st. It uses Today, not Now, so the begin value is
            // midnight like the end value.
            BeginDate = DateTime.Today.AddDays(-(DateTime.Today.Day) + 1);
         
        }
        public string PageName { get; set; }

        public string Condition { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }

        public string UnitType { get; set; }
        /// <summary>
        /// Builds a new list on every read, so callers can change the returned list without
        /// affecting the others. The values "inventory", "large", "mid" and "small" are the ones
        /// UnitType is expected to hold.
        /// </summary>
        public static List<Core.TextValueModel> UnitTypes
        {
            get
            {
                return new List<Core.TextValueModel>
                {
                    new Core.TextValueModel(Msg.Get("庫存單位"), "inventory"),//inventory : 庫存單位, large : 大單位, mid : 中單位, small : 小單位
                    new Core.TextValueModel(Msg.Get("大單位"), "large"),
                    new Core.TextValueModel(Msg.Get("中單位"), "mid"),
                    new Core.TextValueModel(Msg.Get("小單位"), "small")
                };
            }
        }
        public bool? IncludeInvalidItem { get; set; }

    }

    /// <summary>
    /// One stock movement row per item: the opening quantity, the movements by kind, then the
    /// closing quantity. Every quantity is nullable, so an item with no movement of a kind may come
    /// back as null rather than zero.
    /// </summary>
    public class Wbp5021OnePageItemModel
    {
        [JsonProperty]
        public string ItemID { get; set; }
        [JsonProperty]
        public string ItemName { get; set; }//品名
        [JsonProperty]
        public string UtmfName { get; set; }//單位
        /// <summary>
        /// This is double while every other quantity in the row is decimal, so arithmetic that
        /// mixes it with them needs an explicit conversion.
        /// </summary>
        [JsonProperty]
        public double? BeginIQTY { get; set; }//期初數量
        [JsonProperty]
        public decimal? SendIQTY { get; set; }//發料庫存數量
        [JsonProperty]
        public decimal? RPQITY { get; set; }//進貨庫存數量
        [JsonProperty]
        public decimal? LLInIQTY { get; set; }//借貨建立庫存數量
        [JsonProperty]
        public decimal? LLOutIQTY { get; set; }//借貨歸還庫存數量
        [JsonProperty]
        public decimal? BackIQTY { get; set; }//調撥回倉庫存數量
        [JsonProperty]
        public decimal? ISIQTY { get; set; }//庫存異動數量
        [JsonProperty]
        public decimal? SaleIQTY { get; set; }//銷貨庫存數量
        [JsonProperty]
        public decimal? MakeIQTY { get; set; }//退貨庫存數量
        [JsonProperty]
        public decimal? EMIQTY { get; set; }//盤末庫存數量
        [JsonProperty]
        public decimal? EndIQTY { get; set; }//期末庫存數量
    }
}
