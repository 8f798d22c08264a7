using Newtonsoft.Json;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// Feature switches for the order screen. Every switch is nullable, so a reader has to decide
    /// what null means instead of assuming false. ValidateSys001Method is a mode code, 0, 1 or 2
    /// per its summary, not a yes/no flag.
    /// </summary>
    public class Wbp3001AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        /// <summary>
        /// 顯示運費欄位
        /// </summary>
        public bool? IsDisplayShippingFee { get; set; }
        /// <summary>
        /// 預設啟用輸入撿貨單
        /// </summary>
        public bool? IsEnableJsob { get; set; }
        /// <summary>
        /// 啟用付款方式
        /// </summary>
        public bool? IsEnablePayment { get; set; }
        /// <summary>
        /// 啟用銷貨預測功能
        /// </summary>
        public bool? IsEnableSalesForecast { get;set; }
        /// <summary>
        /// 銷貨預測使用者自行輸入方式
        /// </summary>
        public bool? IsSalesForecastByUser { get; set; }
        /// <summary>
        /// 啟用業務員自動帶入：直接帶出>=單據日期0：不帶出1：直接帶出2：varify檢核
        /// </summary>
        public int? ValidateSys001Method { get; set; }
        /// <summary>
        /// 啟用使用者自動帶入=K1mf004新訂單：>=今天0：取K1mf005替代1：綁定訂購日=K1mf004=取得系統日
        /// </summary>
        public bool? IsEnableSys002 { get; set; }
        /// <summary>
        /// 激活預定數量K1mf304參數= cssd037有空字元表示true <=產品數值YN
        /// </summary>
        public bool? IsDisplayK1mf304 { get; set; }
        /// <summary>
        /// 顯示折數欄位
        /// </summary>
        public bool? IsDisplayK1mf305 { get; set; }
    }
}
