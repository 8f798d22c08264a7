/*
 * Describes the SENDMESSAGE table and its record class for the micro-ORM and Json.NET
 * serialization. GetTableSchema defines eleven columns and a primary key on ROWID, with no index
 * and no enterprise column, unlike DEVICEINFO. Each string property repeats one column with a
 * MaxStringLength equal to the column width, so widths must be changed in both places together.
 * The history table shares every column here with the same types and widths.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Apos.Model
{
    /// <summary>
    /// RowId serves as key field and sort order, matching the ROWID primary key, so messages are
    /// listed by Guid rather than by creation time.
    /// </summary>
    [TableName("SendMessage"), KeyField(nameof(RowId)), OrderBy(nameof(RowId))]
    public class SendMessageBaseModel : LanvivexCustActiveRecord, ICustTableSchema
    {
        /// <summary>
        /// 取得自訂 table schema
        /// </summary>
        /// <returns>回傳 table schema</returns>
        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New()
                .SetTableName("SENDMESSAGE");

            // ROWID is NOT NULL and RowId is required on insert, so every new message needs a
            // Guid.
            schema.AddColumn("ROWID").SetTypeUniqueidentifier().SetNotNull(); // RowId
            // AUTHORIZATIONKEY, EXTMSG and REGID share a 200-character width, which their
            // properties also enforce.
            schema.AddColumn("AUTHORIZATIONKEY").SetTypeNVarChar(200); // Authorization
            // CREATEDATETIME is a plain column here, not the base-class CreateAt override that
            // DeviceInfo uses, so it is an ordinary property of this class.
            schema.AddColumn("CREATEDATETIME").SetTypeDatetime(); // 建立日期時間
            schema.AddColumn("EXTMSG").SetTypeNVarChar(200); // 外部訊息
            schema.AddColumn("PLATFORMNAME").SetTypeNVarChar(20); // 平台名稱
            schema.AddColumn("REGID").SetTypeNVarChar(200); // REGID
            // SENDMSG at 255 characters is the widest column; a longer message fails the
            // property's length validation.
            schema.AddColumn("SENDMSG").SetTypeNVarChar(255); // 訊息內容
            // The two spare fields differ in width, 40 and 50 characters, and their properties
            // keep the same limits.
            schema.AddColumn("TEMPFIELD1").SetTypeNVarChar(40); // 預留欄位
            schema.AddColumn("TEMPFIELD2").SetTypeNVarChar(50); // 預留欄位
            schema.AddColumn("USERID").SetTypeNVarChar(20); // 用戶代號
            schema.AddColumn("APPNAME").SetTypeNVarChar(20); // 程式名稱

            // Primary key
            schema.AddPrimaryKey("PK_SENDMESSAGE", "ROWID", true);

            return schema;
        }
        #region Fields

        /// <summary>
        /// RowId
        /// </summary>
        [Column, JsonProperty, DisplayName(nameof(RowId)), RequiredField(ValidateAt.Insert)]
        public Guid? RowId { get; set; }

        /// <summary>
        /// AUTHORIZATIONKEY
        /// </summary>
        [Column, JsonProperty, DisplayName("AUTHORIZATIONKEY"), MaxStringLength(ValidateAt.Always, 200)]
        public string AuthorizationKey { get; set; }

        /// <summary>
        /// CREATEDATETIME
        /// </summary>
        [Column, JsonProperty, DisplayName("CREATEDATETIME")]
        public DateTime? CreateDatetime { get; set; }

        /// <summary>
        /// EXTMSG
        /// </summary>
        [Column, JsonProperty, DisplayName("EXTMSG"),MaxStringLength(ValidateAt.Always, 200)]
        public string ExtMsg { get; set; }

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
        /// SENDMSG
        /// </summary>
        [Column, JsonProperty, DisplayName("SENDMSG"), MaxStringLength(ValidateAt.Always, 255)]
        public string SendMsg { get; set; }

        /// <summary>
        /// TEMPFIELD1
        /// </summary>
        [Column, JsonProperty, DisplayName("TEMPFIELD1"), MaxStringLength(ValidateAt.Always, 40)]
        public string TempField1 { get; set; }

        /// <summary>
        /// TEMPFIELD2
        /// </summary>
        [Column, JsonProperty, DisplayName("TEMPFIELD2"), MaxStringLength(ValidateAt.Always, 50)]
        public string TempField2 { get; set; }

        /// <summary>
        /// USERID
        /// </summary>
        [Column, JsonProperty, DisplayName("USERID"), MaxStringLength(ValidateAt.Always, 20)]
        public string UserId { get; set; }

        /// <summary>
        /// 程式名稱
        /// </summary>
        [Column, JsonProperty, DisplayName("APPNAME"), MaxStringLength(ValidateAt.Always, 20)]
        public string AppName { get; set; }

        #endregion Fields
    }
}
