/*
 * Describes the DEVICEINFO table and its record class for the micro-ORM and Json.NET
 * serialization. GetTableSchema builds the table definition through a fluent DbTableSchema chain:
 * fifteen columns, one three-column index and a primary key on ROWID. The properties below repeat
 * the same columns through Column, JsonProperty and validation attributes, so a column's type and
 * width are stated in two places and must be changed together. Where a property's name differs
 * from its column, Column names the column explicitly, as EditAt maps to MODIFYAT and UserStatus
 * to USESTATUS.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Apos.Model
{
    /// <summary>
    /// RowId is the key field and the sort order, the same column the schema makes the primary key,
    /// so records are identified and listed by that Guid.
    /// </summary>
    [TableName("DeviceInfo"), KeyField(nameof(RowId)), OrderBy(nameof(RowId))]
    public class DeviceInfoBaseModel : LanvivexCustActiveRecord, ICustTableSchema
    {
        /// <summary>
        /// 取得自訂 table schema
        /// </summary>
        /// <returns>回傳 table schema</returns>
        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New()
                .SetTableName("DEVICEINFO");

            // The empty-string default applies only in the database; the E710 property is still
            // required on insert and capped at 12 characters, the column width.
            schema.AddColumn("E710").SetTypeVarChar(12).SetDefault(""); // 企業代號
            // ROWID is NOT NULL here and RowId is required on insert by its attribute, so a new
            // record needs a Guid set before it is saved.
            schema.AddColumn("ROWID").SetTypeUniqueidentifier().SetNotNull(); // RowId
            schema.AddColumn("BRAND").SetTypeNVarChar(20); // 廠牌
            // Both build-version columns hold 10 characters, the same limit the matching
            // properties validate at all stages.
            schema.AddColumn("BUILDVERSIONRELEASE").SetTypeNVarChar(10); // 版本(Release)
            schema.AddColumn("BUILDVERSIONSDK").SetTypeNVarChar(10); // 版本(非Release)
            // CREATEAT and MODIFYAT back the base-class CreateAt and EditAt properties, which this
            // class overrides to bind them to these columns.
            schema.AddColumn("CREATEAT").SetTypeDatetime(); // 創建日期
            schema.AddColumn("DEVICEMODEL").SetTypeNVarChar(40); // 型號
            schema.AddColumn("IMEI").SetTypeNVarChar(20); // IMEI
            schema.AddColumn("MODIFYAT").SetTypeDatetime(); // 修改日期
            schema.AddColumn("PLATFORMNAME").SetTypeNVarChar(20); // 平台
            schema.AddColumn("REGID").SetTypeNVarChar(200); // REGID
            schema.AddColumn("USERID").SetTypeNVarChar(20); // 用戶代號
            // USESTATUS is the only integer column; its property is named UserStatus and maps here
            // by the explicit name in its Column attribute.
            schema.AddColumn("USESTATUS").SetTypeInt(); // 使用狀態
            // APPNAME and DEPTID are the last columns added; DEPTID is also the middle column of
            // the E710, DEPTID, USERID index.
            schema.AddColumn("APPNAME").SetTypeNVarChar(20); //程式名稱
            schema.AddColumn("DEPTID").SetTypeNVarChar(20); // 部門代號

            // Indexes
            schema.AddIndex("IDX_DEVICEINFO_E710_DEPTID_USERID", "E710, DEPTID, USERID"); // 企業代號, 部門代號, 用戶代號

            // Primary key
            schema.AddPrimaryKey("PK_DEVICEINFO", "ROWID", true);

            return schema;
        }

        #region Fields

        /// <summary>
        /// ENTERPRISE
        /// </summary>
        [Column, JsonProperty, DisplayName("企業代號"), RequiredField(ValidateAt.Insert), MaxStringLength(ValidateAt.Always, 12)]
        public string E710 { get; set; }

        /// <summary>
        /// RowId
        /// </summary>
        [Column, JsonProperty, DisplayName(nameof(RowId)), RequiredField(ValidateAt.Insert)]
        public Guid? RowId { get; set; }

        /// <summary>
        /// BRAND
        /// </summary>
        [Column, JsonProperty, DisplayName("BRAND"), MaxStringLength(ValidateAt.Always, 20)]
        public string Brand { get; set; }

        /// <summary>
        /// BUILDVERSIONRELEASE
        /// </summary>
        [Column, JsonProperty, DisplayName("BUILDVERSIONRELEASE"), MaxStringLength(ValidateAt.Always, 10)]
        public string BuildVersionRelease { get; set; }

        /// <summary>
        /// BUILDVERSIONSDK
        /// </summary>
        [Column, JsonProperty, DisplayName("BUILDVERSIONSDK"), MaxStringLength(ValidateAt.Always, 10)]
        public string BuildVersionSdk { get; set; }

        /// <summary>
        /// CREATEAT
        /// </summary>
        [ColumnAttribute("CREATEAT"), JsonProperty, DisplayName("CREATEAT")]
        public override DateTime? CreateAt { get; set; }

        /// <summary>
        /// DEVICEMODEL
        /// </summary>
        [Column, JsonProperty, DisplayName("DEVICEMODEL"), MaxStringLength(ValidateAt.Always, 40)]
        public string DeviceModel { get; set; }

        /// <summary>
        /// IMEI
        /// </summary>
        [Column, JsonProperty, DisplayName("IMEI"), MaxStringLength(ValidateAt.Always, 20)]
        public string Imei { get; set; }

        /// <summary>
        /// MODIFYAT
        /// </summary>
        [Column("MODIFYAT"), JsonProperty, DisplayName("MODIFYAT")]
        public override DateTime? EditAt { get; set; }

        /// <summary>
        /// PLATFORMNAME
        /// </summary>
        [Column, JsonProperty, DisplayName("PLATFORMNAME"), MaxStringLength(ValidateAt.Always, 20)]
        public string PlatformName { get; set; }

        /// <summary>
        /// REGID
        /// </summary>
        [Column, JsonProperty, DisplayName("REGID"), MaxStringLength(ValidateAt.Always, 200)]
        public string RegId { get; set; }

        /// <summary>
        /// USERID
        /// </summary>
        [Column, JsonProperty, DisplayName("USERID"), MaxStringLength(ValidateAt.Always, 20)]
        public string UserId { get; set; }

        /// <summary>
        /// USESTATUS
        /// </summary>
        [Column("USESTATUS"), JsonProperty, DisplayName("USESTATUS")]
        public int? UserStatus { get; set; }

        /// <summary>
        /// 程式名稱
        /// </summary>
        [Column, JsonProperty, DisplayName("APPNAME"), MaxStringLength(ValidateAt.Always, 20)]
        public string AppName { get; set; }

        /// <summary>
        /// 部門代號
        /// </summary>
        [Column, JsonProperty, DisplayName("DEPTID"), MaxStringLength(ValidateAt.Always, 20)]
        public string DeptId { get; set; }

        #endregion Fields
    }
}
