using System;
using Winton.Core;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// Result of one payment attempt, linked to its history record by K1mf800. The Alipay request
    /// and response travel as raw strings, not parsed objects.
    /// </summary>
    public class Wbp3001PaymentModel
    {
        /// <summary>
        /// 付款是否成功
        /// </summary>
        public Boolean? IsConfirmed { get; set; }

        /// <summary>
        /// 付款方式
        /// </summary>
        public Wbp3001PayMethod? PayBy { get; set; }

        /// <summary>
        /// 付款歷程識別碼
        /// </summary>
        [JsonProperty]
        public Guid? K1mf800 { get; set; }

        /// <summary>
        /// 付款請求數據詳情
        /// </summary>
        [JsonProperty]
        public string AlipayPaymentRequestContent { get; set; }

        /// <summary>
        /// 付款回應數據詳情
        /// </summary>
        [JsonProperty]
        public string AlipayPaymentResponseContent { get; set; }

        /// <summary>
        /// 用戶的信息響應
        /// </summary>
        [JsonProperty]
        public UserResponse UserResponse { get; set; }

        /// <summary>
        /// ATM轉帳提示訊息
        /// </summary>
        public string Payment { get; set; }

        /// <summary>
        /// 支付寶交易號
        /// </summary>
        public string TradeNo { get; set; }
    }
}
