using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    ///<summary>
    ///品項銷售統計主檔
    ///</summary>
    [TableName("Wposamd")]
    [KeyField("Samd710,Samd001,Samd002,Samd050,Samd051")]
    [OrderBy("Samd710,Samd001,Samd002,Samd050,Samd051")]
    public class WposamdBaseModel : LanvivexCustActiveRecord
	
    { 
		///<summary>
		///門市
		///</summary>
        [ColumnAttribute]
        [DisplayName("門市")]
        [JsonProperty]
		[MaxStringLength(ValidateAt.Create,12)]
		[RequiredField(ValidateAt.Create)]
		public string Samd001{get;set;}
		///<summary>
		///品號
		///</summary>
        [ColumnAttribute]
        [DisplayName("品號")]
        [JsonProperty]
		[MaxStringLength(ValidateAt.Create,20)]
		[RequiredField(ValidateAt.Create)]
		public string Samd002{get;set;}
		///<summary>
		///單位
		///</summary>
        [ColumnAttribute]
        [DisplayName("單位")]
        [JsonProperty]
		[MaxStringLength(ValidateAt.Create,12)]
		public string Samd003{get;set;}
		///<summary>
		///年度
		///</summary>
        [ColumnAttribute]
        [DisplayName("年度")]
        [JsonProperty]
		[RequiredField(ValidateAt.Create)]
		public int? Samd050{get;set;}
		///<summary>
		///日期
		///</summary>
        [ColumnAttribute]
        [DisplayName("日期")]
        [JsonProperty]
		[RequiredField(ValidateAt.Create)]
		public DateTime? Samd051{get;set;}
		///<summary>
		///企業別代號
		///</summary>
        [ColumnAttribute]
        [DisplayName("企業別代號")]
        [JsonProperty]
		[MaxStringLength(ValidateAt.Create,12)]
		[RequiredField(ValidateAt.Insert)]
		public string Samd710{get;set;}
		///<summary>
		///GUID
		///</summary>
        [ColumnAttribute]
        [DisplayName("GUID")]
        [JsonProperty]
		[RequiredField(ValidateAt.Insert)]
		public Guid? Samd800{get;set;}
		///<summary>
		///建立日期
		///</summary>
        [ColumnAttribute("Samd997")]
        [DisplayName("建立日期")]
        [JsonProperty]
		public override DateTime? CreateAt{get;set;}
		///<summary>
		///銷貨數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("銷貨數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda01iqty{get;set;}
		///<summary>
		///銷退數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("銷退數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda02iqty{get;set;}
		///<summary>
		///報廢數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("報廢數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda03iqty{get;set;}
		///<summary>
		///生產上報數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("生產上報數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda04iqty{get;set;}
		///<summary>
		///領料數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("領料數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda05iqty{get;set;}
		///<summary>
		///叫貨數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("叫貨數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda06iqty{get;set;}
		///<summary>
		///配送數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("配送數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda07iqty{get;set;}
		///<summary>
		///進貨數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("進貨數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda08iqty{get;set;}
		///<summary>
		///撥出數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("撥出數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda09iqty{get;set;}
		///<summary>
		///撥入數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("撥入數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda10iqty{get;set;}
		///<summary>
		///試吃數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("試吃數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda11iqty{get;set;}
		///<summary>
		///贈送數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("贈送數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda12iqty{get;set;}
		///<summary>
		///領用數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("領用數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda13iqty{get;set;}
		///<summary>
		///其他出庫數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("其他出庫數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda14iqty{get;set;}
		///<summary>
		///其他入庫數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("其他入庫數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda15iqty{get;set;}
		///<summary>
		///盤盈虧數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("盤盈虧數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda16iqty{get;set;}
		///<summary>
		///進退數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("進退數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda17iqty{get;set;}
		///<summary>
		///銷貨金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("銷貨金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda1damnt{get;set;}
		///<summary>
		///生產數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("生產數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda20iqty{get;set;}
		///<summary>
		///退回數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("退回數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda21iqty{get;set;}
		///<summary>
		///訂單數量
		///</summary>
        [ColumnAttribute]
        [DisplayName("訂單數量")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda22iqty{get;set;}
		///<summary>
		///銷退金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("銷退金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda2damnt{get;set;}
		///<summary>
		///叫貨金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("叫貨金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda3damnt{get;set;}
		///<summary>
		///配送金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("配送金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda4damnt{get;set;}
		///<summary>
		///進貨金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("進貨金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda5damnt{get;set;}
		///<summary>
		///撥出金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("撥出金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda6damnt{get;set;}
		///<summary>
		///撥入金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("撥入金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda7damnt{get;set;}
		///<summary>
		///退回金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("退回金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda8damnt{get;set;}
		///<summary>
		///訂單金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("訂單金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samda9damnt{get;set;}
		///<summary>
		///昨日盤存
		///</summary>
        [ColumnAttribute]
        [DisplayName("昨日盤存")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samdb01iqty{get;set;}
		///<summary>
		///本日盤存
		///</summary>
        [ColumnAttribute]
        [DisplayName("本日盤存")]
        [JsonProperty]
		[DecimalPrecision("Lpdt036",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samdb02iqty{get;set;}
		///<summary>
		///進退金額
		///</summary>
        [ColumnAttribute]
        [DisplayName("進退金額")]
        [JsonProperty]
		[DecimalPrecision("Lpdt043",26,ValidateAt.Create)]
		[Currency(ValidateAt.Save)]
		public decimal? Samdb1damnt{get;set;}
    }
}
