using Newtonsoft.Json;
using System;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// Settings returned for the save step. All values are nullable, so unset stays distinct from
    /// false or zero.
    /// </summary>
    public class Wbw3001SaveParams
    {
        /// <summary>
        /// 顯示運費欄位，預設：否
        /// </summary>    
        public Boolean? IsDisplayShippingFee { get; set; }

        /// <summary>
        /// 激活預訂數量狀態
        /// </summary>    
        public Boolean? IsDisplayK1mf304 { get; set; }

        /// <summary>
        /// 顯示折數欄位
        /// </summary>    
        public Boolean? IsDisplayK1mf305 { get; set; }

        /// <summary>
        /// 啟用驗證應收（與salesorder.cssd037一致）
        /// </summary>
        public Boolean? Cssd037 { get; set; }

        /// <summary>
        /// 可用餘額
        /// </summary>
        public decimal? CanDoKdamnt { get; set; }

        /// <summary>
        /// 自動帶(消費金額)
        /// </summary>
        public Boolean? IsK1mf305Editable { get; set; }

        /// <summary>
        /// 貨運金額折扣
        /// </summary>
        public decimal? K2mf012 { get; set; }

        /// <summary>
        /// Whether the order currency K1mf500 has changed.
        /// </summary>
        public Boolean? IsK1mf500Changed { get; set; }
    }
}
