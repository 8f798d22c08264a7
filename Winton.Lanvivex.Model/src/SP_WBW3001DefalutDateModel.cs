using Newtonsoft.Json;
using Winton.Core.MicroOrm;

// ReSharper disable once CheekyCodeCheck.CheckCorrespondenceBetweenScriptAndModel
namespace Winton.Lanvivex.Model {
  /// <summary>
  /// 叫貨日期
  /// </summary>
  public class SP_WBW3001DefalutDateModel: SP_WBW3001DefalutDateBaseModel {
    /// <summary>
    /// Kept so the data model can be built with no arguments. Custom logic goes in this subclass,
    /// and the base model's field list stays unchanged.
    /// </summary>
    public SP_WBW3001DefalutDateModel() : base() { }

    //SP_WBW3001DefalutDateModel 是繼承 SP_WBW3001DefalutDateBaseModel 撰寫AP自訂邏輯的地方
  }
}
