/*
 * Maps each row of the WBICORQ table to a WbicorqBaseModel object for the micro ORM. The ORM reads
 * the class attributes for the table name, the key field Corq800 and the sort order, which is
 * Corq700 then Corq001. GetTableSchema describes the same table as a DbTableSchema, with one
 * column per property. Attributes on the properties add validation that runs at Init, Create or
 * Save. Ten properties keep their value in a private backing property and raise PropertyChanged on
 * every set, while the rest are plain auto-properties that raise nothing. WbicorqModel adds no
 * members.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Winton.Lanvivex.Model
{
	using Winton.Core.MicroOrm;
	using Winton.Apos.Model;

	/// <summary>
	/// 訂貨基本檔
	/// </summary>
	[TableName("Wbicorq")]
	[KeyField("Corq800")]
	[OrderBy("Corq700,Corq001")]
	public class WbicorqBaseModel : LanvivexActiveRecord, Winton.Core.ICustTableSchema, Winton.Core.ITableSchema, Winton.Apos.Model.ILanvivexTableSchema, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 取得資料庫Table的定義；在Code裡自訂的table，得透過此method取得定義，ORM才知道該如何Create與Read與Update與Delete。
		/// </summary>
		/// <returns><see cref="Winton.Core.DbTableSchema"/>定義。</returns>
		public Winton.Core.DbTableSchema GetTableSchema()
		{
			// Builds the table definition column by column, with chained Set calls fixing each
			// column's type and nullability. Column names are the property names in upper case, so
			// the property Corq005d maps to CORQ005D.
			var schema = Winton.Core.DbTableSchema.New().SetTableName("WBICORQ");
			// CORQ800 is both the KeyField and the primary key declared below. The column is NOT
			// NULL, so Corq800 needs a value before writing even though the property is Guid?.
			schema.AddColumn("CORQ800").SetTypeUniqueidentifier().SetNotNull();
			// NOT NULL and required at Init through Corq700. Rows sort first by this value and
			// then by Corq001.
			schema.AddColumn("CORQ700").SetTypeUniqueidentifier().SetNotNull();
			// The item number column holds 20 characters, the same limit as the Create-time length
			// check on Corq001, which is also required at Init.
			schema.AddColumn("CORQ001").SetTypeVarChar(20).SetNotNull();
			schema.AddColumn("CORQ002").SetTypeVarChar(30);
			schema.AddColumn("CORQ003").SetTypeVarChar(30);
			schema.AddColumn("CORQ004").SetTypeVarChar(30);
			// The unit code column holds 12 characters, matching the Create-time check on
			// Corq005d, and is listed before CORQ005 in the column order.
			schema.AddColumn("CORQ005D").SetTypeVarChar(12);
			schema.AddColumn("CORQ005").SetTypeVarChar(30);
			// All quantity, sales and factor columns from here through CORQ301 use the same
			// decimal type arguments. Their properties are decimal?, so each one may be left null.
			schema.AddColumn("CORQ101").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ102").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ103").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ104").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ106").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ107").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ108").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ109").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ110").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ111").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ112").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ201").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ202").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ203").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ204").SetTypeDecimal(7, 25);
			schema.AddColumn("CORQ301").SetTypeDecimal(7, 25);
			// The five date columns CORQ305 to CORQ309 are all nullable. Among their properties,
			// only Corq308 is a plain auto-property without change notification.
			schema.AddColumn("CORQ305").SetTypeDatetime();
			schema.AddColumn("CORQ306").SetTypeDatetime();
			schema.AddColumn("CORQ307").SetTypeDatetime();
			schema.AddColumn("CORQ308").SetTypeDatetime();
			schema.AddColumn("CORQ309").SetTypeDatetime();
			// The flag columns map to the bool? properties Corq402, Corq408 and Corq750, and none
			// of these properties raise PropertyChanged.
			schema.AddColumn("CORQ402").SetTypeBit();
			schema.AddColumn("CORQ408").SetTypeBit();
			schema.AddColumn("CORQ750").SetTypeBit();
			// The two integer columns back Corq751 and Corq752, which hold the display order for
			// category and item.
			schema.AddColumn("CORQ751").SetTypeInt();
			schema.AddColumn("CORQ752").SetTypeInt();
			// The creator column holds 20 characters, and Corq996 is checked against that limit at
			// Save rather than at Create like the other string properties.
			schema.AddColumn("CORQ996").SetTypeVarChar(20);
			schema.AddColumn("CORQ997").SetTypeDatetime();
			// Declares the primary key on CORQ800 alone, under the name PK_WBICORQ.
			schema.AddPrimaryKey("PK_WBICORQ", "CORQ800", true);
			return schema;
		}





		/// <summary>
		/// This event can only be raised through OnPropertyChanged, which the ten notifying setters
		/// call. Assigning any other property leaves subscribers unaware of the change.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The method is public, so code outside the setters can also signal a change. When it is
		/// called from a property without an argument, CallerMemberName supplies that property's
		/// name, while the setters here pass nameof explicitly.
		/// </summary>
		public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			// When there are no subscribers, the method returns before any event arguments are
			// allocated.
			if (PropertyChanged == null)
				return;
			// The sender is this model, and handlers receive only the property name, not the old
			// or new value, so they must read the property to get the value.
			PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		#region 欄位屬性

		/// <summary>
		/// 品號；即是欄位CORQ001的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Create, 20)]
		[RequiredField(ValidateAt.Init)]
		[DisplayName("品號")]
		[Newtonsoft.Json.JsonProperty]
		public String Corq001 { get; set; }
		/// <summary>
		/// 品名；即是欄位CORQ002的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Create, 30)]
		[DisplayName("品名")]
		[Newtonsoft.Json.JsonProperty]
		public String Corq002 { get; set; }
		/// <summary>
		/// 規格；即是欄位CORQ003的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Create, 30)]
		[DisplayName("規格")]
		[Newtonsoft.Json.JsonProperty]
		public String Corq003 { get; set; }
		/// <summary>
		/// 類別名稱；即是欄位CORQ004的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Create, 30)]
		[DisplayName("類別名稱")]
		[Newtonsoft.Json.JsonProperty]
		public String Corq004 { get; set; }
		/// <summary>
		/// 單位名稱；即是欄位CORQ005的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Create, 30)]
		[DisplayName("單位名稱")]
		[Newtonsoft.Json.JsonProperty]
		public String Corq005 { get; set; }
		/// <summary>
		/// 單位代號；即是欄位CORQ005D的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Create, 12)]
		[DisplayName("單位代號")]
		[Newtonsoft.Json.JsonProperty]
		public String Corq005d { get; set; }
		/// <summary>
		/// 建議訂貨量；即是欄位CORQ101的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("建議訂貨量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq101 {
            get 
            {
                return _Corq101;
            }
            set 
            {
                // The value is stored before the notification, so a handler that reads Corq101
                // already sees the new value. The event fires on every assignment, even when the
                // value is unchanged.
                _Corq101 = value;
                OnPropertyChanged(nameof(Corq101));
            }
        }
		/// <summary>
		/// Private backing store for Corq101. It is itself an auto-property rather than a field and
		/// carries no attributes.
		/// </summary>
		private decimal? _Corq101 { get; set; }
		/// <summary>
		/// 實際訂貨量；即是欄位CORQ102的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("實際訂貨量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq102 {
            get 
            {
                return _Corq102;
            }
            set 
            {
                // Store first, then notify, the same order as in Corq101, so handlers read the
                // updated actual quantity.
                _Corq102 = value;
                OnPropertyChanged(nameof(Corq102));
            }
        }
		private decimal? _Corq102 { get; set; }
		/// <summary>
		/// 上限數量；即是欄位CORQ103的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("上限數量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq103 { get; set; }
		/// <summary>
		/// 下限數量；即是欄位CORQ104的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("下限數量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq104 { get; set; }
		/// <summary>
		/// 上週盤點量；即是欄位CORQ106的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("上週盤點量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq106 { get; set; }
		/// <summary>
		/// 本週進貨量；即是欄位CORQ107的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("本週進貨量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq107 { get; set; }
		/// <summary>
		/// 本週退貨量；即是欄位CORQ108的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("本週退貨量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq108 { get; set; }
		/// <summary>
		/// 門店撥入量；即是欄位CORQ109的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("門店撥入量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq109 {
            get 
            {
                return _Corq109;
            }
            set 
            {
                // Store first, then notify, so a handler reading Corq109 gets the assigned value.
                _Corq109 = value;
                OnPropertyChanged(nameof(Corq109));
            }
        }
		private decimal? _Corq109 { get; set; }
		/// <summary>
		/// 門店撥出量；即是欄位CORQ110的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("門店撥出量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq110 {
            get 
            {
                return _Corq110;
            }
            set 
            {
                // Store first, then notify, so a handler reading Corq110 gets the assigned value.
                _Corq110 = value;
                OnPropertyChanged(nameof(Corq110));
            }
        }
		private decimal? _Corq110 { get; set; }
		/// <summary>
		/// 本週盤點量；即是欄位CORQ111的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("本週盤點量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq111 { get; set; }
		/// <summary>
		/// 期間報廢量；即是欄位CORQ112的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt036", 26, ValidateAt.Create)]
		[DisplayName("期間報廢量")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq112 { get; set; }
		/// <summary>
		/// 安全係數；即是欄位CORQ201的數值。
		/// </summary>
		[Column]
		[DisplayName("安全係數")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq201 {
            // Corq201, unlike the quantity properties around it, has no Currency or
            // DecimalPrecision attribute, so only the column type limits its value.
            get 
            {
                return _Corq201;
            }
            set 
            {
                // The change event is raised on every assignment, including null and unchanged
                // values.
                _Corq201 = value;
                OnPropertyChanged(nameof(Corq201));
            }
        }
		private decimal? _Corq201 { get; set; }
		/// <summary>
		/// 本次實際業績；即是欄位CORQ202的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt043", 26, ValidateAt.Create)]
		[DisplayName("本次實際業績")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq202 { get; set; }
		/// <summary>
		/// 下次目標業績；即是欄位CORQ203的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt043", 26, ValidateAt.Create)]
		[DisplayName("下次目標業績")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq203 {
            // Corq203 takes its precision from Lpdt043, as Corq202 and Corq204 do, while the
            // quantity properties use Lpdt036. Of these three, only Corq203 notifies.
            get 
            {
                return _Corq203;
            }
            set 
            {
                _Corq203 = value;
                OnPropertyChanged(nameof(Corq203));
            }
        }
		private decimal? _Corq203 { get; set; }
		/// <summary>
		/// 下次總部預估業績；即是欄位CORQ204的數值。
		/// </summary>
		[Column]
		[Currency(ValidateAt.Save)]
		[DecimalPrecision("Lpdt043", 26, ValidateAt.Create)]
		[DisplayName("下次總部預估業績")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq204 { get; set; }
		/// <summary>
		/// 叫貨倍數；即是欄位CORQ301的數值。
		/// </summary>
		[Column]
		[DisplayName("叫貨倍數")]
		[Newtonsoft.Json.JsonProperty]
		public decimal? Corq301 { get; set; }
		/// <summary>
		/// 上次盤點日期；即是欄位CORQ305的數值。
		/// </summary>
		[Column]
		[DisplayName("上次盤點日期")]
		[Newtonsoft.Json.JsonProperty]
		public DateTime? Corq305 {
            get 
            {
                return _Corq305;
            }
            set 
            {
                // Raises the change event for the last count date on every set, including null.
                _Corq305 = value;
                OnPropertyChanged(nameof(Corq305));
            }
        }
		private DateTime? _Corq305 { get; set; }
		/// <summary>
		/// 本次盤點日期；即是欄位CORQ306的數值。
		/// </summary>
		[Column]
		[DisplayName("本次盤點日期")]
		[Newtonsoft.Json.JsonProperty]
		public DateTime? Corq306 {
            get 
            {
                return _Corq306;
            }
            set 
            {
                // Raises the change event for this count date on every set, including null.
                _Corq306 = value;
                OnPropertyChanged(nameof(Corq306));
            }
        }
		private DateTime? _Corq306 { get; set; }
		/// <summary>
		/// 下次截止日期；即是欄位CORQ307的數值。
		/// </summary>
		[Column]
		[DisplayName("下次截止日期")]
		[Newtonsoft.Json.JsonProperty]
		public DateTime? Corq307 {
            get 
            {
                return _Corq307;
            }
            set 
            {
                // Raises the change event for the next cut-off date on every set, including null.
                _Corq307 = value;
                OnPropertyChanged(nameof(Corq307));
            }
        }
		private DateTime? _Corq307 { get; set; }
		/// <summary>
		/// 預估用料起始日期；即是欄位CORQ308的數值。
		/// </summary>
		[Column]
		[DisplayName("預估用料起始日期")]
		[Newtonsoft.Json.JsonProperty]
		public DateTime? Corq308 { get; set; }
		/// <summary>
		/// 預估用料截止日期；即是欄位CORQ309的數值。
		/// </summary>
		[Column]
		[DisplayName("預估用料截止日期")]
		[Newtonsoft.Json.JsonProperty]
		public DateTime? Corq309 {
            get 
            {
                return _Corq309;
            }
            set 
            {
                // Raises the change event on every set. Corq308, the matching start date, raises
                // nothing, so handlers see only this end of the range change.
                _Corq309 = value;
                OnPropertyChanged(nameof(Corq309));
            }
        }
		/// <summary>
		/// Private backing store for Corq309, and the last of the ten backing properties.
		/// </summary>
		private DateTime? _Corq309 { get; set; }
		/// <summary>
		/// 暫不供貨；即是欄位CORQ402的數值。
		/// </summary>
		[Column]
		[DisplayName("暫不供貨")]
		[Newtonsoft.Json.JsonProperty]
		public bool? Corq402 { get; set; }
		/// <summary>
		/// 品號不參與預測；即是欄位CORQ408的數值。
		/// </summary>
		[Column]
		[DisplayName("品號不參與預測")]
		[Newtonsoft.Json.JsonProperty]
		public bool? Corq408 { get; set; }
		/// <summary>
		/// 重要必須盤點的品號；即是欄位CORQ750的數值。
		/// </summary>
		[Column]
		[DisplayName("重要必須盤點的品號")]
		[Newtonsoft.Json.JsonProperty]
		public bool? Corq750 { get; set; }
		/// <summary>
		/// 類別顯示順序；即是欄位CORQ751的數值。
		/// </summary>
		[Column]
		[DisplayName("類別顯示順序")]
		[Newtonsoft.Json.JsonProperty]
		public int? Corq751 { get; set; }
		/// <summary>
		/// 品號顯示順序；即是欄位CORQ752的數值。
		/// </summary>
		[Column]
		[DisplayName("品號顯示順序")]
		[Newtonsoft.Json.JsonProperty]
		public int? Corq752 { get; set; }
		/// <summary>
		/// MFGUID；即是欄位CORQ700的數值。
		/// </summary>
		[Column]
		[RequiredField(ValidateAt.Init)]
		[DisplayName("MFGUID")]
		[Newtonsoft.Json.JsonProperty]
		public Guid? Corq700 { get; set; }
		/// <summary>
		/// Guid；即是欄位CORQ800的數值。
		/// </summary>
		[Column]
		[RequiredField(ValidateAt.Init)]
		[DisplayName("Guid")]
		[Newtonsoft.Json.JsonProperty]
		public Guid? Corq800 { get; set; }
		/// <summary>
		/// 建立人員；即是欄位CORQ996的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 20)]
		[DisplayName("建立人員")]
		[Newtonsoft.Json.JsonProperty]
		public String Corq996 { get; set; }
		/// <summary>
		/// 建立日期；即是欄位CORQ997的數值。
		/// </summary>
		[Column]
		[DisplayName("建立日期")]
		[Newtonsoft.Json.JsonProperty]
		public DateTime? Corq997 { get; set; }
		#endregion



	}

	/// <summary>
	/// 訂貨基本檔
	/// </summary>
	public class WbicorqModel : WbicorqBaseModel
	{
	}
}
