/*
 * Extends the bill input with the extra data saved with a Wbw3001 bill: promo and free detail
 * lists, a SalesForecastSaveInput, the Jsob001 string and a nullable IsNeedUrgent flag.
 */
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex2.Service.Form.Bill3001;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// The generic arguments fix the master type to Wbw3001Wbik1mf and the detail type to
    /// Wbw3001Wbik1dt, which is also the row type of PromoOrders and FreeOrders.
    /// </summary>
    public class Wbw3001InputModel:BillInputModel<Wbw3001Wbik1mf,Wbw3001Wbik1dt>
    {
        /// <summary>
        /// 正常交易商品明細
        /// </summary>
        public List<Wbw3001Wbik1dt> PromoOrders { get; set; }

        /// <summary>
        /// 贈品商品明細
        /// </summary>
        public List<Wbw3001Wbik1dt> FreeOrders { get; set; }

        /// <summary>
        /// 銷貨預測
        /// </summary>
        public SalesForecastSaveInput Forecast { get; set; }

        /// <summary>
        /// 撿貨單編號
        /// </summary>
        public string Jsob001 { get; set; }

        /// <summary>
        /// 加急 –前台加急欄位  
        /// PS.如果未啟用加急費功能 該值NULL不處理
        /// </summary>
        public Boolean? IsNeedUrgent { get; set; }
    }
}
