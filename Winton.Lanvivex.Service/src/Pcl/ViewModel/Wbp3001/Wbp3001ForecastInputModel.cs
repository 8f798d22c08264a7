/*
 * Request parameters for a sales forecast: a K1mf003 date, the method as a nullable integer, a
 * previous-count, and a start and end date. All are nullable, and DisplayName gives each one a
 * label.
 */
using Winton.Core.MicroOrm;
using System;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class Wbp3001ForecastInputModel
    {
        public DateTime? K1mf003 { get; set; }

        /// <summary>
        /// 銷貨預測，預測方式
        /// </summary>
        [DisplayName("預測方式")]
        public Int32? ForecastMethod { get; set; }

        [DisplayName("前幾次")]
        public Int32? ForecastCount { get; set; }

        [DisplayName("開始日期")]
        public DateTime? ForecastStart { get; set; }

        [DisplayName("結束日期")]
        public DateTime? ForecastEnd { get; set; }
    }
}
