/*
 * Detail row with unit helpers computed on each read and without setters, plus two extra fields,
 * MaxK1dt101 and Item076, that are marked for JSON serialization.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004
{
    using Newtonsoft.Json;
    using Winton.Core;
    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// 采购部网上报价单
    /// 明细行模型
    /// </summary>
    public class Wbw3004Wbik1dt : Wbik1dt
    {
        /// <summary>
        /// 包装单位代码
        /// </summary>
        public string K1dt011Unit
        {
            get
            {
                // When IsNullOrTrimEmpty reports K1dt011d as empty, the row reports its K1dt005d
                // code instead, so a row with no packing unit still yields a code.
                return this.K1dt011d.IsNullOrTrimEmpty() ? this.K1dt005d : this.K1dt011d;
            }
        }

        /// <summary>
        /// 单位编码，包含自定义单位的编码
        /// </summary>
        public string K1dt011UnitText
        {
            get
            {
                // Tests K1dt011d exactly as K1dt011Unit does, so the code and the text always come
                // from the same pair.
                return this.K1dt011d.IsNullOrTrimEmpty() ? this.K1dt005 : this.K1dt011;
            }
        }

        /// <summary>
        /// 包装单位与 最少采购单位
        /// 是否一样。一样则是true，不一样则是false
        /// </summary>
        public bool IsSameUnit
        {
            get
            {
                // If either code is null, the texts are compared instead. For example, with
                // K1dt011d blank and K1dt005d null, both sides become K1dt005, which gives true.
                return this.K1dt005d != default(string) && this.K1dt011Unit != default(string) ? this.K1dt005d == this.K1dt011Unit : this.K1dt005 == this.K1dt011UnitText;
            }
        }

        /// <summary>
        /// 采购员可定货量(最大值)
        /// </summary>
        [JsonProperty]
        public decimal? MaxK1dt101 { get; set; }

        /// <summary>
        /// 缺货申请是否可以操作
        /// </summary>
        [JsonProperty]
        public bool? Item076 { get; set; }
    }
}
