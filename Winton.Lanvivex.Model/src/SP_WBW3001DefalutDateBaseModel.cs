using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

// ReSharper disable once CheekyCodeCheck.CheckCorrespondenceBetweenScriptAndModel
namespace Winton.Lanvivex.Model {

  /// <summary>
  /// 叫貨日期
  /// </summary>
  public class SP_WBW3001DefalutDateBaseModel: LanvivexCustActiveRecord {
    #region  欄位定義

    /// <summary>叫貨日期</summary>
    [Column]
    [JsonProperty]
    [DisplayName("叫貨日期")]
    [Currency]
    public DateTime? K1mf003 { get; set; }
    #endregion

  }
}
