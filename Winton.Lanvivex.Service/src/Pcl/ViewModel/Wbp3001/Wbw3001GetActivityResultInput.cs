using Newtonsoft.Json;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// Promotion request. Current is filled only when one promotion is handled on its own. The
    /// three lists split order lines by the activity codes noted in their summaries.
    /// </summary>
    public class Wbw3001GetActivityResultInput
    {
        /// <summary>
        /// 客戶代號
        /// K1mf101= K7mf005
        /// </summary>
        public string K1mf101 { get; set; }

        /// <summary>
        /// 訂單幣別
        /// </summary>
        public string K1mf500 { get; set; }

        /// <summary>
        /// 當個別處理促銷時，會傳送
        /// </summary>
        public Wbw3001Wbik1dt Current { get; set; }

        /// <summary>
        /// K1dt007與目前相同
        /// </summary>
        public List<Wbw3001Wbik1dt> SameK7mf007Orders { get; set; }

        /// <summary>
        /// 傳遞目前促銷列表
        /// K7mf006 = 2
        /// </summary>
        public List<Wbw3001Wbik1dt> PromoOrders { get; set; }

        /// <summary>
        /// 傳遞訂單資料K7mf005 = 4
        /// </summary>
        public List<Wbw3001Wbik1dt> BeBuyOrders { get; set; }
    }
}
