using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

// ReSharper disable once CheekyCodeCheck.CheckCorrespondenceBetweenScriptAndModel
namespace Winton.Lanvivex.Model {

  /// <summary>
  /// 日期、生產金額、銷售金額、試吃金額、試吃比率、報廢金額、報廢比率、損耗金額、損耗比率、差異金額、差異比率
  /// </summary>
  public class SP_GetWBW5052DataBaseModel: LanvivexCustActiveRecord {
    #region  欄位定義

    /// <summary>日期</summary>
    [Column]
    [JsonProperty]
    [DisplayName("日期")]
    public DateTime? MakeDate { get; set; }

    /// <summary>生產金額</summary>
    [Column]
    [JsonProperty]
    [DisplayName("生產金額")]
    [Currency]
    public decimal? MakeDAMNT { get; set; }

    /// <summary>銷售金額</summary>
    [Column]
    [JsonProperty]
    [DisplayName("銷售金額")]
    [Currency]
    public decimal? SaleDAMNT { get; set; }

    /// <summary>試吃金額</summary>
    [Column]
    [JsonProperty]
    [DisplayName("試吃金額")]
    [Currency]
    public decimal? TestDAMNT { get; set; }

    /// <summary>試吃比率</summary>
    [Column]
    [JsonProperty]
    [DisplayName("試吃比率")]
    public decimal? TestIRAT { get; set; }

    /// <summary>報廢金額</summary>
    [Column]
    [JsonProperty]
    [DisplayName("報廢金額")]
    [Currency]
    public decimal? ISDAMNT { get; set; }

    /// <summary>報廢比率</summary>
    [Column]
    [JsonProperty]
    [DisplayName("報廢比率")]
    public decimal? ISIRAT { get; set; }

    /// <summary>損耗金額</summary>
    [Column]
    [JsonProperty]
    [DisplayName("損耗金額")]
    [Currency]
    public decimal? MakeISDAMNT { get; set; }

    /// <summary>損耗比率</summary>
    [Column]
    [JsonProperty]
    [DisplayName("損耗比率")]
    public decimal? MakeISIRAT { get; set; }

    /// <summary>差異金額</summary>
    [Column]
    [JsonProperty]
    [DisplayName("差異金額")]
    [Currency]
    public decimal? ChaYiDAMNT { get; set; }

    /// <summary>差異比率</summary>
    [Column]
    [JsonProperty]
    [DisplayName("差異比率")]
    public decimal? ChaYiIRAT { get; set; }
    #endregion

  }
}
