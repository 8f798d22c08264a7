/*
 * Maps rows of the Wpobmsg table to message records, each identified by a message ID together with
 * a store number. Through ICustTableSchema, GetTableSchema also describes the table's own columns,
 * types, nullability and primary key. Each property has a column of the upper-cased name in that
 * schema. A change to a property's length or type should therefore be matched in its AddColumn
 * call. Compiler warnings are switched off for the rest of the file.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

#pragma warning disable // do not change this file

namespace Winton.Lanvivex.Model
{
  /// <summary>
  /// The ORM key is Bmsg001 and Bmsg004 together, matching the primary key the schema below sets
  /// on Bmsg001 and Bmsg004.
  /// </summary>
  [TableName("Wpobmsg")]
  [KeyField("Bmsg001,Bmsg004")]
  [OrderBy("Bmsg001")]
  public class WpobmsgBaseModel : LanvivexActiveRecord, ICustTableSchema
  {
    /// <summary>
    /// Builds the schema with fluent calls. Each AddColumn returns a column that is then given a
    /// type and, where needed, NotNull. The primary key is added last over two columns already
    /// declared.
    /// </summary>
    public DbTableSchema GetTableSchema()
    {
      DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WPOBMSG");
      tableSchema.AddColumn("BMSG001").SetTypeVarChar(20).SetNotNull();
      tableSchema.AddColumn("BMSG002").SetTypeVarChar(30);
      // BMSG003 is NOT NULL in the table, yet Bmsg003 is an int? without RequiredField. Bmsg005,
      // Bmsg006, Bmsg008 and Bmsg010 are in the same position, so for these five a null value is
      // stopped only by the database column.
      tableSchema.AddColumn("BMSG003").SetTypeInt().SetNotNull();
      // The column allows 12 characters, while the Bmsg004 property limits itself to 6 on update.
      tableSchema.AddColumn("BMSG004").SetTypeVarChar(12).SetNotNull();
      tableSchema.AddColumn("BMSG005").SetTypeDatetime().SetNotNull();
      tableSchema.AddColumn("BMSG006").SetTypeDatetime().SetNotNull();
      tableSchema.AddColumn("BMSG007").SetTypeDatetime();
      tableSchema.AddColumn("BMSG008").SetTypeVarChar(100).SetNotNull();
      tableSchema.AddColumn("BMSG009").SetTypeVarChar(2000);
      tableSchema.AddColumn("BMSG010").SetTypeInt().SetNotNull();
      tableSchema.AddColumn("BMSG020").SetTypeBit();
      tableSchema.AddColumn("BMSG080").SetTypeVarChar(20);
      tableSchema.AddColumn("BMSG081").SetTypeInt();
      tableSchema.AddColumn("BMSG880").SetTypeUniqueidentifier();
      // The key columns are ordered BMSG001 then BMSG004, which is the same order as the ORM's
      // KeyField.
      tableSchema.AddPrimaryKey("PK_WPOBMSG", "BMSG001, BMSG004", true);
      return tableSchema;
    }

    /// <summary>
    /// Bmsg001 must be present on insert. Because it is paired with Bmsg004 in the key, the same
    /// message ID may appear once per store.
    /// </summary>
    [DisplayName("消息ID")]
    [Column]
    [RequiredField(ValidateAt.Insert)]
    [MaxStringLength(ValidateAt.Update, 20)]
    [JsonProperty]
    public string Bmsg001 { get; set; }

    [DisplayName("消息類別名稱")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 30)]
    [JsonProperty]
    public string Bmsg002 { get; set; }

    /// <summary>
    /// Bmsg003, Bmsg010 and Bmsg081 are plain integer codes, and the meaning of their values is not
    /// defined in this class.
    /// </summary>
    [DisplayName("消息範圍別")]
    [Column]
    [JsonProperty]
    public int? Bmsg003 { get; set; }

    [DisplayName("門店編號")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 6)]
    [JsonProperty]
    public string Bmsg004 { get; set; }

    [DisplayName("消息建立日期")]
    [Column]
    [JsonProperty]
    public DateTime? Bmsg005 { get; set; }

    [DisplayName("起始播放時間")]
    [Column]
    [JsonProperty]
    public DateTime? Bmsg006 { get; set; }

    [DisplayName("截止播放時間")]
    [Column]
    [JsonProperty]
    public DateTime? Bmsg007 { get; set; }

    [DisplayName("消息標題")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 100)]
    [JsonProperty]
    public string Bmsg008 { get; set; }

    [DisplayName("消息內容")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 2000)]
    [JsonProperty]
    public string Bmsg009 { get; set; }

    [DisplayName("播放方式")]
    [Column]
    [JsonProperty]
    public int? Bmsg010 { get; set; }

    [DisplayName("固定顯示在最新消息")]
    [Column]
    [JsonProperty]
    public Boolean? Bmsg020 { get; set; }

    [DisplayName("備用一")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 20)]
    [JsonProperty]
    public string Bmsg080 { get; set; }

    [DisplayName("重要級別")]
    [Column]
    [JsonProperty]
    public int? Bmsg081 { get; set; }
  }
}
