using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

// ReSharper disable once CheekyCodeCheck.CheckCorrespondenceBetweenScriptAndModel
namespace Winton.Lanvivex.Model {

  /// <summary>
  /// 類別名稱、品號、品名、單位代號、單位名稱、配送數量、單價、配送金額
  /// </summary>
  public class SP_GetWBW5013DataBaseModel: LanvivexCustActiveRecord {
    #region  欄位定義

    /// <summary>類別名稱</summary>
    [Column]
    [JsonProperty]
    [DisplayName("類別名稱")]
    public string TypeName { get; set; }

    /// <summary>品號</summary>
    [Column]
    [JsonProperty]
    [DisplayName("品號")]
    public string ItemId { get; set; }

    /// <summary>品名</summary>
    [Column]
    [JsonProperty]
    [DisplayName("品名")]
    public string ItemName { get; set; }

    /// <summary>單位代號</summary>
    [Column]
    [JsonProperty]
    [DisplayName("單位代號")]
    public string UnitId { get; set; }

    /// <summary>單位</summary>
    [Column]
    [JsonProperty]
    [DisplayName("單位")]
    public string UnitName { get; set; }

    /// <summary>配送數量</summary>
    [Column]
    [JsonProperty]
    [DisplayName("配送數量")]
    public decimal? Iqty { get; set; }

    /// <summary>單價</summary>
    [Column]
    [JsonProperty]
    [DisplayName("單價")]
    [Currency]
    public decimal? Dpric { get; set; }

    /// <summary>配送金額</summary>
    [Column]
    [JsonProperty]
    [DisplayName("配送金額")]
    [Currency]
    public decimal? Damnt { get; set; }
    #endregion

  }
}
