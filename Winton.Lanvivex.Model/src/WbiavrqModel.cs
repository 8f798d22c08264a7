using Winton.Core.MicroOrm;

// ReSharper disable once CheekyCodeCheck.CheckCorrespondenceBetweenScriptAndModel
namespace Winton.Lanvivex.Model {
  /// <summary>
  /// 類別文檔，Data Model Mapping Table: WBIAVRQ
  /// </summary>
  public class WbiavrqModel: WbiavrqBaseModel {
    /// <summary>
    /// Kept so the data model can be built with no arguments. AP custom logic goes in this
    /// subclass, so the schema and field definitions in the base model stay as they are.
    /// </summary>
    public WbiavrqModel() : base() { }

    //WbiavrqModel 是繼承 WbiavrqBaseModel 撰寫AP自訂邏輯的地方
  }
}
