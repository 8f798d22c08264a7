using Winton.Lanvivex.Service.Model;
using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// 顯示清單價格
    /// </summary>
    public class Wbp3001WbiPricConfig
    {
        /// <summary>
        /// 產品代碼K0IT001
        /// </summary>
        public String K1dt001 { get; set; }

        /// <summary>
        /// 價格清單說明樣板
        /// </summary>
        public string PricInfoTemplate { get; set; }

        /// <summary>
        /// 價格清單說明樣板_精簡版
        /// </summary>
        public string PricInfoTemplateShort { get; set; }

        /// <summary>
        /// GetPrics on the output model returns this list as is, so a null here reaches its
        /// callers.
        /// </summary>
        public List<Wbipric> Prics { get; set; }
    }
}
