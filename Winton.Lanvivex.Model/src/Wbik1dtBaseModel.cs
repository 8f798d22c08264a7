/*
 * Maps one row of the Wbik1dt table to an object for the project's micro-ORM and for JSON, and
 * describes the same table as a DbTableSchema built in code. The class-level attributes name the
 * table, the key K1dt800 and the default sort. GetTableSchema lists every column with its SQL type
 * and nullability, plus the K1DT700 index and the K1DT800 primary key. Each public property
 * carries Column and JsonProperty, along with validation attributes for length, required values or
 * currency. Some properties route their setters through OnPropertyChanged, while the rest are
 * plain auto-properties that raise no change notification.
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
    /// The OrderBy list puts K1dt700 before K1dt001, so rows sharing a K1dt700 value come out
    /// together and are sorted by K1dt001 within that group; K1dt800 is the key field used to
    /// identify a row.
    /// </summary>
    [TableName("Wbik1dt"), KeyField("K1dt800"), OrderBy("K1dt700,K1dt001")]
    public class Wbik1dtBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema, INotifyPropertyChanged
    {
        /// <summary>
        /// Builds a new schema object on every call by chaining fluent setters, adding columns in
        /// the same order as the properties below. Neither the column lengths here nor the
        /// MaxStringLength attributes on the properties are derived from the other, so changing a
        /// length means editing both places.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            // The table and column names are written in upper case here, while the attributes and
            // properties use mixed case such as Wbik1dt and K1dt001.
            var tableSchema = DbTableSchema.New().SetTableName("WBIK1DT");
            // K1DT001 is one of three NOT NULL columns, together with K1DT700 and K1DT800. Its
            // 20-character limit matches MaxStringLength(ValidateAt.Create, 20) on K1dt001, and
            // that property also carries RequiredField(ValidateAt.Save).
            tableSchema.AddColumn("K1DT001").SetTypeVarChar(20).SetNotNull();
            tableSchema.AddColumn("K1DT002").SetTypeVarChar(30);
            tableSchema.AddColumn("K1DT003").SetTypeVarChar(30);
            tableSchema.AddColumn("K1DT003D").SetTypeVarChar(200);
            tableSchema.AddColumn("K1DT004").SetTypeVarChar(30);
            tableSchema.AddColumn("K1DT005").SetTypeVarChar(30);
            tableSchema.AddColumn("K1DT005D").SetTypeVarChar(10);
            tableSchema.AddColumn("K1DT006").SetTypeVarChar(12);
            tableSchema.AddColumn("K1DT007").SetTypeVarChar(30);
            tableSchema.AddColumn("K1DT011").SetTypeVarChar(30);
            tableSchema.AddColumn("K1DT011D").SetTypeVarChar(10);
            // Every quantity, amount and unit-count column uses SetTypeDecimal with the same two
            // arguments, 7 and 25, and maps to a decimal? property tagged Currency.
            tableSchema.AddColumn("K1DT011N").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT012").SetTypeVarChar(30);
            tableSchema.AddColumn("K1DT012D").SetTypeVarChar(10);
            tableSchema.AddColumn("K1DT012N").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT013").SetTypeVarChar(30);
            tableSchema.AddColumn("K1DT013D").SetTypeVarChar(10);
            tableSchema.AddColumn("K1DT013N").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT101").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT102").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT103").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT104").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT105").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT106").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT107").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT108").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT109").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT110").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT201").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT202").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT203").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT204").SetTypeDecimal(7, 25);
            tableSchema.AddColumn("K1DT301").SetTypeDecimal(7, 25);
            // The five integer columns K1DT302 to K1DT306 map to int? properties that carry no
            // validation attributes.
            tableSchema.AddColumn("K1DT302").SetTypeInt();
            tableSchema.AddColumn("K1DT303").SetTypeInt();
            tableSchema.AddColumn("K1DT304").SetTypeInt();
            tableSchema.AddColumn("K1DT305").SetTypeInt();
            tableSchema.AddColumn("K1DT306").SetTypeInt();
            // The bit columns map to bool? properties, so null, false and true are three distinct
            // values a row can hold.
            tableSchema.AddColumn("K1DT401").SetTypeBit();
            tableSchema.AddColumn("K1DT402").SetTypeBit();
            tableSchema.AddColumn("K1DT403").SetTypeBit();
            tableSchema.AddColumn("K1DT404").SetTypeBit();
            tableSchema.AddColumn("K1DT405").SetTypeBit();
            tableSchema.AddColumn("K1DT501").SetTypeVarChar(10);
            tableSchema.AddColumn("K1DT502").SetTypeVarChar(40);
            tableSchema.AddColumn("K1DT503").SetTypeVarChar(200);
            tableSchema.AddColumn("K1DT504").SetTypeVarChar(200);
            tableSchema.AddColumn("K1DT505").SetTypeVarChar(200);
            tableSchema.AddColumn("K1DT506").SetTypeVarChar(200);
            tableSchema.AddColumn("K1DT507").SetTypeVarChar(200);
            tableSchema.AddColumn("K1DT508").SetTypeVarChar(200);
            // The three uniqueidentifier columns K1DT601 to K1DT603 are nullable and map to Guid?
            // properties.
            tableSchema.AddColumn("K1DT601").SetTypeUniqueidentifier();
            tableSchema.AddColumn("K1DT602").SetTypeUniqueidentifier();
            tableSchema.AddColumn("K1DT603").SetTypeUniqueidentifier();
            // K1DT700 is NOT NULL, is indexed below and leads the OrderBy list. Its Guid? property
            // has no RequiredField attribute, so this NOT NULL is the only rule shown here that
            // demands a value.
            tableSchema.AddColumn("K1DT700").SetTypeUniqueidentifier().SetNotNull();
            tableSchema.AddColumn("K1DT701").SetTypeDatetime();
            tableSchema.AddColumn("K1DT702").SetTypeDatetime();
            tableSchema.AddColumn("K1DT703").SetTypeDatetime();
            tableSchema.AddColumn("K1DT704").SetTypeDatetime();
            // newid() is the SQL Server function that generates a new GUID, so an insert that
            // leaves K1DT800 out gets a fresh key from the database. The K1dt800 property's
            // RequiredField is tied to ValidateAt.Update.
            tableSchema.AddColumn("K1DT800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
            // Indexes K1DT700, the leading OrderBy column and the only NOT NULL column besides
            // K1DT001 and the key.
            tableSchema.AddIndex("IDX_WBIK1DT_K1DT700", "K1DT700");
            // Makes K1DT800 the primary key under the name PK_WBIK1DT, matching the KeyField
            // attribute on the class; the third argument is passed as true.
            tableSchema.AddPrimaryKey("PK_WBIK1DT", "K1DT800", true);
            // The caller receives the fully populated schema, and nothing is cached between calls.
            return tableSchema;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised only through OnPropertyChanged, and stays null until a handler subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName makes the compiler supply the calling member's name, so each notifying
        /// setter calls this with no argument. For example, the K1dt101 setter raises the event
        /// with "K1dt101".
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers there is nothing to invoke, and calling a null delegate would
            // throw a NullReferenceException.
            if (PropertyChanged == null)
            {
                return;
            }
            
            // The sender is this row instance, so one handler attached to many rows can tell which
            // row changed.
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        
        // Column K1dt001
        [DisplayName("品號"), Column, JsonProperty, RequiredField(ValidateAt.Save), MaxStringLength(ValidateAt.Create, 20)]
        public string K1dt001 {
			get
			{
			    return _K1dt001;
			}
			// The setter stores the value first and notifies second, so handlers reading K1dt001
			// see the new value. It does not compare against the old value, so assigning the same
			// string again still raises PropertyChanged.
			set
			{
				_K1dt001 = value;
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Backing storage is a private auto-property rather than a field, with no Column or
		/// JsonProperty attribute. Json.NET skips non-public members without JsonProperty by
		/// default, so only K1dt001 appears in JSON.
		/// </summary>
		private string _K1dt001 { get; set; }

        // Column K1dt002
        [DisplayName("品名"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 30)]
        public string K1dt002 { get; set; }

        // Column K1dt003
        [DisplayName("規格"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 30)]
        public string K1dt003 { get; set; }

        // Column K1dt003d
        [DisplayName("描述"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 200)]
        public string K1dt003d { get; set; }

        // Column K1dt004
        [DisplayName("類別名稱"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 30)]
        public string K1dt004 { get; set; }

        // Column K1dt005
        [DisplayName("單位名稱"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 30)]
        public string K1dt005 { get; set; }

        // Column K1dt005d
        [DisplayName("單位代號"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 10)]
        public string K1dt005d { get; set; }

        // Column K1dt006
        [DisplayName("訂貨單位代號"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 6)]
        public string K1dt006 { get; set; }

        // Column K1dt007
        [DisplayName("訂貨單位名稱"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 30)]
        public string K1dt007 { get; set; }

        // Column K1dt011
        [DisplayName("大單位名稱"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 30)]
        public string K1dt011 { get; set; }

        // Column K1dt011d
        [DisplayName("大單位/計價單位"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 10)]
        public string K1dt011d { get; set; }

        // Column K1dt011n
        [DisplayName("大單位數量"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt011n {
			// The unit-count properties K1dt011n, K1dt012n and K1dt013n notify on change. Their
			// sibling name and code properties, such as K1dt011 and K1dt011d, are plain
			// auto-properties and do not.
			get
			{
			    return _K1dt011n;
			}
			set
			{
				_K1dt011n = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt011n { get; set; }

        // Column K1dt012
        [DisplayName("中單位名稱"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 30)]
        public string K1dt012 { get; set; }

        // Column K1dt012d
        [DisplayName("中單位"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 10)]
        public string K1dt012d { get; set; }

        // Column K1dt012n
        [DisplayName("中單位數量"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt012n {
			get
			{
			    return _K1dt012n;
			}
			set
			{
				_K1dt012n = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt012n { get; set; }

        // Column K1dt013
        [DisplayName("小單位名稱"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 30)]
        public string K1dt013 { get; set; }

        // Column K1dt013d
        [DisplayName("小單位"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 10)]
        public string K1dt013d { get; set; }

        // Column K1dt013n
        [DisplayName("小單位數量"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt013n {
			get
			{
			    return _K1dt013n;
			}
			set
			{
				_K1dt013n = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt013n { get; set; }

        // Column K1dt101
        [DisplayName("數量(1)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt101 {
			// The quantity properties K1dt101 to K1dt110 follow the same store-then-notify
			// pattern. They are decimal?, so a quantity that was never set stays null rather than
			// becoming 0.
			get
			{
			    return _K1dt101;
			}
			set
			{
				_K1dt101 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt101 { get; set; }

        // Column K1dt102
        [DisplayName("數量(2)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt102 {
			get
			{
			    return _K1dt102;
			}
			set
			{
				_K1dt102 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt102 { get; set; }

        // Column K1dt103
        [DisplayName("數量(3)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt103 {
			get
			{
			    return _K1dt103;
			}
			set
			{
				_K1dt103 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt103 { get; set; }

        // Column K1dt104
        [DisplayName("數量(4)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt104 {
			get
			{
			    return _K1dt104;
			}
			set
			{
				_K1dt104 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt104 { get; set; }

        // Column K1dt105
        [DisplayName("數量(5)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt105 {
			get
			{
			    return _K1dt105;
			}
			set
			{
				_K1dt105 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt105 { get; set; }

        // Column K1dt106
        [DisplayName("數量(6)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt106 {
			get
			{
			    return _K1dt106;
			}
			set
			{
				_K1dt106 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt106 { get; set; }

        // Column K1dt107
        [DisplayName("數量(7)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt107 {
			get
			{
			    return _K1dt107;
			}
			set
			{
				_K1dt107 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt107 { get; set; }

        // Column K1dt108
        [DisplayName("數量(8)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt108 {
			get
			{
			    return _K1dt108;
			}
			set
			{
				_K1dt108 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt108 { get; set; }

        // Column K1dt109
        [DisplayName("數量(9)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt109 {
			get
			{
			    return _K1dt109;
			}
			set
			{
				_K1dt109 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt109 { get; set; }

        // Column K1dt110
        [DisplayName("數量(9)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt110 {
			get
			{
			    return _K1dt110;
			}
			set
			{
				_K1dt110 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt110 { get; set; }

        // Column K1dt201
        [DisplayName("金額(1)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt201 {
			// The amount properties K1dt201 to K1dt204 behave the same way, and assigning null
			// raises PropertyChanged just as assigning a number does.
			get
			{
			    return _K1dt201;
			}
			set
			{
				_K1dt201 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt201 { get; set; }

        // Column K1dt202
        [DisplayName("金額(2)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt202 {
			get
			{
			    return _K1dt202;
			}
			set
			{
				_K1dt202 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt202 { get; set; }

        // Column K1dt203
        [DisplayName("金額(3)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt203 {
			get
			{
			    return _K1dt203;
			}
			set
			{
				_K1dt203 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt203 { get; set; }

        // Column K1dt204
        [DisplayName("金額(4)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt204 {
			get
			{
			    return _K1dt204;
			}
			set
			{
				_K1dt204 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt204 { get; set; }

        // Column K1dt301
        [DisplayName("數量(10)"), Column, JsonProperty, Currency(ValidateAt.Create)]
        public decimal? K1dt301 {
			// K1dt301 is the only decimal column in the 300 range; the K1dt302 to K1dt306
			// properties that follow are int?.
			get
			{
			    return _K1dt301;
			}
			set
			{
				_K1dt301 = value;
				OnPropertyChanged();
			}
		}
		private decimal? _K1dt301 { get; set; }

        // Column K1dt302
        [DisplayName("整數(1)"), Column, JsonProperty]
        public int? K1dt302 {
			// The int? setters raise PropertyChanged without any range check; the matching column
			// is declared with SetTypeInt in GetTableSchema.
			get
			{
			    return _K1dt302;
			}
			set
			{
				_K1dt302 = value;
				OnPropertyChanged();
			}
		}
		private int? _K1dt302 { get; set; }

        // Column K1dt303
        [DisplayName("整數(2)"), Column, JsonProperty]
        public int? K1dt303 {
			get
			{
			    return _K1dt303;
			}
			set
			{
				_K1dt303 = value;
				OnPropertyChanged();
			}
		}
		private int? _K1dt303 { get; set; }

        // Column K1dt304
        [DisplayName("整數(3)"), Column, JsonProperty]
        public int? K1dt304 {
			get
			{
			    return _K1dt304;
			}
			set
			{
				_K1dt304 = value;
				OnPropertyChanged();
			}
		}
		private int? _K1dt304 { get; set; }

        // Column K1dt305
        [DisplayName("整數(4)"), Column, JsonProperty]
        public int? K1dt305 {
			get
			{
			    return _K1dt305;
			}
			set
			{
				_K1dt305 = value;
				OnPropertyChanged();
			}
		}
		private int? _K1dt305 { get; set; }

        // Column K1dt306
        [DisplayName("整數(5)"), Column, JsonProperty]
        public int? K1dt306 {
			get
			{
			    return _K1dt306;
			}
			set
			{
				_K1dt306 = value;
				OnPropertyChanged();
			}
		}
		private int? _K1dt306 { get; set; }

        // Column K1dt401
        [DisplayName("Bit(1)"), Column, JsonProperty]
        public bool? K1dt401 {
			// Each assignment to a bool? property notifies, including a change from null to false
			// or from true back to null.
			get
			{
			    return _K1dt401;
			}
			set
			{
				_K1dt401 = value;
				OnPropertyChanged();
			}
		}
		private bool? _K1dt401 { get; set; }

        // Column K1dt402
        [DisplayName("Bit(2)"), Column, JsonProperty]
        public bool? K1dt402 {
			get
			{
			    return _K1dt402;
			}
			set
			{
				_K1dt402 = value;
				OnPropertyChanged();
			}
		}
		private bool? _K1dt402 { get; set; }

        // Column K1dt403
        [DisplayName("Bit(3)"), Column, JsonProperty]
        public bool? K1dt403 {
			get
			{
			    return _K1dt403;
			}
			set
			{
				_K1dt403 = value;
				OnPropertyChanged();
			}
		}
		private bool? _K1dt403 { get; set; }

        // Column K1dt404
        [DisplayName("Bit(4)"), Column, JsonProperty]
        public bool? K1dt404 {
			get
			{
			    return _K1dt404;
			}
			set
			{
				_K1dt404 = value;
				OnPropertyChanged();
			}
		}
		private bool? _K1dt404 { get; set; }

        // Column K1dt405
        [DisplayName("Bit(5)"), Column, JsonProperty]
        public bool? K1dt405 {
			get
			{
			    return _K1dt405;
			}
			set
			{
				_K1dt405 = value;
				OnPropertyChanged();
			}
		}
		private bool? _K1dt405 { get; set; }

        // Column K1dt501
        [DisplayName("字串(1)"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 10)]
        public string K1dt501 {
			// K1dt501 to K1dt503 notify on change, while K1dt504 to K1dt508, declared after them,
			// are plain auto-properties. Bindings to those later strings therefore see no updates
			// made in code.
			get
			{
			    return _K1dt501;
			}
			set
			{
				_K1dt501 = value;
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// This backing member, like the others, is a private auto-property, and the 10-character
		/// limit is checked only through the MaxStringLength attribute on K1dt501.
		/// </summary>
		private string _K1dt501 { get; set; }

        // Column K1dt502
        [DisplayName("字串(2)"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 40)]
        public string K1dt502 {
			get
			{
			    return _K1dt502;
			}
			set
			{
				_K1dt502 = value;
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Holds the value for K1dt502, whose 40-character limit matches the varchar(40) column in
		/// GetTableSchema.
		/// </summary>
		private string _K1dt502 { get; set; }

        // Column K1dt503
        [DisplayName("字串(3)"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 200)]
        public string K1dt503 {
			get
			{
			    return _K1dt503;
			}
			set
			{
				_K1dt503 = value;
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// This is the last backing member with a notifying setter. Every property declared after
		/// K1dt503, including the GUID columns, the date columns and the key K1dt800, is a plain
		/// auto-property.
		/// </summary>
		private string _K1dt503 { get; set; }

        // Column K1dt504
        [DisplayName("字串(4)"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 200)]
        public string K1dt504 { get; set; }

        // Column K1dt505
        [DisplayName("字串(5)"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 200)]
        public string K1dt505 { get; set; }

        // Column K1dt506
        [DisplayName("字串(6)"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 200)]
        public string K1dt506 { get; set; }

        // Column K1dt507
        [DisplayName("字串(7)"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 200)]
        public string K1dt507 { get; set; }

        // Column K1dt508
        [DisplayName("字串(8)"), Column, JsonProperty, MaxStringLength(ValidateAt.Create, 200)]
        public string K1dt508 { get; set; }

        // Column K1dt601
        [DisplayName("QGUID"), Column, JsonProperty]
        public Guid? K1dt601 { get; set; }

        // Column K1dt602
        [DisplayName("QGUID"), Column, JsonProperty]
        public Guid? K1dt602 { get; set; }

        // Column K1dt603
        [DisplayName("QGUID"), Column, JsonProperty]
        public Guid? K1dt603 { get; set; }

        // Column K1dt700
        [DisplayName("MFGUID"), Column, JsonProperty]
        public Guid? K1dt700 { get; set; }

        // Column K1dt701
        [DisplayName("日期(1)"), Column, JsonProperty]
        public DateTime? K1dt701 { get; set; }

        // Column K1dt702
        [DisplayName("日期(2)"), Column, JsonProperty]
        public DateTime? K1dt702 { get; set; }

        // Column K1dt703
        [DisplayName("日期(3)"), Column, JsonProperty]
        public DateTime? K1dt703 { get; set; }

        // Column K1dt704
        [DisplayName("日期(4)"), Column, JsonProperty]
        public DateTime? K1dt704 { get; set; }

        // Column K1dt800
        [DisplayName("GUID"), Column, JsonProperty, RequiredField(ValidateAt.Update)]
        public Guid? K1dt800 { get; set; }

    }
}
