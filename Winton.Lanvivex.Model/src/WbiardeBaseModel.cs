/*
 * Describes the WBIARDE table for schema use. GetTableSchema starts from DbTableSchema.New() on
 * each call and declares six NOT NULL columns, including the GUID column ARDE800.
 */
using Winton.Apos.Model;
using Winton.Core;

// ReSharper disable once CheekyCodeCheck.CheckCorrespondenceBetweenScriptAndModel
namespace Winton.Lanvivex.Model {

  /// <summary>
  /// 類別文檔，Data Model Mapping Table: WBIARDE
  /// </summary>
  public class WbiardeBaseModel: LanvivexActiveRecord, ICustTableSchema {
    #region  表格架構

    /// <summary>
    /// 取得一份新的表格架構
    /// </summary>
    public DbTableSchema GetTableSchema() {
      DbTableSchema schema = DbTableSchema.New().SetTableName("WBIARDE");

      schema.AddColumn("ARDE001").SetTypeVarChar(20).SetNotNull();
      schema.AddColumn("ARDE002").SetTypeVarChar(30).SetNotNull();
      schema.AddColumn("ARDE003").SetTypeVarChar(20).SetNotNull();
      schema.AddColumn("ARDE004").SetTypeVarChar(20).SetNotNull();
      schema.AddColumn("ARDE005").SetTypeInt().SetNotNull();
      schema.AddColumn("ARDE800").SetTypeUniqueidentifier().SetNotNull();
      // The key is ARDE001, not the GUID column ARDE800, so ARDE001 values must be unique.
      schema.AddPrimaryKey("PK_WBIARDE", "ARDE001", true);
      return schema;
    }
    #endregion

  }
}
