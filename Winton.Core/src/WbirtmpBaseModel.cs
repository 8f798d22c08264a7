/*
 * Declares shared Rtmp columns: two code strings, a type string, an int flag, a name in a default
 * column plus four language variants, a Guid Id and an edit timestamp.
 */
using System;
using Winton.Core.MicroOrm;
using Newtonsoft.Json;

using BigInt = System.Int64;
using RawBytes = System.Byte[];

namespace Winton.Core
{
    public class WbirtmpBaseModel : ActiveRecordBase
    {
        #region Columns strings

        [JsonProperty]
        [Column, DisplayName("程式代號")]
        public string Rtmp001{get;set;}
        [JsonProperty]
        [Column, DisplayName("範本代號")]
        public string Rtmp002{get;set;}
        [JsonProperty]
        [Column, DisplayName("範本類型")]
        public string Rtmp600 { get; set; }
        [JsonProperty]
        [Column, DisplayName("系統範本")]
        public int? Rtmp003{get;set;}
        /// <summary>
        /// All five Rtmp004 variants carry MaxStringLength(ValidateAt.AllTheTime, 60), so each name
        /// text has the same 60-character limit.
        /// </summary>
        [JsonProperty]
        [Column, DisplayName("範本"), MaxStringLength(ValidateAt.AllTheTime, 60)]
        public string Rtmp004{get;set;}
        [JsonProperty]
        [Column, DisplayName("範本"), MaxStringLength(ValidateAt.AllTheTime, 60)]
        public string Rtmp004_ZH_TW{get;set;}
        [JsonProperty]
        [Column, DisplayName("範本"), MaxStringLength(ValidateAt.AllTheTime, 60)]
        public string Rtmp004_ZH_CN{get;set;}
        [JsonProperty]
        [Column, DisplayName("範本"), MaxStringLength(ValidateAt.AllTheTime, 60)]
        public string Rtmp004_EN_US{get;set;}
        [JsonProperty]
        [Column, DisplayName("範本"), MaxStringLength(ValidateAt.AllTheTime, 60)]
        public string Rtmp004_LOCAL{get;set;}
        /// <summary>
        /// Id maps to Rtmp800 rather than to a column named Id.
        /// </summary>
        [JsonProperty]
        [DisplayName("Guid"), Column("Rtmp800")]
        public Guid? Id { get; set; }
        /// <summary>
        /// Overrides the base EditAt so that it maps to column Rtmp999.
        /// </summary>
        [JsonProperty]
        [Column("Rtmp999"), DisplayName("修改日期")]
        public override DateTime? EditAt { get; set; }
        #endregion
    }
}
