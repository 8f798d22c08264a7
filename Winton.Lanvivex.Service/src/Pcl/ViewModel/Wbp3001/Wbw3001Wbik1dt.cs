/*
 * Detail row model for the Wbp3001 bill. It extends the Wbik1dt model with free, tie-in, promotion
 * and special-price flags, their messages and related item lists, and minimum, maximum and
 * multiple quantities. It also adds the Sys001 fields required by ICalculateSys001. Most added
 * members are stored values marked for JSON. HasLimiteInfo and BuyTogetherMsg are computed from
 * other members on each read.
 */
using Winton.Apos.Service.Pcl;
using Winton.Core.MicroOrm;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.Function;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// Sys001, Sys001Text and IsDisplaySys001Label are declared here for ICalculateSys001.
    /// </summary>
    public class Wbw3001Wbik1dt : Winton.Lanvivex.Service.Model.Wbik1dt, IBillWbik1dt, ICalculateSys001
    {
        // 是否显示订赠购免信息
        public bool ShowLimiteInfo
        {
            get { return _ShowLimiteInfo; }
            set
            {
                _ShowLimiteInfo = value;
                // Fires on every set, with no equality check.
                OnPropertyChanged( nameof( ShowLimiteInfo ) );
            }
        }

        // 是否显示订赠购免信息
        private bool _ShowLimiteInfo { get; set; }

        // 是否存在订赠购免
        [JsonProperty]
        public bool HasLimiteInfo
        {
            get
            {
                // The flags are nullable, so null and false both count as absent; any single true
                // flag makes the result true.
                return HasFree == true || HasBuyTogether == true || HasPromo == true || HasPric == true;
            }
            // The setter discards its value, so assigning or deserializing HasLimiteInfo never
            // changes it; set the four Has flags instead.
            set
            {
            }
        }

        /// <summary>
        /// 是否免费
        /// </summary>
        [JsonProperty]
        [ResultColumn]
        public bool? HasFree { get; set; }

        /// <summary>
        /// 是否搭购
        /// </summary>
        [JsonProperty]
        [ResultColumn]
        public bool? HasBuyTogether { get; set; }

        /// <summary>
        /// 是否促销
        /// </summary>
        [JsonProperty]
        [ResultColumn]
        public bool? HasPromo { get; set; }

        /// <summary>
        /// 是否特价
        /// </summary>
        [JsonProperty]
        [ResultColumn]
        public bool? HasPric { get; set; }

        /// <summary>
        /// 最高销量
        /// </summary>
        [JsonProperty]
        [ResultColumn]
        public decimal? MaxQuality { get; set; }

        /// <summary>
        /// 是否检查最高销量
        /// </summary>
        [JsonProperty]
        public bool? NeedCheckMaxQuality { get; set; }

        /// <summary>
        /// 确定的最高销量
        /// 一般是用户编辑，所以保存在后台
        /// </summary>
        public decimal? ConfirmedMaxQuality { get; set; }

        // 最低销量
        [JsonProperty]
        [ResultColumn]
        public decimal? MinQuality { get; set; }

        // 倍数计量
        [JsonProperty]
        [ResultColumn]
        public decimal? MultipleBase { get; set; }

        // 原始销售密度
        [JsonProperty]
        [ResultColumn]
        public decimal? OriginalK1dt201 { get; set; }

        // 提供给前台保存的。
        [JsonProperty]
        public string PromoMsg { get; set; }

        // 提供给前台保存的。
        [JsonProperty]
        public string FreeMsg { get; set; }

        /// 返回 BuyTogetherMsgs 按行拼接的结果
        public string BuyTogetherMsg
        {
            get
            {
                // Null and empty lists both yield null rather than an empty string.
                if( BuyTogetherMsgs == null || BuyTogetherMsgs.Count == 0 )
                {
                    return null;
                }
                // Example: messages a and b become "a\r\nb".
                return string.Join( "\r\n", BuyTogetherMsgs );
            }
        }

        /// 搭购的消息。
        [JsonProperty]
        public List<string> BuyTogetherMsgs { get; set; }

        /// 搭购商品的关系
        [JsonProperty]
        public List<string> NeedBuyK1dt001s { get; set; }

        /// 赠品关系
        [JsonProperty]
        public List<string> SameBuyK1dt001s { get; set; }

        /// 是否被搭购商品
        [JsonProperty]
        public bool? IsBeBuy { get; set; }

        /// 是否被搭购商品
        [JsonProperty]
        public bool? HasBeBuy { get; set; }

        /// 搭购此商品的商品list
        [JsonProperty]
        public List<string> BuyerK1dt001s { get; set; }

        // 搭购最小销量
        [JsonProperty]
        public decimal? BeBuyMinQuality { get; set; }

        /// <summary>
        ///any(1.需销量计算业务|
        ///     2.促罀赠购罀特销罀订货会业务，订赠购将销量制0，作为后期数据|
        ///     3.促罀特销, 赠品或搭品作为后期数据,)
        /// 
        /// any(1.当订赠购免时，计划销量置0|
        ///     2.销量大于该商品本身积分的销量（该商品是某商品的赠搭罀时，销量未加上其下游商品的积分套件数）|
        ///     3.销量均为套件整数倍| 
        ///     4.分析销量| 
        ///     5.实际销量)
        /// </summary>
        [JsonProperty]
        public decimal? Sys001
        {
            // Plain auto-property; this class does not compute Sys001 itself.
            get; set;
        }

        /// <summary>
        /// 用户可能会重新输入此值在js里做了所有判断后保存最终值到Sys003文本框。后台不用计算
        /// </summary>
        [JsonProperty]
        public decimal? Sys003
        {
            get; set;
        }

        /// <summary>
        /// 库存算法
        /// </summary>
        [JsonProperty]
        public string Sys001Text
        {
            get; set;
        }

        /// <summary>
        /// 目前只有需求算法需要该label，这个参数为true时需要显示“需求公式(单位)”,不显示系统算法
        /// 需要显示系统算法的时候要将其置为null
        /// </summary>
        [JsonProperty]
        public bool? IsDisplaySys001Label
        {
            get; set;
        }
    }
}
