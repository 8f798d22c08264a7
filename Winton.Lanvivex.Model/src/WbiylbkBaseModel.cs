/*
 * Maps a row of WBIYLBK, keyed by the bank code Ylbk001, which also sets the default sort.
 * GetTableSchema defines three columns, and the properties carry display, column, JSON and
 * import-length attributes. The properties are plain auto-properties, and this class raises no
 * change notifications.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 程式名稱：銀行檔維護作業  
    /// 程式代號：WBIYLBK
    /// </summary>
    [KeyField(@"Ylbk001")]
    [TableName(@"Wbiylbk")]
    [OrderBy(@"Ylbk001")]
    public class WbiylbkBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIYLBK");
            tableSchema.AddColumn("YLBK001").SetTypeVarChar(20).SetNotNull();
            tableSchema.AddColumn("YLBK002").SetTypeVarChar(60);
            tableSchema.AddColumn("YLBK800").SetTypeUniqueidentifier().SetNotNull();
            // The primary key is the code column YLBK001, matching the KeyField attribute. YLBK800
            // is a separate NOT NULL GUID that is not part of the key.
            tableSchema.AddPrimaryKey("PK_WBIYLBK", "YLBK001", true);
            return tableSchema;
        }

		/// <summary>
		/// 銀行編碼(Column:Ylbk001)
		/// </summary>
		[DisplayName(@"銀行編碼")]
		[Column]
		[MaxStringLength(ValidateAt.Import, 20)]
		[JsonProperty]
		public string Ylbk001 { get; set; }

		/// <summary>
		/// 銀行名稱(Column:Ylbk002)
		/// </summary>
		[DisplayName(@"銀行名稱")]
		[Column]
		[MaxStringLength(ValidateAt.Import, 60)]
		[JsonProperty]
		public string Ylbk002 { get; set; }

		/// <summary>
		/// Guid(Column:Ylbk800)
		/// </summary>
		[DisplayName(@"Guid")]
		[Column]
		[JsonProperty]
		public System.Guid? Ylbk800 { get; set; }
    }
}
