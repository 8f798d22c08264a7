using Newtonsoft.Json;
using Winton.Core.MicroOrm;

// ReSharper disable once CheekyCodeCheck.CheckCorrespondenceBetweenScriptAndModel
namespace Winton.Lanvivex.Model {
  /// <summary>
  /// 日期、生產金額、銷售金額、試吃金額、試吃比率、報廢金額、報廢比率、損耗金額、損耗比率、差異金額、差異比率
  /// </summary>
  public class SP_GetWBW5052DataModel: SP_GetWBW5052DataBaseModel {
    /// <summary>
    /// Kept so the data model can be built with no arguments. Custom behaviour belongs in this
    /// subclass, which leaves the field list in the base model as it is.
    /// </summary>
    public SP_GetWBW5052DataModel() : base() { }

    //SP_GetWBW5052DataModel 是繼承 SP_GetWBW5052DataBaseModel 撰寫AP自訂邏輯的地方
  }
}
