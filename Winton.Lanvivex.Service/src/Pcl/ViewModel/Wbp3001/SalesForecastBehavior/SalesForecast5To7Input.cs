/*
 * Request, response and row models for the SalesForecast5, 6 and 7 operations, serialized with
 * Newtonsoft.Json. The row classes extend generated models and expose their columns through
 * ICalculateSys001 and ICalculateRq102. As a result, the shared Rq102 and Sys001 logic reads and
 * writes the underlying Wyrq or Sarq fields without knowing which table it works on. Input classes
 * carry a master row plus a detail list.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Service.Pcl.Function;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior
{
    /// <summary>
    /// Carries the K1mf keys, a master row and the Wbiwyrq detail rows in to the SalesForecast5
    /// operation.
    /// </summary>
    public class SalesForecast5Input
    {
        public System.Guid? K1mf800 { get; set; }
        public string K1mf101 { get; set; }
        public System.DateTime? K1mf004 { get; set; }
        // 如果 Master 与 Wbiwyrqs 冲突, 以Wbiwyrqs为准.
        public SalesForecast5Wbiwyrq Master { get; set; }
        public System.Collections.Generic.List<SalesForecast5Wbiwyrq> Wbiwyrqs { get; set; }
    }

    /// <summary>
    /// Result of the SalesForecast5 operation. It holds a title, Wbiwyrq column definitions as a
    /// JObject, the master row, and the detail rows both grouped and as a flat list.
    /// </summary>
    public class SalesForecast5Output
    {
        public string Title { get; set; }
        public JObject WbiwyrqDef { get; set; }
        // K1mf004-今天.+1
        public double ForecastDays { get; set; }
        public SalesForecast5Wbiwyrq Master { get; set; }
        public FormGroupedDetailModel<SalesForecast5Wbiwyrq> GroupedDetail { get; set; }
        public int? Kamf154 { get; set; }
        public System.Collections.Generic.List<Apos.Service.Pcl.TextDecimalValueModel> Aqxs001s { get; set; }
        public bool IsEnableSys001 { get; set; }
        public decimal? Wyrq202 { get; set; }
        public decimal? Wyrq203 { get; set; }
        public decimal? Wyrq204 { get; set; }
        // 提示.
        public string ForecastMsg { get; set; }
        public System.Collections.Generic.List<SalesForecast5Wbiwyrq> Detail { get; set; }
    }

    /// <summary>
    /// Rq101, Rq103, Rq104 and Rq301 are read-only views of Wyrq101, Wyrq103, Wyrq104 and Wyrq301,
    /// and Rq102 reads and writes Wyrq102. Results from ICalculateRq102Utility therefore land
    /// directly in Wyrq102.
    /// </summary>
    public class SalesForecast5Wbiwyrq : Model.Wbiwyrq, ICalculateSys001, ICalculateRq102
    {
        /// 计划量类型
        /// 1：手动添加，2：门店自动订货，3：供应商自动补货，4：集团自动补货
        [JsonProperty, ResultColumn]
        public int? Itut004 { get; set; }

        /// 计划方式
        /// 1：프永远保持库存，２：프最大存货天数，３：프最大存货量
        [JsonProperty, ResultColumn]
        public int? Itut005 { get; set; }
        [JsonProperty]
        public decimal? RawWyrq101 { get; set; }

        // 提示.
        [JsonProperty]
        public string ForecastMsg
        {
            get { return _ForecastMsg; }
            set
            {
                _ForecastMsg = value;
                // Notifies on every assignment, with no equality check, so an unchanged message
                // still raises the event.
                OnPropertyChanged(nameof(ForecastMsg));
            }
        }
        /// <summary>
        /// Private backing store for ForecastMsg; it carries no JsonProperty, unlike the public
        /// property.
        /// </summary>
        private string _ForecastMsg { get; set; }
        #region Implement ICalculateSys001
        /// <summary>
        /// ICalculateSys001 identifies the row by K1dt001 and K1dt005d, read-only here and taken
        /// from Wyrq001 and Wyrq005d.
        /// </summary>
        public string K1dt001
        {
            get { return Wyrq001; }
        }
        public string K1dt005d
        {
            get { return Wyrq005d; }
        }

        [JsonProperty]
        public decimal? Sys001 { get; set; }

        /// <summary>
        /// 库存算法
        /// </summary>
        [JsonProperty]
        public string Sys001Text
        {
            get; set;
        }
        public bool? IsDisplaySys001Label { get; set; }
        #endregion
        #region Implement ICalculateRq102
        public decimal? Rq101 { get { return Wyrq101; } }
        public decimal? Rq103 { get { return Wyrq103; } }
        public decimal? Rq104 { get { return Wyrq104; } }
        public decimal? Rq301 { get { return Wyrq301; } }
        public decimal? Rq102
        {
            get { return Wyrq102; }
            set { Wyrq102 = value; }
        }

        #endregion
    }

    public class SalesForecast6Input
    {
        /// <summary>
        /// Holds a plain Model.Wbisarq header alongside the extended Wbisarq and Wbisasa lists.
        /// </summary>
        public Model.Wbisarq Wbisarq { get; set; }
        public System.Collections.Generic.List<SalesForecast6Wbisarq> Wbisarqs { get; set; }
        public System.Collections.Generic.List<SalesForecast6Wbisasa> Wbisasas { get; set; }
    }

    /// <summary>
    /// Follows the same mapping pattern onto Sarq101, Sarq103, Sarq104, Sarq301 and Sarq102. Unlike
    /// SalesForecast5Wbiwyrq, its ForecastMsg is a plain auto-property that raises no change
    /// notification.
    /// </summary>
    public class SalesForecast6Wbisarq : Model.Wbisarq, ICalculateSys001, ICalculateRq102
    {
        /// 计划量类型
        /// 1：手动添加，2：门店自动订货，3：供应商自动补货，4：集团自动补货
        [JsonProperty, ResultColumn]
        public int? Itut004 { get; set; }

        /// 计划方式
        /// 1：프永远保持库存，２：프最大存货天数，３：프最大存货量
        [JsonProperty, ResultColumn]
        public int? Itut005 { get; set; }
        [JsonProperty]
        public decimal? RawSarq101 { get; set; }

        [JsonProperty, Currency(ValidateAt.BeforeSave)]
        public decimal? TotalForecastTargetSalesAmount { get; set; }

        // 提示.
        [JsonProperty]
        public string ForecastMsg { get; set; }

        #region Implement ICalculateSys001
        public string K1dt001
        {
            get { return Sarq001; }
        }
        public string K1dt005d
        {
            get { return Sarq005d; }
        }

        [JsonProperty]
        public decimal? Sys001 { get; set; }

        /// <summary>
        /// 库存算法
        /// </summary>
        [JsonProperty]
        public string Sys001Text
        {
            get; set;
        }
        public bool? IsDisplaySys001Label { get; set; }
        #endregion
        #region Implement ICalculateRq102
        public decimal? Rq101 { get { return Sarq101; } }
        public decimal? Rq103 { get { return Sarq103; } }
        public decimal? Rq104 { get { return Sarq104; } }
        public decimal? Rq301 { get { return Sarq301; } }
        public decimal? Rq102
        {
            get { return Sarq102; }
            set { Sarq102 = value; }
        }

        #endregion
    }

    /// <summary>
    /// Implements neither ICalculateRq102 nor ICalculateSys001, so the shared Rq102 and Sys001
    /// calculations cannot be applied to these rows.
    /// </summary>
    public class SalesForecast6Wbisasa : Model.Wbisasa
    {
        /// <summary>
        /// 是否新增明细.
        /// </summary>
        [JsonProperty, ResultColumn]
        public bool? IsNewDetail { get; set; }

        // 提示.
        [JsonProperty]
        public string ForecastMsg { get; set; }
    }

    /// <summary>
    /// Mirrors SalesForecast5Input, with Wbicorq rows in place of Wbiwyrq rows.
    /// </summary>
    public class SalesForecast7Input
    {
        public System.Guid? K1mf800 { get; set; }
        public string K1mf101 { get; set; }
        public System.DateTime? K1mf004 { get; set; }        
        public SalesForecast7Wbicorq Master { get; set; }
        public System.Collections.Generic.List<SalesForecast7Wbicorq> Wbicorqs { get; set; }
    }
}
