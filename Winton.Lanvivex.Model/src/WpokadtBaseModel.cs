/*
 * Maps one row of the Wpokadt table to a model through micro-ORM attributes: Kadt800, a nullable
 * Guid, is the key field, and rows are ordered by Kadt710 and then Kadt002. Every column property
 * is nullable and carries both JsonProperty and Column, so the same object moves a row between the
 * database and JSON. Validation runs in two phases. RequiredField at ValidateAt.Input covers only
 * Kadt002, Kadt710 and Kadt800, which means the Guid? key must be set before input passes.
 * MaxStringLength limits, such as 6 characters for Kadt002 and 200 for the notification phone and
 * mail fields, are checked at ValidateAt.Save. The four audit properties inherited from
 * LanvivexCustActiveRecord are overridden here to bind them to this table's own columns, with
 * display names and length limits.
 */
using System;
using Newtonsoft.Json;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
 

namespace Winton.Lanvivex.Model
{  
    	/// <summary>
	/// 門市檔[一類]的BaseModel
	///</summary>
	[TableName("Wpokadt")]
	[KeyField("Kadt800")]
	[OrderBy("Kadt710,Kadt002")]
        public class WpokadtBaseModel : LanvivexCustActiveRecord
    {
        
		/// <summary>
		///MAXID[KAMF001]
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("序號")]
		public int? Kadt001 {get;set;}
		/// <summary>
		///部門代號
		///</summary>
		[RequiredField(ValidateAt.Input)]
		[MaxStringLength(ValidateAt.Save,6)]
		[JsonProperty]
		[Column]
		[DisplayName("部門代號")]
		public  string Kadt002 {get;set;}
		/// <summary>
		///庫別代號
		///</summary>
		[MaxStringLength(ValidateAt.Save,6)]
		[JsonProperty]
		[Column]
		[DisplayName("庫別代號")]
		public  string Kadt003 {get;set;}
		/// <summary>
		///分區編號
		///</summary>
		[MaxStringLength(ValidateAt.Save,20)]
		[JsonProperty]
		[Column]
		[DisplayName("分區編號")]
		public  string Kadt004 {get;set;}
		/// <summary>
		///負責人
		///</summary>
		[MaxStringLength(ValidateAt.Save,12)]
		[JsonProperty]
		[Column]
		[DisplayName("負責人")]
		public  string Kadt005 {get;set;}
		/// <summary>
		///門市地址
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("門市地址")]
		public  string Kadt006 {get;set;}
		/// <summary>
		///電話
		///</summary>
		[MaxStringLength(ValidateAt.Save,20)]
		[JsonProperty]
		[Column]
		[DisplayName("電話")]
		public  string Kadt007 {get;set;}
		/// <summary>
		///配送數量不可微調
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("配送數量不可微調")]
		public  bool? Kadt008 {get;set;}
		/// <summary>
		///成品配送部門
		///</summary>
		[MaxStringLength(ValidateAt.Save,6)]
		[JsonProperty]
		[Column]
		[DisplayName("成品配送部門")]
		public  string Kadt009 {get;set;}
		/// <summary>
		///原材料配送部門
		///</summary>
		[MaxStringLength(ValidateAt.Save,6)]
		[JsonProperty]
		[Column]
		[DisplayName("原材料配送部門")]
		public  string Kadt010 {get;set;}
		/// <summary>
		///等級
		///</summary>
		[MaxStringLength(ValidateAt.Save,1)]
		[JsonProperty]
		[Column]
		[DisplayName("等級")]
		public  string Kadt011 {get;set;}
		/// <summary>
		///門市類型
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("門市類型")]
		public int? Kadt012 {get;set;}
		/// <summary>
		///店面類型代號
		///</summary>
		[MaxStringLength(ValidateAt.Save,6)]
		[JsonProperty]
		[Column]
		[DisplayName("店面類型代號")]
		public  string Kadt013 {get;set;}
		/// <summary>
		///商圈類型代號
		///</summary>
		[MaxStringLength(ValidateAt.Save,6)]
		[JsonProperty]
		[Column]
		[DisplayName("商圈類型代號")]
		public  string Kadt014 {get;set;}
		/// <summary>
		///門市分類方式一
		///</summary>
		[MaxStringLength(ValidateAt.Save,10)]
		[JsonProperty]
		[Column]
		[DisplayName("門市分類方式一")]
		public  string Kadt015 {get;set;}
		/// <summary>
		///門市分類方式二
		///</summary>
		[MaxStringLength(ValidateAt.Save,10)]
		[JsonProperty]
		[Column]
		[DisplayName("門市分類方式二")]
		public  string Kadt016 {get;set;}
		/// <summary>
		///門市分類方式三
		///</summary>
		[MaxStringLength(ValidateAt.Save,10)]
		[JsonProperty]
		[Column]
		[DisplayName("門市分類方式三")]
		public  string Kadt017 {get;set;}
		/// <summary>
		///門市分類方式四
		///</summary>
		[MaxStringLength(ValidateAt.Save,10)]
		[JsonProperty]
		[Column]
		[DisplayName("門市分類方式四")]
		public  string Kadt018 {get;set;}
		/// <summary>
		///總部客戶代號
		///</summary>
		[MaxStringLength(ValidateAt.Save,10)]
		[JsonProperty]
		[Column]
		[DisplayName("總部客戶代號")]
		public  string Kadt019 {get;set;}
		/// <summary>
		///叫貨導入通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("叫貨導入通知手機號碼")]
		public  string Kadt020 {get;set;}
		/// <summary>
		///叫貨導入通知郵箱
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("叫貨導入通知郵箱")]
		public  string Kadt021 {get;set;}
		/// <summary>
		///進貨導入通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("進貨導入通知手機號碼")]
		public  string Kadt022 {get;set;}
		/// <summary>
		///進貨導入通知郵箱
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("進貨導入通知郵箱")]
		public  string Kadt023 {get;set;}
		/// <summary>
		///採購導出通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("採購導出通知手機號碼")]
		public  string Kadt024 {get;set;}
		/// <summary>
		///採購導出導入通知郵箱
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("採購導出導入通知郵箱")]
		public  string Kadt025 {get;set;}
		/// <summary>
		///預訂導入通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("預訂導入通知手機號碼")]
		public  string Kadt026 {get;set;}
		/// <summary>
		///預訂導入通知郵箱
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("預訂導入通知郵箱")]
		public  string Kadt027 {get;set;}
		/// <summary>
		///末盤導入通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("末盤導入通知手機號碼")]
		public  string Kadt028 {get;set;}
		/// <summary>
		///末盤導入通知郵箱
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("末盤導入通知郵箱")]
		public  string Kadt029 {get;set;}
		/// <summary>
		///交班導入通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("交班導入通知手機號碼")]
		public  string Kadt030 {get;set;}
		/// <summary>
		///交班導入通知郵箱
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("交班導入通知郵箱")]
		public  string Kadt031 {get;set;}
		/// <summary>
		///配送導出通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("配送導出通知手機號碼")]
		public  string Kadt032 {get;set;}
		/// <summary>
		///配送導出導入通知郵箱
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("配送導出導入通知郵箱")]
		public  string Kadt033 {get;set;}
		/// <summary>
		///收貨差異導入通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("收貨差異導入通知手機號碼")]
		public  string Kadt034 {get;set;}
		/// <summary>
		///收貨差異導入通知郵箱
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("收貨差異導入通知郵箱")]
		public  string Kadt035 {get;set;}
		/// <summary>
		///門市傳真
		///</summary>
		[MaxStringLength(ValidateAt.Save,30)]
		[JsonProperty]
		[Column]
		[DisplayName("門市傳真")]
		public  string Kadt036 {get;set;}
		/// <summary>
		///門市Email
		///</summary>
		[MaxStringLength(ValidateAt.Save,50)]
		[JsonProperty]
		[Column]
		[DisplayName("門市Email")]
		public  string Kadt037 {get;set;}
		/// <summary>
		///區域部門
		///</summary>
		[MaxStringLength(ValidateAt.Save,6)]
		[JsonProperty]
		[Column]
		[DisplayName("區域部門")]
		public  string Kadt038 {get;set;}
		/// <summary>
		///門市郵編
		///</summary>
		[MaxStringLength(ValidateAt.Save,10)]
		[JsonProperty]
		[Column]
		[DisplayName("門市郵編")]
		public  string Kadt039 {get;set;}
		/// <summary>
		///備註
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("備註")]
		public  string Kadt040 {get;set;}
		/// <summary>
		///開店日期
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("開店日期")]
		public DateTime? Kadt041 {get;set;}
		/// <summary>
		///閉店日期
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("閉店日期")]
		public DateTime? Kadt042 {get;set;}
		/// <summary>
		///日營業起始時間
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("日營業起始時間")]
		public DateTime? Kadt043 {get;set;}
		/// <summary>
		///日營業截止時間
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("日營業截止時間")]
		public DateTime? Kadt044 {get;set;}
		/// <summary>
		///狀態
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("狀態")]
		public int? Kadt045 {get;set;}
		/// <summary>
		///訂單交貨方式
		///</summary>
		[MaxStringLength(ValidateAt.Save,6)]
		[JsonProperty]
		[Column]
		[DisplayName("訂單交貨方式")]
		public  string Kadt046 {get;set;}
		/// <summary>
		///味全代碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,20)]
		[JsonProperty]
		[Column]
		[DisplayName("味全代碼")]
		public  string Kadt047 {get;set;}
		/// <summary>
		///味全營業所廠商
		///</summary>
		[MaxStringLength(ValidateAt.Save,10)]
		[JsonProperty]
		[Column]
		[DisplayName("味全營業所廠商")]
		public  string Kadt048 {get;set;}
		/// <summary>
		///營業時間描述
		///</summary>
		[MaxStringLength(ValidateAt.Save,50)]
		[JsonProperty]
		[Column]
		[DisplayName("營業時間描述")]
		public  string Kadt049 {get;set;}
		/// <summary>
		///門市全碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,12)]
		[JsonProperty]
		[Column]
		[DisplayName("門市全碼")]
		public  string Kadt050 {get;set;}
		/// <summary>
		///門市退回核定結果導出通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("門市退回核定結果導出通知手機號碼")]
		public  string Kadt051 {get;set;}
		/// <summary>
		///門市退回核定結果導出通知手機號碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,200)]
		[JsonProperty]
		[Column]
		[DisplayName("門市退回核定結果導出通知手機號碼")]
		public  string Kadt052 {get;set;}
		/// <summary>
		///加盟門市虛擬賬號識別碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,8)]
		[JsonProperty]
		[Column]
		[DisplayName("加盟門市虛擬賬號識別碼")]
		public  string Kadt053 {get;set;}
		/// <summary>
		///採用線上金流支付
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("採用線上金流支付")]
		public  bool? Kadt054 {get;set;}
		/// <summary>
		///線上金流啟用日期
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("線上金流啟用日期")]
		public DateTime? Kadt055 {get;set;}
		/// <summary>
		///稅別
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("稅別")]
		public int? Kadt056 {get;set;}
		/// <summary>
		///虛擬門市
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("虛擬門市")]
		public  bool? Kadt057 {get;set;}
		/// <summary>
		///中央氣象局天氣行政區域
		///</summary>
		[MaxStringLength(ValidateAt.Save,20)]
		[JsonProperty]
		[Column]
		[DisplayName("中央氣象局天氣行政區域")]
		public  string Kadt058 {get;set;}
		/// <summary>
		///門市叫貨提醒
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("門市叫貨提醒")]
		public  bool? Kadt059 {get;set;}
		/// <summary>
		///BW門市可延遲收貨天數
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("BW門市可延遲收貨天數")]
		public int? Kadt060 {get;set;}
		/// <summary>
		///BW門市叫貨必須上傳付款圖檔
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("BW門市叫貨必須上傳付款圖檔")]
		public  bool? Kadt061 {get;set;}
		/// <summary>
		///門市管理費比率
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("門市管理費比率")]
		public decimal? Kadt062 {get;set;}
		/// <summary>
		///門市郵箱帳號
		///</summary>
		[MaxStringLength(ValidateAt.Save,20)]
		[JsonProperty]
		[Column]
		[DisplayName("門市郵箱帳號")]
		public  string Kadt063 {get;set;}
		/// <summary>
		///門市郵箱密碼
		///</summary>
		[MaxStringLength(ValidateAt.Save,20)]
		[JsonProperty]
		[Column]
		[DisplayName("門市郵箱密碼")]
		public  string Kadt064 {get;set;}
		/// <summary>
		///MFGUID（KAMF800）
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("MFGUID（KAMF800）")]
		public Guid? Kadt700 {get;set;}
		/// <summary>
		///企業別代號
		///</summary>
		[RequiredField(ValidateAt.Input)]
		[MaxStringLength(ValidateAt.Save,6)]
		[JsonProperty]
		[Column]
		[DisplayName("企業別代號")]
		public  string Kadt710 {get;set;}
		/// <summary>
		///GUID
		///</summary>
		[RequiredField(ValidateAt.Input)]
		[JsonProperty]
		[Column]
		[DisplayName("GUID")]
		public Guid? Kadt800 {get;set;}
		/// <summary>
		///原始企業別代碼
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("")]
		public Guid? Kadt880 {get;set;}
        /// <summary>
        /// The override keeps the base class's name, CreatorId, so code working through
        /// LanvivexCustActiveRecord can reach it, while Column("Kadt996") ties it to this table's
        /// creator column. Its only validation is a 20-character limit checked at ValidateAt.Save,
        /// and it has no RequiredField. For example, a null or a 21-character ID both pass input
        /// validation, but the 21-character ID is rejected when the record is saved and the null is
        /// not. Keep the limit in step with the column width if either changes.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 20)]
		[Column("Kadt996")]
        [DisplayName("建立人員")]
		[JsonProperty]
        public override  string CreatorId { get; set; }
		/// <summary>
		/// CreateAt is bound to column Kadt997 and carries no validation attribute at all. Both
		/// null and any DateTime pass every check declared here, and this class never assigns a
		/// value itself. Because it is an override of a base-class property, its type must stay
		/// DateTime? to match the base declaration. Changing it here alone would not compile, so
		/// the type and the Kadt997 column have to change together with the base class.
		/// </summary>
		[JsonProperty]
        [Column("Kadt997")]
        [DisplayName("建立日期")]
        public override  DateTime? CreateAt { get; set; }
        /// <summary>
        /// EditorId mirrors CreatorId. It is bound to column Kadt998 and limited to 20 characters,
        /// checked only at ValidateAt.Save, with no RequiredField, so null is accepted. The
        /// attributes are listed in a different order than on CreatorId, but attribute order has no
        /// effect in C#, and the two properties are validated the same way. Like the other
        /// overrides, it must keep the base class's string type.
        /// </summary>
        [DisplayName("上次修改人員")]
        [Column("Kadt998")]
		[JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        public override  string EditorId { get; set; }
        /// <summary>
        /// EditAt is bound to column Kadt999, has no validation attribute and accepts null. The
        /// OrderBy on the class uses Kadt710 and Kadt002, not these audit dates, so edits do not
        /// change the default row order. The decimal? property after it, Kadtb1damnt, uses a plain
        /// Column like the numbered fields and has no range check. A negative or zero amount
        /// therefore passes every validation declared in this class.
        /// </summary>
        [DisplayName("上次修改日期")]
        [Column("Kadt999")]
		[JsonProperty]
        public override  DateTime? EditAt { get; set; }

		/// <summary>
		///門市管理費月上限金額
		///</summary>
		[JsonProperty]
		[Column]
		[DisplayName("門市管理費月上限金額")]
		public decimal? Kadtb1damnt {get;set;}
    }
}
