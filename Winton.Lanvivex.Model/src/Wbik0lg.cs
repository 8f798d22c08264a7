/*
 * Maps the change log table WBIK0LG to a record type and describes how that table is built. The
 * class attributes make K0lg001 both the key and the sort column, and GetTableSchema returns the
 * column list for the table. Wbik0lgModel inherits everything unchanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.Base;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model {
	/// <summary>
	/// 	異動log
	/// </summary>
	[KeyField("K0lg001"), TableName("Wbik0lg"), OrderBy("K0lg001")]
	public class Wbik0lgBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema {
		/// <summary>
		/// Every column is added without SetNotNull, a default, an index or a key. Each column can
		/// therefore hold NULL, and the schema by itself puts no uniqueness on K0LG001.
		/// </summary>
		public DbTableSchema GetTableSchema() {
			DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIK0LG");
			tableSchema.AddColumn("K0LG001").SetTypeVarChar(10);
			tableSchema.AddColumn("K0LG002").SetTypeVarChar(30);
			// K0LG003 is a uniqueidentifier with no default, so it stays NULL unless the caller
			// sets K0lg003.
			tableSchema.AddColumn("K0LG003").SetTypeUniqueidentifier();
			tableSchema.AddColumn("K0LG004").SetTypeVarChar(20);
			tableSchema.AddColumn("K0LG005").SetTypeDatetime();
			tableSchema.AddColumn("K0LG006").SetTypeVarChar(20);
			tableSchema.AddColumn("K0LG007").SetTypeDatetime();
			tableSchema.AddColumn("K0LG008").SetTypeInt();
			// K0LG997 and K0LG005 are separate datetime columns that share a display name. Each is
			// written only through its own property.
			tableSchema.AddColumn("K0LG997").SetTypeDatetime();
			return tableSchema;
		}
		/// <summary>
		/// 	【K0LG001】 作業別代號
		/// </summary>
		[DisplayName("作業別代號"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 10)]
		public string K0lg001 { get; set; }

		/// <summary>
		/// 	【K0LG002】 單號
		/// </summary>
		[DisplayName("單號"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 30)]
		public string K0lg002 { get; set; }

		/// <summary>
		/// 	【K0LG003】 GUID
		/// </summary>
		[DisplayName("GUID"), JsonProperty, Column]
		public Guid? K0lg003 { get; set; }

		/// <summary>
		/// 	【K0LG004】 建立人員
		/// </summary>
		[DisplayName("建立人員"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 20)]
		public string K0lg004 { get; set; }

		/// <summary>
		/// 	【K0LG005】 建立日期
		/// </summary>
		[DisplayName("建立日期"), JsonProperty, Column]
		public DateTime? K0lg005 { get; set; }

		/// <summary>
		/// 	【K0LG006】 修改人員
		/// </summary>
		[DisplayName("修改人員"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 20)]
		public string K0lg006 { get; set; }

		/// <summary>
		/// 	【K0LG007】 修改日期
		/// </summary>
		[DisplayName("修改日期"), JsonProperty, Column]
		public DateTime? K0lg007 { get; set; }

		/// <summary>
		/// 	【K0LG008】 操作行為
		/// </summary>
		[DisplayName("操作行為"), JsonProperty, Column]
		public int? K0lg008 { get; set; }

		/// <summary>
		/// 	【K0LG997】 建立日期
		/// </summary>
		[DisplayName("建立日期"), JsonProperty, Column]
		public DateTime? K0lg997 { get; set; }
	}

	/// <summary>
	/// 	異動log
	/// </summary>
	public class Wbik0lgModel : Wbik0lgBaseModel {
	}
}
