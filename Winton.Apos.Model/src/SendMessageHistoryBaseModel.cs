/*
 * Describes the SENDMESSAGEHISTORY table and its record class for the micro-ORM and Json.NET
 * serialization. GetTableSchema defines sixteen columns and a primary key on ROWID: the eleven
 * SENDMESSAGE columns with identical types and widths, plus IMEI, RECEIVED, SENDOUTDATETIME,
 * SENDOUTMEMO and SENDOUTRESULT. Each string property carries a MaxStringLength equal to its
 * column width, so both must change together. Keeping the shared columns identical lets a message
 * row's values fit this table without truncation.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Apos.Model
{
    /// <summary>
    /// Key field and sort order are RowId, the primary-key column, so history rows are listed by
    /// Guid, not by send time.
    /// </summary>
    [TableName("SendMessageHistory"), KeyField(nameof(RowId)), OrderBy(nameof(RowId))]
    public class SendMessageHistoryBaseModel : LanvivexCustActiveRecord, ICustTableSchema
    {
        /// <summary>
        /// 取得自訂 table schema
        /// </summary>
        /// <returns>回傳 table schema</returns>
        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New()
                .SetTableName("SENDMESSAGEHISTORY");

            // ROWID is NOT NULL and RowId is required on insert, so each history row needs its own
            // Guid.
            schema.AddColumn("ROWID").SetTypeUniqueidentifier().SetNotNull(); // RowId
            // AUTHORIZATIONKEY through EXTMSG match the SENDMESSAGE definitions exactly; changing
            // a width here without the other table breaks that match.
            schema.AddColumn("AUTHORIZATIONKEY").SetTypeNVarChar(200); // Authorization
            schema.AddColumn("CREATEDATETIME").SetTypeDatetime(); // 建立日期時間
            schema.AddColumn("EXTMSG").SetTypeNVarChar(200); // 外部訊息
            // IMEI is 20 characters, the same width as the IMEI column in DEVICEINFO.
            schema.AddColumn("IMEI").SetTypeNVarChar(20); // IMEI
            schema.AddColumn("PLATFORMNAME").SetTypeNVarChar(20); // 平台名稱
            // RECEIVED holds a single character, and its property's MaxStringLength of 1 rejects
            // anything longer.
            schema.AddColumn("RECEIVED").SetTypeNVarChar(1); // 是否收到
            schema.AddColumn("REGID").SetTypeNVarChar(200); // REGID
            schema.AddColumn("SENDMSG").SetTypeNVarChar(255); // 訊息內容
            // SENDOUTDATETIME is a second timestamp beside CREATEDATETIME; nothing here links or
            // orders the two values.
            schema.AddColumn("SENDOUTDATETIME").SetTypeDatetime(); // 發送日期時間
            // SENDOUTMEMO matches SENDMSG at 255 characters, the widest columns in this table.
            schema.AddColumn("SENDOUTMEMO").SetTypeNVarChar(255); // 發送訊息
            // SENDOUTRESULT, like RECEIVED, is a one-character column with a property length limit
            // of 1.
            schema.AddColumn("SENDOUTRESULT").SetTypeNVarChar(1); // 是否發送成功
            // TEMPFIELD1 and TEMPFIELD2 keep the 40 and 50 widths used in SENDMESSAGE.
            schema.AddColumn("TEMPFIELD1").SetTypeNVarChar(40); // 預留欄位
            schema.AddColumn("TEMPFIELD2").SetTypeNVarChar(50); // 預留欄位
            schema.AddColumn("USERID").SetTypeNVarChar(20); // 用戶代號
            // APPNAME and USERID, both 20 characters, are the last two columns and match
            // SENDMESSAGE.
            schema.AddColumn("APPNAME").SetTypeNVarChar(20); // 程式名稱

            // Primary key
            schema.AddPrimaryKey("PK_SENDMESSAGEHISTORY", "ROWID", true);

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
        [Column, JsonProperty, DisplayName("EXTMSG"), MaxStringLength(ValidateAt.Always, 200)]
        public string ExtMsg { get; set; }

        /// <summary>
        /// IMEI
        /// </summary>
        [Column, JsonProperty, DisplayName("IMEI"), MaxStringLength(ValidateAt.Always, 20)]
        public string Imei { get; set; }

        /// <summary>
        /// PLATFORMNAME
        /// </summary>
        [Column, JsonProperty, DisplayName("PLATFORMNAME"), MaxStringLength(ValidateAt.Always, 20)]
        public string PlatformName { get; set; }

        /// <summary>
        /// RECEIVED
        /// </summary>
        [Column, JsonProperty, DisplayName("RECEIVED"), MaxStringLength(ValidateAt.Always, 1)]
        public string Received { get; set; }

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
        /// SENDOUTDATETIME
        /// </summary>
        [Column, JsonProperty, DisplayName("SENDOUTDATETIME")]
        public DateTime? SendoutDatetime { get; set; }

        /// <summary>
        /// SENDOUTMEMO
        /// </summary>
        [Column, JsonProperty, DisplayName("SENDOUTMEMO"), MaxStringLength(ValidateAt.Always, 255)]
        public string SendoutMemo { get; set; }

        /// <summary>
        /// SENDOUTRESULT
        /// </summary>
        [Column, JsonProperty, DisplayName("SENDOUTRESULT"), MaxStringLength(ValidateAt.Always, 1)]
        public string SendoutResult { get; set; }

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
