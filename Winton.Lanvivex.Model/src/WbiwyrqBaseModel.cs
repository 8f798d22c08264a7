/*
 * Maps one row of the WBIWYRQ table to a record object, with each column exposed as a property.
 * The class attributes name the key (Wyrq800), the table and the default sort (Wyrq700, then
 * Wyrq001). GetTableSchema describes the same table column by column, and the property attributes
 * set display names, column mapping, JSON serialization and checks run at save or import. Only the
 * properties that keep a private backing field raise PropertyChanged, through OnPropertyChanged,
 * so a listener hears about those and no others.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;
using DisplayNameAttribute = Winton.Core.MicroOrm.DisplayNameAttribute;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 程式名稱：物料叫貨管理  
    /// 程式代號：WBIWYRQ
    /// </summary>
    [KeyField(@"Wyrq800")]
    [TableName(@"Wbiwyrq")]
    [OrderBy(@"Wyrq700,Wyrq001")]
    public class WbiwyrqBaseModel : LanvivexActiveRecord, ICustTableSchema, INotifyPropertyChanged
    {
        /// <summary>
        /// Builds the table definition from scratch on every call, using the chained DbTableSchema
        /// builder: one AddColumn per stored property, then the primary key. The uppercase column
        /// names here correspond to the mixed-case property names marked with Column. A new
        /// property therefore needs a matching AddColumn here as well as its attributes below.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIWYRQ");
            // Exactly three columns are NOT NULL: WYRQ800, WYRQ700 and WYRQ001. They are the same
            // three properties marked RequiredField at save, so the model rule and the table
            // constraint cover the same fields.
            tableSchema.AddColumn("WYRQ800").SetTypeUniqueidentifier().SetNotNull();
            tableSchema.AddColumn("WYRQ700").SetTypeUniqueidentifier().SetNotNull();
            // The 20-character limit matches the MaxStringLength of 20 on Wyrq001, which is
            // checked at both save and import.
            tableSchema.AddColumn("WYRQ001").SetTypeVarChar(20).SetNotNull();
            tableSchema.AddColumn("WYRQ002").SetTypeVarChar(30);
            tableSchema.AddColumn("WYRQ003").SetTypeVarChar(30);
            tableSchema.AddColumn("WYRQ004").SetTypeVarChar(30);
            // The property for this column is spelled Wyrq005d. Its MaxStringLength of 12 matches
            // this varchar(12).
            tableSchema.AddColumn("WYRQ005D").SetTypeVarChar(12);
            tableSchema.AddColumn("WYRQ005").SetTypeVarChar(30);
            // All fifteen decimal columns (101–104, 106–111, 201–204 and 301) are declared with
            // the same SetTypeDecimal arguments.
            tableSchema.AddColumn("WYRQ101").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ102").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ103").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ104").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ106").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ107").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ108").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ109").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ110").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ111").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ201").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ202").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ203").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ204").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("WYRQ301").SetTypeDecimal(7, 25);
            // These five datetime columns back the notifying date properties Wyrq305 to Wyrq309.
            tableSchema.AddColumn("WYRQ305").SetTypeDatetime();
            tableSchema.AddColumn("WYRQ306").SetTypeDatetime();
            tableSchema.AddColumn("WYRQ307").SetTypeDatetime();
            tableSchema.AddColumn("WYRQ308").SetTypeDatetime();
            tableSchema.AddColumn("WYRQ309").SetTypeDatetime();
            // The bit column maps to the nullable bool Wyrq408. The two int columns that follow
            // map to the nullable int display-order properties.
            tableSchema.AddColumn("WYRQ408").SetTypeBit();
            tableSchema.AddColumn("WYRQ751").SetTypeInt();
            tableSchema.AddColumn("WYRQ752").SetTypeInt();
            // Creator column: its 20-character limit is enforced on Wyrq996 only at import, not at
            // save.
            tableSchema.AddColumn("WYRQ996").SetTypeVarChar(20);
            tableSchema.AddColumn("WYRQ997").SetTypeDatetime();
            // The key column WYRQ800 is the same one named by the KeyField attribute, so the
            // record layer and the table identify a row by the same GUID.
            tableSchema.AddPrimaryKey("PK_WBIWYRQ", "WYRQ800", true);
            return tableSchema;
        }

        /// <summary>
        /// 通知屬性值變更
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知屬性值變更
        /// </summary>
        /// <param name="propertyName">若使用屬性本身時，可不加此參數</param>
        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The delegate is copied to a local first. If the last subscriber detaches between the
            // null check and the call, the copy is still invoked rather than a null field.
            var handler = PropertyChanged;
            // With no subscribers it returns before allocating event args. When called without an
            // argument from inside a property, CallerMemberName supplies that property's name.
            if (handler == null) return;
            handler(this, new PropertyChangedEventArgs(propertyName));
        }

		/// <summary>
		/// 品號(Column:Wyrq001)
		/// </summary>
		[DisplayName(@"品號")]
        [Column]
		[MaxStringLength(ValidateAt.Save | ValidateAt.Import, 20)]
		[JsonProperty]
		[RequiredField(ValidateAt.Save)]
		public string Wyrq001 {get; set;}
 
		/// <summary>
		/// 品名(Column:Wyrq002)
		/// </summary>
		[DisplayName(@"品名")]
		[Column]
		[MaxStringLength(ValidateAt.Save | ValidateAt.Import, 30)]
		[JsonProperty]
		public string Wyrq002 { get; set; }

        /// <summary>
        /// 規格(Column:Wyrq003)
        /// </summary>
        [DisplayName(@"規格")]
		[Column]
		[MaxStringLength(ValidateAt.Save | ValidateAt.Import, 30)]
		[JsonProperty]
		public string Wyrq003 { get; set; }

        /// <summary>
        /// 類別名稱(Column:Wyrq004)
        /// </summary>
        [DisplayName(@"類別名稱")]
		[Column]
		[MaxStringLength(ValidateAt.Save | ValidateAt.Import, 30)]
		[JsonProperty]
		public string Wyrq004 { get; set; }

        /// <summary>
        /// 單位名稱(Column:Wyrq005)
        /// </summary>
        [DisplayName(@"單位名稱")]
		[Column]
		[MaxStringLength(ValidateAt.Save | ValidateAt.Import, 30)]
		[JsonProperty]
		public string Wyrq005 { get; set; }

        /// <summary>
        /// 單位代號(Column:Wyrq005D)
        /// </summary>
        [DisplayName(@"單位代號")]
		[Column]
		[MaxStringLength(ValidateAt.Save | ValidateAt.Import, 12)]
		[JsonProperty]
		public string Wyrq005d { get; set; }

        /// <summary>
        /// 預估叫貨量(Column:Wyrq101)
        /// </summary>
        [DisplayName(@"預估叫貨量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq101 { get; set; }

        /// <summary>
        /// 實際叫貨量(Column:Wyrq102)
        /// </summary>
        [DisplayName(@"實際叫貨量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq102 { get; set; }

        /// <summary>
        /// 上限數量(Column:Wyrq103)
        /// </summary>
        [DisplayName(@"上限數量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq103 { get; set; }

        /// <summary>
        /// 下限數量(Column:Wyrq104)
        /// </summary>
        [DisplayName(@"下限數量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq104 { get; set; }

        /// <summary>
        /// 銷用數量(Column:Wyrq106)
        /// </summary>
        [DisplayName(@"銷用數量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq106 { get; set; }

        /// <summary>
        /// 萬元用量(Column:Wyrq107)
        /// </summary>
        [DisplayName(@"萬元用量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq107 { get; set; }

        /// <summary>
        /// 截止日期盤點量(Column:Wyrq108)
        /// </summary>
        [DisplayName(@"截止日期盤點量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq108 { get; set; }

        /// <summary>
        /// 目前庫存量(Column:Wyrq109)
        /// </summary>
        [DisplayName(@"目前庫存量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq109 { get; set; }

        /// <summary>
        /// 期間報廢量(Column:Wyrq110)
        /// </summary>
        [DisplayName(@"期間報廢量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq110 { get; set; }

        /// <summary>
        /// 配送前預計用量(Column:Wyrq111)
        /// </summary>
        [DisplayName(@"配送前預計用量")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt036", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq111 { get; set; }

        /// <summary>
        /// This is the first of the properties with a backing field: Wyrq201–204 and Wyrq305–309.
        /// Their setters raise PropertyChanged on every assignment, even when the new value equals
        /// the old one. The auto-properties in this class raise nothing when set.
        /// </summary>
        private decimal? _Wyrq201;
        /// <summary>
        /// 安全係數(Column:Wyrq201)
        /// </summary>
        [DisplayName(@"安全係數")]
        [Column]
        [JsonProperty]
        public decimal? Wyrq201
        {
            get { return _Wyrq201; }
            set
            {
                this._Wyrq201 = value;
                // The property name is passed as a literal string rather than left to
                // CallerMemberName. Renaming the property therefore also requires changing this
                // string, or listeners receive the old name.
                this.OnPropertyChanged("Wyrq201");
            }
        }

        /// <summary>
        /// Wyrq202–204 validate precision against "Lpdt043", while the quantity properties
        /// Wyrq101–111 use "Lpdt036". Wyrq201 carries no Currency or DecimalPrecision attribute, so
        /// its scale is not checked at save or import.
        /// </summary>
        private decimal? _Wyrq202;
        /// <summary>
        /// 依據營業額(Column:Wyrq202)
        /// </summary>
        [DisplayName(@"依據營業額")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt043", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq202
        {
            get { return _Wyrq202; }
            set
            {
                this._Wyrq202 = value;
                this.OnPropertyChanged("Wyrq202");
            }
        }

        private decimal? _Wyrq203;
        /// <summary>
        /// 目標營業額(Column:Wyrq203)
        /// </summary>
        [DisplayName(@"目標營業額")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt043", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq203
        {
            get { return _Wyrq203; }
            set
            {
                this._Wyrq203 = value;
                this.OnPropertyChanged("Wyrq203");
            }
        }

        private decimal? _Wyrq204;
        /// <summary>
        /// 配送前目標營業額(Column:Wyrq204)
        /// </summary>
        [DisplayName(@"配送前目標營業額")]
        [Column]
        [Currency(ValidateAt.Import)]
        [DecimalPrecision(@"Lpdt043", 26, ValidateAt.Save | ValidateAt.Import)]
        [JsonProperty]
        public decimal? Wyrq204
        {
            get { return _Wyrq204; }
            set
            {
                this._Wyrq204 = value;
                this.OnPropertyChanged("Wyrq204");
            }
        }

        /// <summary>
        /// 叫貨倍數(Column:Wyrq301)
        /// </summary>
        [DisplayName(@"叫貨倍數")]
        [Column]
        [JsonProperty]
        public decimal? Wyrq301 { get; set; }

        /// <summary>
        /// Wyrq305 and Wyrq306 form one start/end pair, and Wyrq307 and Wyrq308 form another. These
        /// setters only store and notify; nothing here checks that a start date falls before its
        /// end date.
        /// </summary>
        private DateTime? _Wyrq305;
        /// <summary>
        /// 依據起始日期(Column:Wyrq305)
        /// </summary>
        [DisplayName(@"依據起始日期")]
        [Column]
        [JsonProperty]
        public DateTime? Wyrq305
        {
            get { return _Wyrq305; }
            set
            {
                this._Wyrq305 = value;
                this.OnPropertyChanged("Wyrq305");
            }
        }

        private DateTime? _Wyrq306;
        /// <summary>
        /// 依據截止日期(Column:Wyrq306)
        /// </summary>
        [DisplayName(@"依據截止日期")]
        [Column]
        [JsonProperty]
        public DateTime? Wyrq306
        {
            get { return _Wyrq306; }
            set
            {
                this._Wyrq306 = value;
                this.OnPropertyChanged("Wyrq306");
            }
        }

        private DateTime? _Wyrq307;
        /// <summary>
        /// 預估用料起始日期(Column:Wyrq307)
        /// </summary>
        [DisplayName(@"預估用料起始日期")]
        [Column]
        [JsonProperty]
        public DateTime? Wyrq307
        {
            get { return _Wyrq307; }
            set
            {
                this._Wyrq307 = value;
                this.OnPropertyChanged("Wyrq307");
            }
        }

        private DateTime? _Wyrq308;
        /// <summary>
        /// 預估用料截止日期(Column:Wyrq308)
        /// </summary>
        [DisplayName(@"預估用料截止日期")]
        [Column]
        [JsonProperty]
        public DateTime? Wyrq308
        {
            get { return _Wyrq308; }
            set
            {
                this._Wyrq308 = value;
                this.OnPropertyChanged("Wyrq308");
            }
        }

        /// <summary>
        /// Single estimate date. Like the other date setters, it accepts null and still raises
        /// PropertyChanged.
        /// </summary>
        private DateTime? _Wyrq309;
        /// <summary>
        /// 預估日期(Column:Wyrq309)
        /// </summary>
        [DisplayName(@"預估日期")]
        [Column]
        [JsonProperty]
        public DateTime? Wyrq309
        {
            get { return _Wyrq309; }
            set
            {
                this._Wyrq309 = value;
                this.OnPropertyChanged("Wyrq309");
            }
        }

        /// <summary>
        /// 品號不參與預測(Column:Wyrq408)
        /// </summary>
        [DisplayName(@"品號不參與預測")]
        [Column]
        [JsonProperty]
        public bool? Wyrq408 { get; set; }

        /// <summary>
        /// 類別顯示順序(Column:Wyrq751)
        /// </summary>
        [DisplayName(@"類別顯示順序")]
        [Column]
        [JsonProperty]
        public int? Wyrq751 { get; set; }

        /// <summary>
        /// 品號顯示順序(Column:Wyrq752)
        /// </summary>
        [DisplayName(@"品號顯示順序")]
        [Column]
        [JsonProperty]
        public int? Wyrq752 { get; set; }
 
		/// <summary>
		/// MFGUID(Column:Wyrq700)
		/// </summary>
		[DisplayName(@"MFGUID")]
        [Column]
		[RequiredField(ValidateAt.Save)]
		[JsonProperty]
		public System.Guid? Wyrq700 {get; set;}
 
		/// <summary>
		/// Guid(Column:Wyrq800)
		/// </summary>
		[DisplayName(@"Guid")]
		[Column]
		[RequiredField(ValidateAt.Save)]
		[JsonProperty]
		public System.Guid? Wyrq800 {get; set;} 

        /// <summary>
        /// 建立人員(Column:Wyrq996)
        /// </summary>
        [DisplayName(@"建立人員")]
		[Column]
		[MaxStringLength(ValidateAt.Import, 20)]
		[JsonProperty]
		public string Wyrq996 { get; set; }

        /// <summary>
        /// 建立日期(Column:Wyrq997)
        /// </summary>
        [DisplayName(@"建立日期")]
        [Column]
        [JsonProperty]
        public DateTime? Wyrq997 { get; set; }

    }
}
