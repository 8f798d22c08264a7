/*
 * Models for report template records. WbirtmpModel maps page size, margins, font, border, unit and
 * version settings to Rtmp columns, and its GetTableSchema describes the WBIRTMP table's columns
 * and primary key as a DbTableSchema. WbirtmpTemplateModel carries a template string, a new-record
 * flag and the user response list required by IUserResponsed. Both classes extend
 * WbirtmpBaseModel.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Winton.Core.MicroOrm;


namespace Winton.Core
{
    [OrderBy("Rtmp001,Rtmp002")]
    [TableName("Wbirtmp")]
    [KeyField("Id")]
    public class WbirtmpModel : WbirtmpBaseModel
    {

        /// <summary>
        /// Builds the schema with fluent calls. Each AddColumn returns a column that the chained
        /// calls configure, and columns are added in the order listed. RTMP004 has four
        /// per-language variants, each nvarchar(60).
        /// </summary>
        public static DbTableSchema GetTableSchema()
        {
            DbTableSchema bean = DbTableSchema.New().SetTableName("WBIRTMP");
            bean.AddColumn("RTMP001").SetTypeNVarChar(20).SetNotNull();
            bean.AddColumn("RTMP002").SetTypeNVarChar(20).SetNotNull();
            bean.AddColumn("RTMP003").SetTypeInt();
            bean.AddColumn("RTMP004").SetTypeNVarChar(60);
            bean.AddColumn("RTMP004_ZH_TW").SetTypeNVarChar(60);
            bean.AddColumn("RTMP004_ZH_CN").SetTypeNVarChar(60);
            bean.AddColumn("RTMP004_EN_US").SetTypeNVarChar(60);
            bean.AddColumn("RTMP004_LOCAL").SetTypeNVarChar(60);
            bean.AddColumn("RTMP005").SetTypeInt();
            bean.AddColumn("RTMP006").SetTypeNVarChar(20);
            bean.AddColumn("RTMP007").SetTypeInt();
            bean.AddColumn("RTMP008").SetTypeNVarChar(20);
            bean.AddColumn("RTMP009").SetTypeNVarChar(20);
            bean.AddColumn("RTMP010").SetTypeNVarChar(20);
            bean.AddColumn("RTMP011").SetTypeDecimal(7, 25);
            bean.AddColumn("RTMP012").SetTypeDecimal(7, 25);
            bean.AddColumn("RTMP013").SetTypeDecimal(7, 25);
            bean.AddColumn("RTMP014").SetTypeDecimal(7, 25);
            bean.AddColumn("RTMP015").SetTypeDecimal(7, 25);
            bean.AddColumn("RTMP016").SetTypeDecimal(7, 25);
            bean.AddColumn("RTMP017").SetTypeNVarChar(20);
            bean.AddColumn("RTMP600").SetTypeNVarChar(20);
            bean.AddColumn("RTMP800").SetTypeUniqueidentifier().SetNotNull();
            bean.AddColumn("RTMP999").SetTypeDatetime();
            // The primary key PK_WBIRTMP is on RTMP800, a NOT NULL uniqueidentifier column.
            bean.AddPrimaryKey("PK_WBIRTMP", "RTMP800", true);

            return bean;
        }

        /// <summary>
        /// The Column names use mixed case ("Rtmp005"), while the schema above uses upper case
        /// ("RTMP005").
        /// </summary>
        [Column("Rtmp005")]
        [JsonProperty]
        public int? DefaultFontSize { get; set; }

        [Column("Rtmp006")]
        [JsonProperty]
        public String DesignFontName { get; set; }

        [Column("Rtmp007")]
        [JsonProperty]
        public int? DefalutBorderType { get; set; }

        [JsonProperty]
        [Column("Rtmp008")]
        public String DesignUnit { get; set; }

        [JsonProperty]
        [Column("Rtmp009")]
        public String PageSizeValue { get; set; }

        [Column("Rtmp010")]
        [JsonProperty]
        public String PageSizeMode { get; set; }

        /// <summary>
        /// The width, height and four margins map to RTMP011 through RTMP016, which the schema
        /// declares with SetTypeDecimal(7, 25).
        /// </summary>
        [JsonProperty]
        [Column("Rtmp011")]
        public decimal? PageSizeWidth { get; set; }

        [JsonProperty]
        [Column("Rtmp012")]
        public decimal? PageSizeHeight { get; set; }

        [Column("Rtmp013")]
        [JsonProperty]
        public decimal? PageSizeMarginTop { get; set; }

        [JsonProperty]
        [Column("Rtmp014")]
        public decimal? PageSizeMarginRight { get; set; }

        [Column("Rtmp015")]
        [JsonProperty]
        public decimal? PageSizeMarginBottom { get; set; }

        [Column("Rtmp016")]
        [JsonProperty]
        public decimal? PageSizeMarginLeft { get; set; }

        [JsonProperty]
        [Column("Rtmp017")]
        public String Version { get; set; }

    }

    public class WbirtmpTemplateModel : WbirtmpBaseModel, IUserResponsed
    {
        /// <summary>
        /// Nullable, so three states can be serialized: true, false and absent.
        /// </summary>
        [JsonProperty]
        public Boolean? IsNew {get;set;}


        [Newtonsoft.Json.JsonProperty]
        public string Template { get; set; }
        /// <summary>
        /// Required by IUserResponsed. Unlike IsNew and Template, it carries no JsonProperty.
        /// </summary>
        public List<string> UserResponsed { get; set; }
    }

}
