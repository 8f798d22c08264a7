using Newtonsoft.Json;
using Winton.Core.MicroOrm;

// ReSharper disable once CheekyCodeCheck.CheckCorrespondenceBetweenScriptAndModel
namespace Winton.Lanvivex.Model {
  /// <summary>
  /// 類別名稱、品號、品名、單位代號、單位名稱、配送數量、單價、配送金額
  /// </summary>
  public class SP_GetWBW5013DataModel: SP_GetWBW5013DataBaseModel {
    /// <summary>
    /// Kept so the data model can be built with no arguments. AP-specific logic goes in this
    /// subclass, so the base model's column definitions stay free of it.
    /// </summary>
    public SP_GetWBW5013DataModel() : base() { }

    //SP_GetWBW5013DataModel 是繼承 SP_GetWBW5013DataBaseModel 撰寫AP自訂邏輯的地方
  }
}
