/*
 * Maps the WBWDHTX table to a record class. Its properties carry JSON and column attributes with
 * display names and length and required-value rules, and GetTableSchema describes the same nine
 * columns, DHTX001 to DHTX997, for the schema builder. Strings are varchar, dates are datetime and
 * Dhtx800 is uniqueidentifier. The validation attributes and the schema constraints are declared
 * separately, so changing a column means editing both.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;


    /// <summary>
    /// The key-field attribute lists Dhtx710, Dhtx001 and Dhtx002, a composite key distinct from
    /// the database primary key that GetTableSchema puts on DHTX800; the order-by attribute names
    /// Dhtx710 alone.
    /// </summary>
    [Winton.Core.MicroOrm.TableNameAttribute("Wbwdhtx")]
    [Winton.Core.MicroOrm.OrderByAttribute("Dhtx710")]
    [Winton.Core.MicroOrm.KeyFieldAttribute("Dhtx710, Dhtx001, Dhtx002")]
    public class WbwdhtxBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        /// <summary>
        /// Describes WBWDHTX through chained DbTableSchema calls, one AddColumn per property, each
        /// followed by a type setter and, where given, SetNotNull; columns with no SetNotNull call
        /// get no not-null setting here.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            // The table name is given in upper case here, while the TableName attribute on the
            // class spells it Wbwdhtx.
            DbTableSchema schemaRecord = DbTableSchema.New().SetTableName("WBWDHTX");
            // All three key-field columns, DHTX001, DHTX002 and DHTX710, are declared not null;
            // the varchar width of 12 here is set apart from the 6-character cap on the Dhtx001
            // property.
            schemaRecord.AddColumn("DHTX001").SetTypeVarChar(12).SetNotNull();
            schemaRecord.AddColumn("DHTX002").SetTypeVarChar(20).SetNotNull();
            schemaRecord.AddColumn("DHTX003").SetTypeVarChar(12);
            // DHTX004 is not null although Dhtx004 is a DateTime?, and the property's
            // RequiredField attribute asks for a value on save or copy.
            schemaRecord.AddColumn("DHTX004").SetTypeDatetime().SetNotNull();
            schemaRecord.AddColumn("DHTX005").SetTypeDatetime();
            schemaRecord.AddColumn("DHTX710").SetTypeVarChar(12).SetNotNull();
            // DHTX800 maps the Guid? property Dhtx800 and is the one column the primary key below
            // covers.
            schemaRecord.AddColumn("DHTX800").SetTypeUniqueidentifier().SetNotNull();
            schemaRecord.AddColumn("DHTX996").SetTypeVarChar(20);
            schemaRecord.AddColumn("DHTX997").SetTypeDatetime();
            // PK_WBWDHTX covers DHTX800 alone, so in the database rows are unique by GUID, not by
            // the three key-field columns.
            schemaRecord.AddPrimaryKey("PK_WBWDHTX", "DHTX800", true);
            return schemaRecord;
        }

		/// <summary>
        /// Get 門市
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.RequiredFieldAttribute(ValidateAt.SaveOrCopy)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("門市")]
        public string Dhtx001 { get; set; }
        /// <summary>
        /// Get 品號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 20)]
        [Winton.Core.MicroOrm.RequiredFieldAttribute(ValidateAt.SaveOrCopy)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號")]
        public string Dhtx002 { get; set; }
        /// <summary>
        /// Get 庫別
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("庫別")]
        public string Dhtx003 { get; set; }
        /// <summary>
        /// Get 申請日期
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.RequiredFieldAttribute(ValidateAt.SaveOrCopy)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("申請日期")]
        public DateTime? Dhtx004 { get; set; }
        /// <summary>
        /// Get 提醒日期
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("提醒日期")]
        public DateTime? Dhtx005 { get; set; }
        /// <summary>
        /// Get 企業別代號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.RequiredFieldAttribute(ValidateAt.Always)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("企業別代號")]
        public string Dhtx710 { get; set; }
        /// <summary>
        /// Get GUID
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.RequiredFieldAttribute(ValidateAt.SaveOrCopy)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("GUID")]
        public Guid? Dhtx800 { get; set; }
        /// <summary>
        /// Get 建立人員
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 20)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("建立人員")]
        public string Dhtx996 { get; set; }
        /// <summary>
        /// Get 建立日期
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("建立日期")]
        public DateTime? Dhtx997 { get; set; }
    }
}
