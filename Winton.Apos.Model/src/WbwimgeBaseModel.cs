/*
 * Maps the WBWIMGE table of image files to an active-record model; GetTableSchema gives the
 * columns and primary key, and the attributed properties hold row values and checks. Each row
 * names an image, its full file name with extension, a version number and flags for thumbnails at
 * 30, 60, 200 and 1024, as the display names give them. Rows sort by Imge001, and WbwimgeModel
 * derives from this class without adding members.
 */
namespace Winton.Apos.Model
{
    using Winton.Core;
    using Winton.Core.MicroOrm;
    using Winton.Lanvivex.Resource;
    using Newtonsoft.Json;
    using System;
    
    /// <summary>
    /// 本類別為自動產生, 請勿任意修改!!!
    /// </summary>
    [TableName("WbwImge"), KeyField("Imge800"), OrderBy("Imge001")]
    public class WbwimgeBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            var t = DbTableSchema.New().SetTableName("WBWIMGE");

            // IMGE001 and IMGE002 are the NOT NULL text columns, of 20 and 50 characters, matching
            // their MaxStringLength limits.
            t.AddColumn("IMGE001").SetTypeVarChar(20).SetNotNull();
            t.AddColumn("IMGE002").SetTypeVarChar(50).SetNotNull();
            t.AddColumn("IMGE003").SetTypeDatetime();
            // IMGE004 is an int version number with no default, so a new row starts as NULL.
            t.AddColumn("IMGE004").SetTypeInt();
            // The four thumbnail flags are nullable bits with no default.
            t.AddColumn("IMGE010").SetTypeBit();
            t.AddColumn("IMGE011").SetTypeBit();
            t.AddColumn("IMGE012").SetTypeBit();
            t.AddColumn("IMGE013").SetTypeBit();
            // IMGE800 is NOT NULL without a default, so the GUID must be set in code; its property
            // is required at both Insert and Update.
            t.AddColumn("IMGE800").SetTypeUniqueidentifier().SetNotNull();
            t.AddColumn("IMGE996").SetTypeVarChar(20);
            t.AddColumn("IMGE997").SetTypeDatetime();
            t.AddColumn("IMGE998").SetTypeVarChar(20);
            t.AddColumn("IMGE999").SetTypeDatetime();

            // The primary key is IMGE001, the OrderBy column, so no two rows may share an image
            // name.
            t.AddPrimaryKey("PK_WBWIMGE", "IMGE001", true);

            return t;
        }
    
        /// <summary>GUID</summary>
        [JsonProperty, Column, RequiredField(ValidateAt.Insert | ValidateAt.Update), DisplayName("GUID")]
        public Guid? Imge800 { get; set; }
    
        /// <summary>圖片檔名</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 20), DisplayName("圖片檔名")]
        public string Imge001 { get; set; }
    
        /// <summary>完整檔名(包含副檔名)</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 50), DisplayName("完整檔名(包含副檔名)")]
        public string Imge002 { get; set; }
    
        /// <summary>最後異動日期</summary>
        [JsonProperty, Column, DisplayName("最後異動日期")]
        public DateTime? Imge003 { get; set; }
    
        /// <summary>圖片版本</summary>
        [JsonProperty, Column, DisplayName("圖片版本")]
        public int? Imge004 { get; set; }
    
        /// <summary>縮圖-30</summary>
        [JsonProperty, Column, DisplayName("縮圖-30")]
        public bool? Imge010 { get; set; }
    
        /// <summary>縮圖-60</summary>
        [JsonProperty, Column, DisplayName("縮圖-60")]
        public bool? Imge011 { get; set; }
    
        /// <summary>縮圖-200</summary>
        [JsonProperty, Column, DisplayName("縮圖-200")]
        public bool? Imge012 { get; set; }
    
        /// <summary>縮圖-1024</summary>
        [JsonProperty, Column, DisplayName("縮圖-1024")]
        public bool? Imge013 { get; set; }
    
        /// <summary>建立人員</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 20), DisplayName("建立人員")]
        public string Imge996 { get; set; }
    
        /// <summary>建立日期</summary>
        [JsonProperty, Column, DisplayName("建立日期")]
        public DateTime? Imge997 { get; set; }
    
        /// <summary>修改人員</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 20), DisplayName("修改人員")]
        public string Imge998 { get; set; }
    
        /// <summary>修改日期</summary>
        [JsonProperty, Column, DisplayName("修改日期")]
        public DateTime? Imge999 { get; set; }
    }
}
