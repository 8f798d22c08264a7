/*
 * Carries the Wbw3001 bill output beyond BillOutputModel: promo and free detail rows, three
 * activity lists, per-product price configs, save parameters, recent contact values, payment state
 * and forecast data. The three methods read only PricConfigs and match entries by product code
 * K1dt001. GetPricConfig finds one entry, GetPricInfo fills that entry's template for a detail
 * row, and GetPrics returns that entry's price list.
 */
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex2.Service.Form.Bill3001;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Winton.Core;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class Wbw3001OutputModel : BillOutputModel<Wbw3001Wbik1mf, Wbw3001Wbik1dt>
    {
        [JsonProperty]
        public List<Wbw3001Wbik1dt> PromoOrders { get; set; }

        [JsonProperty]
        public List<Wbw3001Wbik1dt> FreeOrders { get; set; }

        [JsonProperty]
        public List<Wbik7mf> PromoActivities { get; set; }

        [JsonProperty]
        public List<Wbik7mf> FreeActivities { get; set; }

        [JsonProperty]
        public List<Wbik7mf> BuyTogetherActivities { get; set; }

        [JsonProperty]
        public List<Wbp3001WbiPricConfig> PricConfigs { get; set; }

        [JsonProperty]
        public Wbw3001SaveParams SaveParams { get; set; }

        /// <summary>
        /// 顯示歷史下單位置
        /// </summary>
        [JsonProperty]
        public List<string> RecentContactWindows { get; set; }

        /// <summary>
        /// 顯示歷史下單電話
        /// </summary>
        [JsonProperty]
        public List<string> RecentContactPhones { get; set; }

        /// <summary>
        /// 帶出地址
        /// </summary>
        [JsonProperty]
        public List<string> RecentAddresses { get; set; }

        /// <summary>
        /// 是否已付款
        /// </summary>
        [JsonProperty]
        public Boolean? IsPaid { get; set; }

        [JsonProperty]
        public string Jsob001 { get; set; }

        [JsonProperty]
        public SalesForecastConfig SalesForecastConfig { get; set; }

        [JsonProperty]
        public List<Wbik1dt> StandardForecastDetail { get; set; }

        /// <summary>
        /// 加急-儲存
        /// </summary>
        [JsonProperty]
        public DateTime? NewK1mf003 { get; set; }


        [JsonProperty]
        public Wbw3001Jsob001Option Jsob001Option { get; set; }

        [JsonProperty]
        public string RealtimeRqykdamntText { get; set; }

        /// <summary>
        /// 消費金額使用資訊
        /// </summary>
        [JsonProperty]
        public Wbw3001RqykdamntUsingInfo RqykdamntUsingInfo { get; set; }

        public Wbp3001WbiPricConfig GetPricConfig(string k1dt001)
        {
            // List.Find returns the first config whose K1dt001 is exactly equal and null if none
            // matches. PricConfigs must be non-null before this is called.
            return PricConfigs.Find(c => c.K1dt001 == k1dt001);
        }

        public String GetPricInfo(Wbw3001Wbik1dt wbik1dt)
        {
            // The conditions short-circuit, so the row is checked for null before its K1dt001 is
            // read. Any failed guard returns an empty string.
            if (!PricConfigs.HasItem() || wbik1dt == null || wbik1dt.K1dt001.IsNullOrTrimEmpty())
            {
                return string.Empty;

            }
            // A product code with no config also gives an empty string, so callers cannot tell "no
            // configs" apart from "no match".
            var c = this.GetPricConfig(wbik1dt.K1dt001);
            if (c == null)
            {
                return string.Empty;
            }
            // Replaces every occurrence of both placeholders. For example, the template
            // "{K0IT002}/{K0IT005}" with K1dt002 "A" and K1dt005 "B" gives "A/B". A null field
            // removes its placeholder, and PricInfoTemplate itself must be non-null.
            return c.PricInfoTemplate.Replace("{K0IT005}", wbik1dt.K1dt005).Replace("{K0IT002}", wbik1dt.K1dt002);
        }

        public List<Wbipric> GetPrics(string k1dt001)
        {
            var wbik1dt = this.PricConfigs.Find(c => c.K1dt001 == k1dt001);
            if (wbik1dt == null)
            {
                // An unmatched code gets a new empty list instead of null, so callers can iterate
                // the result without checking.
                return new List<Wbipric>();
            }

            return wbik1dt.Prics;
        }
    }
}
