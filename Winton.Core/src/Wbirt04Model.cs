/*
 * Maps WBIRT04 rows, each holding a position (BandType, Row, Col) plus content and formatting
 * fields: spans, borders, colors, font, alignment, padding, scaling and an optional base64 image.
 * Rows are ordered by ReportId, GroupId, BandType, Row and Col, so they come back grouped by
 * report, group and band, then by Row and Col. GetTableSchema lists the same columns with their
 * database types, an index on the template column and the Guid primary key.
 */
using System;
using Winton.Core.MicroOrm;
using Newtonsoft.Json;

using BigInt = System.Int64;
using RawBytes = System.Byte[];

namespace Winton.Core
{
    [TableName("Wbirt04")]
    [KeyField("Id")]
    [OrderBy("Rt04000, Rt04001, Rt04002, Rt04003, Rt04004")]
    public class Wbirt04Model : ActiveRecordBase
    {
        public static DbTableSchema GetTableSchema()
        {
            var result = DbTableSchema.New().SetTableName("WBIRT04");
            // Only RT04000, RT04002, RT04003, RT04004 and the two Guid columns at the end are NOT
            // NULL. Every other column may be null, which matches the nullable properties below.
            result.AddColumn("RT04000").SetTypeUniqueidentifier().SetNotNull();
            result.AddColumn("RT04001").SetTypeUniqueidentifier();
            result.AddColumn("RT04002").SetTypeNVarChar(40).SetNotNull();
            result.AddColumn("RT04003").SetTypeInt().SetNotNull();
            result.AddColumn("RT04004").SetTypeInt().SetNotNull();
            result.AddColumn("RT04005").SetTypeNVarChar(40);
            result.AddColumn("RT04006").SetTypeNVarChar(250);
            result.AddColumn("RT04007").SetTypeNVarChar(1000);
            result.AddColumn("RT04008").SetTypeInt();
            result.AddColumn("RT04009").SetTypeInt();
            result.AddColumn("RT04010").SetTypeInt();
            result.AddColumn("RT04011").SetTypeInt();
            result.AddColumn("RT04012").SetTypeInt();
            result.AddColumn("RT04013").SetTypeInt();
            result.AddColumn("RT04014").SetTypeInt();
            result.AddColumn("RT04015").SetTypeInt();
            result.AddColumn("RT04016").SetTypeInt();
            result.AddColumn("RT04017").SetTypeInt();
            result.AddColumn("RT04018").SetTypeInt();
            result.AddColumn("RT04019").SetTypeInt();
            result.AddColumn("RT04020").SetTypeDecimal(7, 25);
            result.AddColumn("RT04021").SetTypeInt();
            result.AddColumn("RT04022").SetTypeInt();
            result.AddColumn("RT04023").SetTypeInt();
            result.AddColumn("RT04024").SetTypeInt();
            result.AddColumn("RT04025").SetTypeInt();
            result.AddColumn("RT04026").SetTypeDecimal(7, 25);
            result.AddColumn("RT04027").SetTypeInt();
            result.AddColumn("RT04028").SetTypeInt();
            result.AddColumn("RT04029").SetTypeInt();
            result.AddColumn("RT04030").SetTypeNVarChar(20);
            result.AddColumn("RT04031").SetTypeInt();
            result.AddColumn("RT04032").SetTypeInt();
            // RT04033 is NText, so ImageBase64 has no length limit in the schema, unlike the
            // nvarchar columns.
            result.AddColumn("RT04033").SetTypeNText();
            result.AddColumn("RT04700").SetTypeUniqueidentifier().SetNotNull();
            result.AddColumn("RT04800").SetTypeUniqueidentifier().SetNotNull();
            // Secondary index on RT04700, the column behind TemplateId.
            result.AddIndex("ID_WBIRT04_0", "RT04700");
            result.AddPrimaryKey("PK_WBIRT04", "RT04800", true);
            return result;
        }

        [JsonProperty]
        [Column("Rt04000")]
        [DisplayName("Guid")]
        public Guid? ReportId { get; set; }
        /// <summary>
        /// GroupId is the one Guid column allowed to be null, so a row may have no group.
        /// </summary>
        [JsonProperty]
        [Column("Rt04001")]
        [DisplayName("Guid")]
        public Guid? GroupId { get; set; }

        /// <summary>
        /// BandType is part of the sort order and limited to 40 characters.
        /// </summary>
        [JsonProperty]
        [Column("Rt04002")]
        public string BandType { get; set; }

        [JsonProperty]
        [Column("Rt04003")]
        public int? Row { get; set; }

        [JsonProperty]
        [Column("Rt04004")]
        public int? Col { get; set; }

        [JsonProperty]
        [Column("Rt04005")]
        public string CellType { get; set; }

        /// <summary>
        /// The schema caps Value at 250 characters and Param at 1000; nothing on these properties
        /// enforces the limit.
        /// </summary>
        [JsonProperty]
        [Column("Rt04006")]
        public string Value { get; set; }

        [JsonProperty]
        [Column("Rt04007")]
        public string Param { get; set; }

        /// <summary>
        /// Spans are nullable ints with no range checks in this class.
        /// </summary>
        [JsonProperty]
        [Column("Rt04008")]
        public int? Rowspan { get; set; }

        [JsonProperty]
        [Column("Rt04009")]
        public int? Colspan { get; set; }

        /// <summary>
        /// Each border side is a separate nullable int column, RT04010 to RT04013.
        /// </summary>
        [JsonProperty]
        [Column("Rt04010")]
        public int? BorderTop { get; set; }

        [JsonProperty]
        [Column("Rt04011")]
        public int? BorderRight { get; set; }

        [JsonProperty]
        [Column("Rt04012")]
        public int? BorderBottom { get; set; }

        [JsonProperty]
        [Column("Rt04013")]
        public int? BorderLeft { get; set; }

        /// <summary>
        /// Colors are stored as separate R, G and B ints, three columns each for font and
        /// background, with no combined color field.
        /// </summary>
        [JsonProperty]
        [Column("Rt04014")]
        public int? FontColorR { get; set; }

        [JsonProperty]
        [Column("Rt04015")]
        public int? FontColorG { get; set; }

        [JsonProperty]
        [Column("Rt04016")]
        public int? FontColorB { get; set; }

        [JsonProperty]
        [Column("Rt04017")]
        public int? BackgroundColorR { get; set; }

        [JsonProperty]
        [Column("Rt04018")]
        public int? BackgroundColorG { get; set; }

        [JsonProperty]
        [Column("Rt04019")]
        public int? BackgroundColorB { get; set; }

        /// <summary>
        /// FontSize and Width use the same SetTypeDecimal(7, 25) definition as the Width in
        /// Wbirt01.
        /// </summary>
        [JsonProperty]
        [Column("Rt04020")]
        public decimal? FontSize { get; set; }

        [JsonProperty]
        [Column("Rt04021")]
        public int? Alignment { get; set; }

        /// <summary>
        /// Flags such as WordWrap, SuppressRepeatedValues and IsReprintOnGroupChange are ints, not
        /// bools, so comparisons must use the stored numbers.
        /// </summary>
        [JsonProperty]
        [Column("Rt04022")]
        public int? WordWrap { get; set; }

        [JsonProperty]
        [Column("Rt04023")]
        public int? SuppressRepeatedValues { get; set; }

        [JsonProperty]
        [Column("Rt04024")]
        public int? IsReprintOnGroupChange { get; set; }

        [JsonProperty]
        [Column("Rt04025")]
        public int? RowspanGroup { get; set; }

        [JsonProperty]
        [Column("Rt04026")]
        public decimal? Width { get; set; }

        [JsonProperty]
        [Column("Rt04027")]
        public int? PaddingType { get; set; }

        [JsonProperty]
        [Column("Rt04028")]
        public int? PaddingTop { get; set; }

        [JsonProperty]
        [Column("Rt04029")]
        public int? PaddingBottom { get; set; }

        /// <summary>
        /// DatasetName holds up to 20 characters, the same limit as DatasetName in Wbirt02.
        /// </summary>
        [JsonProperty]
        [Column("Rt04030")]
        public string DatasetName { get; set; }

        /// <summary>
        /// ScaleType and CustomScale are independent nullable ints, and this class does not relate
        /// them.
        /// </summary>
        [JsonProperty]
        [Column("Rt04031")]
        public int? ScaleType { get; set; }

        [JsonProperty]
        [Column("Rt04032")]
        public int? CustomScale { get; set; }

        [JsonProperty]
        [Column("Rt04033")]
        public string ImageBase64 { get; set; }

        [JsonProperty]
        [Column("Rt04700")]
        [DisplayName("Guid")]
        public Guid? TemplateId { get; set; }

        /// <summary>
        /// Id maps to RT04800, the primary key, while TemplateId maps to the indexed RT04700.
        /// </summary>
        [JsonProperty]
        [Column("Rt04800")]
        [DisplayName("Guid")]
        public Guid? Id { get; set; }
    }
}
