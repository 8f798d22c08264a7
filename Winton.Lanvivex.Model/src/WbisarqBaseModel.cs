/*
 * Maps the WBISARQ table to a record class: each column has a nullable property, and
 * GetTableSchema describes the same columns with SQL types, NOT NULL flags and a primary key. The
 * property attributes repeat the schema's limits for validation. RequiredField sits on exactly the
 * three NOT NULL columns, and each MaxStringLength copies its varchar length. The trailing
 * comments on the schema lines give each column's label, which matches its property's DisplayName.
 * A change to one column needs its schema line and its property attributes edited together.
 */
using Newtonsoft.Json;
using System;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Ordering lists Sarq700 first, then Sarq001, and both are NOT NULL columns. KeyField names
    /// the same column that AddPrimaryKey makes the key in GetTableSchema, so the two must change
    /// together.
    /// </summary>
    [OrderBy("Sarq700,Sarq001")]
    [KeyField("Sarq800")]
    [TableName("Wbisarq")]
    public class WbisarqBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        /// <summary>
        /// Builds a schema with DbTableSchema.New() on each call and returns it once every column
        /// and the key are added. Nothing is cached on the instance.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            // The table name is upper case here, while the TableName attribute reads Wbisarq.
            // Column names are likewise the upper-case forms of the property names, such as
            // SARQ005D for Sarq005d.
            var mySchema = DbTableSchema.New()
                    .SetTableName("WBISARQ");
            // SARQ800, SARQ700 and SARQ001 are the only columns flagged NOT NULL. Their properties
            // carry RequiredField to match.
            mySchema.AddColumn("SARQ800").SetTypeUniqueidentifier().SetNotNull();
            mySchema.AddColumn("SARQ700").SetTypeUniqueidentifier().SetNotNull(); //MFGUID
            // The varchar lengths here (20, 30 and 12) are repeated in each property's
            // MaxStringLength. Edit both when widening a column.
            mySchema.AddColumn("SARQ001").SetTypeVarChar(20).SetNotNull(); //品號
            mySchema.AddColumn("SARQ002").SetTypeVarChar(30); //品名
            mySchema.AddColumn("SARQ003").SetTypeVarChar(30); //規格
            mySchema.AddColumn("SARQ004").SetTypeVarChar(30); //類別名稱
            // SARQ005D is declared before SARQ005 here, but its property follows Sarq005. The two
            // lists differ in order, so match them by name, not position.
            mySchema.AddColumn("SARQ005D").SetTypeVarChar(12); //單位代號
            mySchema.AddColumn("SARQ005").SetTypeVarChar(30); //單位名稱
            // Every quantity and amount column below uses the same decimal type arguments. This
            // includes SARQ201 and SARQ301, whose properties have no Currency or DecimalPrecision
            // attribute.
            mySchema.AddColumn("SARQ101").SetTypeDecimal(7, 25); //預估叫貨量
            mySchema.AddColumn("SARQ102").SetTypeDecimal(7, 25); //實際叫貨量
            mySchema.AddColumn("SARQ103").SetTypeDecimal(7, 25); //上限數量
            mySchema.AddColumn("SARQ104").SetTypeDecimal(7, 25); //下限數量
            mySchema.AddColumn("SARQ106").SetTypeDecimal(7, 25); //銷用數量
            mySchema.AddColumn("SARQ108").SetTypeDecimal(7, 25); //截止日期盤點量
            mySchema.AddColumn("SARQ109").SetTypeDecimal(7, 25); //目前庫存量
            mySchema.AddColumn("SARQ110").SetTypeDecimal(7, 25); //報廢量
            mySchema.AddColumn("SARQ201").SetTypeDecimal(7, 25); //安全係數
            mySchema.AddColumn("SARQ202").SetTypeDecimal(7, 25); //依據營業額
            mySchema.AddColumn("SARQ203").SetTypeDecimal(7, 25); //預估目標銷售額
            mySchema.AddColumn("SARQ204").SetTypeDecimal(7, 25); //目標營業額
            mySchema.AddColumn("SARQ205").SetTypeDecimal(7, 25); //配送前目標營業額
            mySchema.AddColumn("SARQ206").SetTypeDecimal(7, 25); //目標總營業額
            mySchema.AddColumn("SARQ301").SetTypeDecimal(7, 25); //叫貨倍數
            mySchema.AddColumn("SARQ305").SetTypeDatetime();//依據起始日期
            mySchema.AddColumn("SARQ306").SetTypeDatetime();//依據截止日期
            mySchema.AddColumn("SARQ307").SetTypeDatetime();//預估銷售起始日期
            mySchema.AddColumn("SARQ308").SetTypeDatetime();//預估銷售截止日期
            mySchema.AddColumn("SARQ309").SetTypeDatetime();//預估日期
            // A bit column read into bool?, so a row can hold true, false or null.
            mySchema.AddColumn("SARQ408").SetTypeBit();//品號不參與預測
            // Both display-order columns are plain ints with no NOT NULL flag, so a row may have
            // no order set.
            mySchema.AddColumn("SARQ751").SetTypeInt();//類別顯示順序
            mySchema.AddColumn("SARQ752").SetTypeInt();//品號顯示順序
            mySchema.AddColumn("SARQ996").SetTypeVarChar(20); //建立人員
            mySchema.AddColumn("SARQ997").SetTypeDatetime(); //建立日期
            // Makes SARQ800 the primary key under the constraint name PK_WBISARQ.
            mySchema.AddPrimaryKey("PK_WBISARQ", "SARQ800", true);
            return mySchema;
        }

                /// <summary>
        /// 品號
        /// 品號
        /// </summary>
        [DisplayName("品號")]
        [Column]
        [RequiredField]
        [MaxStringLength(ValidateAt.SaveChanges, 20)]
        [JsonProperty]
        public string Sarq001
        {
            // Sarq001 is one of the three required properties and the second sort key after
            // Sarq700. Its 20-character limit is checked at SaveChanges.
            get;
            set;
        }

                /// <summary>
        /// 品名
        /// 品名
        /// </summary>
        [DisplayName("品名")]
        [Column]
        [MaxStringLength(ValidateAt.SaveChanges, 30)]
        [JsonProperty]
        public string Sarq002
        {
            get;
            set;
        }

                /// <summary>
        /// 規格
        /// 規格
        /// </summary>
        [DisplayName("規格")]
        [Column]
        [MaxStringLength(ValidateAt.SaveChanges, 30)]
        [JsonProperty]
        public string Sarq003
        {
            get;
            set;
        }

                /// <summary>
        /// 類別名稱
        /// 類別名稱
        /// </summary>
        [DisplayName("類別名稱")]
        [Column]
        [MaxStringLength(ValidateAt.SaveChanges, 30)]
        [JsonProperty]
        public string Sarq004
        {
            get;
            set;
        }

                /// <summary>
        /// 單位名稱
        /// 單位名稱
        /// </summary>
        [DisplayName("單位名稱")]
        [Column]
        [MaxStringLength(ValidateAt.SaveChanges, 30)]
        [JsonProperty]
        public string Sarq005
        {
            get;
            set;
        }

                /// <summary>
        /// 單位代號
        /// 單位代號
        /// </summary>
        [DisplayName("單位代號")]
        [Column]
        [MaxStringLength(ValidateAt.SaveChanges, 12)]
        [JsonProperty]
        public string Sarq005d
        {
            // Maps to SARQ005D, and its 12-character limit matches the varchar(12) in the schema.
            get;
            set;
        }

                /// <summary>
        /// 預估叫貨量
        /// 預估叫貨量
        /// </summary>
        [DisplayName("預估叫貨量")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt036",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq101
        {
            // Quantity properties Sarq101 through Sarq110 take their precision rule from the name
            // Lpdt036, and amount properties Sarq202 through Sarq206 take it from Lpdt043. All of
            // them pass 26 and check at SaveChanges, while Currency checks at Save.
            get;
            set;
        }

                /// <summary>
        /// 實際叫貨量
        /// 實際叫貨量
        /// </summary>
        [DisplayName("實際叫貨量")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt036",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq102
        {
            get;
            set;
        }

                /// <summary>
        /// 上限數量
        /// 上限數量
        /// </summary>
        [DisplayName("上限數量")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt036",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq103
        {
            get;
            set;
        }

                /// <summary>
        /// 下限數量
        /// 下限數量
        /// </summary>
        [DisplayName("下限數量")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt036",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq104
        {
            get;
            set;
        }

                /// <summary>
        /// 銷用數量
        /// 銷用數量
        /// </summary>
        [DisplayName("銷用數量")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt036",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq106
        {
            get;
            set;
        }

                /// <summary>
        /// 截止日期盤點量
        /// 截止日期盤點量
        /// </summary>
        [DisplayName("截止日期盤點量")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt036",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq108
        {
            get;
            set;
        }

                /// <summary>
        /// 目前庫存量
        /// 目前庫存量
        /// </summary>
        [DisplayName("目前庫存量")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt036",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq109
        {
            get;
            set;
        }

                /// <summary>
        /// 報廢量
        /// 報廢量
        /// </summary>
        [DisplayName("報廢量")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt036",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq110
        {
            get;
            set;
        }

                /// <summary>
        /// 安全係數
        /// 安全係數
        /// </summary>
        [DisplayName("安全係數")]
        [Column]
        [JsonProperty]
        public decimal? Sarq201
        {
            // Sarq201 has no Currency or DecimalPrecision attribute, so neither check applies to
            // it. Sarq301 is the same.
            get;
            set;
        }

                /// <summary>
        /// 依據營業額
        /// 依據營業額
        /// </summary>
        [DisplayName("依據營業額")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt043",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq202
        {
            // Sarq202 through Sarq206 are amounts rather than quantities, which is why they name
            // Lpdt043 instead of Lpdt036.
            get;
            set;
        }

                /// <summary>
        /// 預估目標銷售額
        /// 預估目標銷售額
        /// </summary>
        [DisplayName("預估目標銷售額")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt043",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq203
        {
            get;
            set;
        }

                /// <summary>
        /// 目標營業額
        /// 目標營業額
        /// </summary>
        [DisplayName("目標營業額")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt043",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq204
        {
            get;
            set;
        }

                /// <summary>
        /// 配送前目標營業額
        /// 配送前目標營業額
        /// </summary>
        [DisplayName("配送前目標營業額")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt043",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq205
        {
            get;
            set;
        }

                /// <summary>
        /// 目標總營業額
        /// 目標總營業額
        /// </summary>
        [DisplayName("目標總營業額")]
        [Column]
        [Currency(ValidateAt.Save)]
        [DecimalPrecision("Lpdt043",26, ValidateAt.SaveChanges)]
        [JsonProperty]
        public decimal? Sarq206
        {
            get;
            set;
        }

                /// <summary>
        /// 叫貨倍數
        /// 叫貨倍數
        /// </summary>
        [DisplayName("叫貨倍數")]
        [Column]
        [JsonProperty]
        public decimal? Sarq301
        {
            get;
            set;
        }

                /// <summary>
        /// 依據起始日期
        /// 依據起始日期
        /// </summary>
        [DisplayName("依據起始日期")]
        [Column]
        [JsonProperty]
        public DateTime? Sarq305
        {
            // Sarq305 to Sarq308 form two start/end pairs by their labels. No attribute relates a
            // start date to its end date.
            get;
            set;
        }

                /// <summary>
        /// 依據截止日期
        /// 依據截止日期
        /// </summary>
        [DisplayName("依據截止日期")]
        [Column]
        [JsonProperty]
        public DateTime? Sarq306
        {
            get;
            set;
        }

                /// <summary>
        /// 預估銷售起始日期
        /// 預估銷售起始日期
        /// </summary>
        [DisplayName("預估銷售起始日期")]
        [Column]
        [JsonProperty]
        public DateTime? Sarq307
        {
            get;
            set;
        }

                /// <summary>
        /// 預估銷售截止日期
        /// 預估銷售截止日期
        /// </summary>
        [DisplayName("預估銷售截止日期")]
        [Column]
        [JsonProperty]
        public DateTime? Sarq308
        {
            get;
            set;
        }

                /// <summary>
        /// 預估日期
        /// 預估日期
        /// </summary>
        [DisplayName("預估日期")]
        [Column]
        [JsonProperty]
        public DateTime? Sarq309
        {
            // Sarq309 stands alone, with no paired end date.
            get;
            set;
        }

                /// <summary>
        /// 品號不參與預測
        /// 品號不參與預測
        /// </summary>
        [DisplayName("品號不參與預測")]
        [Column]
        [JsonProperty]
        public bool? Sarq408
        {
            // Maps to the bit column SARQ408, and null is a third state apart from true and false.
            get;
            set;
        }

                /// <summary>
        /// 類別顯示順序
        /// 類別顯示順序
        /// </summary>
        [DisplayName("類別顯示順序")]
        [Column]
        [JsonProperty]
        public int? Sarq751
        {
            get;
            set;
        }

                /// <summary>
        /// 品號顯示順序
        /// 品號顯示順序
        /// </summary>
        [DisplayName("品號顯示順序")]
        [Column]
        [JsonProperty]
        public int? Sarq752
        {
            get;
            set;
        }

                /// <summary>
        /// MFGUID
        /// MFGUID
        /// </summary>
        [DisplayName("MFGUID")]
        [Column]
        [RequiredField]
        [JsonProperty]
        public Guid? Sarq700
        {
            // Sarq700 and Sarq800 are Guid?, so a record can exist in memory without them.
            // RequiredField and the NOT NULL columns mark both as needed.
            get;
            set;
        }

                /// <summary>
        /// Guid
        /// Guid
        /// </summary>
        [DisplayName("Guid")]
        [Column]
        [RequiredField]
        [JsonProperty]
        public Guid? Sarq800
        {
            // Sarq800 is both the KeyField and the primary key in GetTableSchema.
            get;
            set;
        }

                /// <summary>
        /// 建立人員
        /// 建立人員
        /// </summary>
        [DisplayName("建立人員")]
        [Column]
        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        public string Sarq996
        {
            // Sarq996 is length-checked at ValidateAt.Save, while the other string properties
            // check at SaveChanges. Its column SARQ996 allows null.
            get;
            set;
        }

                /// <summary>
        /// 建立日期
        /// 建立日期
        /// </summary>
        [DisplayName("建立日期")]
        [Column]
        [JsonProperty]
        public DateTime? Sarq997
        {
            // Sarq997 maps to the datetime column SARQ997 and has no validation attribute.
            get;
            set;
        }
    }
}
