/*
 * Maps the WBWCSSD table, whose rows hold settings keyed by the company code Cssd710: branding,
 * mail server, order review, online payment and stock rules. GetTableSchema lists the columns for
 * the ORM without any index or primary key. The key the model uses comes from the KeyField
 * attribute, which also sets the sort order. The int columns Cssd020, Cssd024 and Cssd040 hold
 * codes whose labels WbwcssdModel supplies.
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
    [TableName("Wbwcssd"), KeyField("Cssd710"), OrderBy("Cssd710")]
    public class WbwcssdBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        /// <summary>
        /// Each call returns a fresh schema object that describes only columns, with no AddIndex or
        /// AddPrimaryKey calls.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            var t = DbTableSchema.New().SetTableName("WBWCSSD");

            // Text columns here use NVarChar, which stores Unicode, whereas the other tables use
            // VarChar; CSSD001's length of 20 matches the MaxStringLength on Cssd001, which is
            // checked only at the Update stage.
            t.AddColumn("CSSD001").SetTypeNVarChar(20);
            // Bit columns without a default, like this one, stay NULL when not written, which the
            // bool? property can hold as null rather than false.
            t.AddColumn("CSSD002").SetTypeBit();
            t.AddColumn("CSSD003").SetTypeNVarChar(10);
            t.AddColumn("CSSD004").SetTypeBit();
            t.AddColumn("CSSD005").SetTypeBit();
            t.AddColumn("CSSD006").SetTypeBit();
            t.AddColumn("CSSD007").SetTypeBit();
            t.AddColumn("CSSD008").SetTypeBit();
            // CSSD009 to CSSD013 hold the mail server address, port, account, password and SSL
            // flag, per their display names; the port is a plain int with no range check in this
            // model.
            t.AddColumn("CSSD009").SetTypeNVarChar(30);
            t.AddColumn("CSSD010").SetTypeInt();
            t.AddColumn("CSSD011").SetTypeNVarChar(30);
            t.AddColumn("CSSD012").SetTypeNVarChar(100);
            t.AddColumn("CSSD013").SetTypeBit();
            t.AddColumn("CSSD014").SetTypeBit();
            t.AddColumn("CSSD015").SetTypeBit();
            // SetDefault takes the SQL default as a string; '0' applies only when an insert leaves
            // CSSD016 out, and the Currency attribute on Cssd016 is checked at Update.
            t.AddColumn("CSSD016").SetTypeDecimal(7, 25).SetDefault("0");
            t.AddColumn("CSSD017").SetTypeBit().SetDefault("0");
            // CSSD018 defaults to 0; its display name gives it as a number of minutes after
            // ordering before an unpaid order is voided.
            t.AddColumn("CSSD018").SetTypeInt().SetDefault("0");
            // CSSD019 is the one ratio that defaults to 100 rather than 0.
            t.AddColumn("CSSD019").SetTypeDecimal(7, 25).SetDefault("100");
            // CSSD020 is a code, not a count: WbwcssdModel lists 0, 1 and 2 as its options.
            t.AddColumn("CSSD020").SetTypeInt();
            t.AddColumn("CSSD021").SetTypeBit().SetDefault("0");
            // CSSD022 has no default and no option list in this model, so any int is accepted.
            t.AddColumn("CSSD022").SetTypeInt();
            t.AddColumn("CSSD023").SetTypeBit().SetDefault("0");
            // CSSD024 codes are 1, 2 and 3 per AllCssd024Options, so with no default a new row
            // holds NULL, which matches none of them.
            t.AddColumn("CSSD024").SetTypeInt();
            t.AddColumn("CSSD025").SetTypeBit().SetDefault("0");
            // CSSD030 to CSSD032 are the order-review flags, and all three default to 0, so they
            // start as false for a row inserted without them.
            t.AddColumn("CSSD030").SetTypeBit().SetDefault("0");
            t.AddColumn("CSSD031").SetTypeBit().SetDefault("0");
            t.AddColumn("CSSD032").SetTypeBit().SetDefault("0");
            t.AddColumn("CSSD033").SetTypeNVarChar(20);
            t.AddColumn("CSSD034").SetTypeBit();
            // CSSD034 and CSSD035 both concern stock documents dated before a stocktake or freeze
            // date, per their display names; neither has a default.
            t.AddColumn("CSSD035").SetTypeDatetime();
            t.AddColumn("CSSD036").SetTypeBit();
            t.AddColumn("CSSD037").SetTypeBit();
            // CSSD038 is the only column whose length check runs at both Insert and Update.
            t.AddColumn("CSSD038").SetTypeNVarChar(30);
            t.AddColumn("CSSD039").SetTypeBit();
            // CSSD040 uses codes 0 and 1, unlike CSSD024's 1 to 3, even though both offer a reject
            // and a warning choice.
            t.AddColumn("CSSD040").SetTypeInt();
            // CSSD041 shares CSSD016's decimal(7, 25) declaration but has no default, so it stays
            // NULL until set.
            t.AddColumn("CSSD041").SetTypeDecimal(7, 25);
            t.AddColumn("CSSD042").SetTypeBit();
            t.AddColumn("CSSD500").SetTypeBit();
            t.AddColumn("CSSD501").SetTypeBit();
            // CSSD710 is the model's key and sort column and the only text column declared NOT
            // NULL; its property is required at both Insert and Update.
            t.AddColumn("CSSD710").SetTypeNVarChar(8).SetNotNull();
            // CSSD800 is NOT NULL with no default, unlike PICT800 in WBIPICT, so the caller must
            // set Cssd800 before inserting, as its insert-time required check also demands.
            t.AddColumn("CSSD800").SetTypeUniqueidentifier().SetNotNull();
            // The last four columns record who created and last changed the row and when; nothing
            // in this model fills them.
            t.AddColumn("CSSD996").SetTypeNVarChar(20);
            t.AddColumn("CSSD997").SetTypeDatetime();
            t.AddColumn("CSSD998").SetTypeNVarChar(20);
            t.AddColumn("CSSD999").SetTypeDatetime();

            return t;
        }
    
        /// <summary>企業名稱</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 20), DisplayName("企業名稱")]
        public string Cssd001 { get; set; }
    
        /// <summary>使用Logo圖片</summary>
        [JsonProperty, Column, DisplayName("使用Logo圖片")]
        public bool? Cssd002 { get; set; }
    
        /// <summary>門市登入標題</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 10), DisplayName("門市登入標題")]
        public string Cssd003 { get; set; }
    
        /// <summary>啟用Session逾時</summary>
        [JsonProperty, Column, DisplayName("啟用Session逾時")]
        public bool? Cssd004 { get; set; }
    
        /// <summary>隱藏版本資訊</summary>
        [JsonProperty, Column, DisplayName("隱藏版本資訊")]
        public bool? Cssd005 { get; set; }
    
        /// <summary>隱藏小票</summary>
        [JsonProperty, Column, DisplayName("隱藏小票")]
        public bool? Cssd006 { get; set; }
    
        /// <summary>顯示商品描述</summary>
        [JsonProperty, Column, DisplayName("顯示商品描述")]
        public bool? Cssd007 { get; set; }
    
        /// <summary>顯示代辦事項</summary>
        [JsonProperty, Column, DisplayName("顯示代辦事項")]
        public bool? Cssd008 { get; set; }
    
        /// <summary>Server</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 30), DisplayName("Server")]
        public string Cssd009 { get; set; }
    
        /// <summary>Port</summary>
        [JsonProperty, Column, DisplayName("Port")]
        public int? Cssd010 { get; set; }
    
        /// <summary>郵件帳號</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 30), DisplayName("郵件帳號")]
        public string Cssd011 { get; set; }
    
        /// <summary>密碼</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 100), DisplayName("密碼")]
        public string Cssd012 { get; set; }
    
        /// <summary>啟用SSL</summary>
        [JsonProperty, Column, DisplayName("啟用SSL")]
        public bool? Cssd013 { get; set; }
    
        /// <summary>門市叫貨提交時，發郵件到門市Email中</summary>
        [JsonProperty, Column, DisplayName("門市叫貨提交時，發郵件到門市Email中")]
        public bool? Cssd014 { get; set; }
    
        /// <summary>門市查詢</summary>
        [JsonProperty, Column, DisplayName("門市查詢")]
        public bool? Cssd015 { get; set; }
    
        /// <summary>線上金流手續費比率</summary>
        [JsonProperty, Column, Currency(ValidateAt.Update), DisplayName("線上金流手續費比率")]
        public decimal? Cssd016 { get; set; }
    
        /// <summary>門市承擔線上金流手續費</summary>
        [JsonProperty, Column, DisplayName("門市承擔線上金流手續費")]
        public bool? Cssd017 { get; set; }
    
        /// <summary>叫貨後幾分鐘內不付款則作廢</summary>
        [JsonProperty, Column, DisplayName("叫貨後幾分鐘內不付款則作廢")]
        public int? Cssd018 { get; set; }
    
        /// <summary>庫存可供門市訂貨比率</summary>
        [JsonProperty, Column, Currency(ValidateAt.Update), DisplayName("庫存可供門市訂貨比率")]
        public decimal? Cssd019 { get; set; }
    
        /// <summary>門市叫貨可訂貨量顯示方式</summary>
        [JsonProperty, Column, DisplayName("門市叫貨可訂貨量顯示方式")]
        public int? Cssd020 { get; set; }
    
        /// <summary>無貨時顯示到貨提醒</summary>
        [JsonProperty, Column, DisplayName("無貨時顯示到貨提醒")]
        public bool? Cssd021 { get; set; }
    
        /// <summary>廣播消息播放速率</summary>
        [JsonProperty, Column, DisplayName("廣播消息播放速率")]
        public int? Cssd022 { get; set; }
    
        /// <summary>門市收貨必須上傳附檔</summary>
        [JsonProperty, Column, DisplayName("門市收貨必須上傳附檔")]
        public bool? Cssd023 { get; set; }
    
        /// <summary>門市叫貨超過可訂貨量提示方式</summary>
        [JsonProperty, Column, DisplayName("門市叫貨超過可訂貨量提示方式")]
        public int? Cssd024 { get; set; }
    
        /// <summary>門市廠商直送進貨時必須上傳附檔</summary>
        [JsonProperty, Column, DisplayName("門市廠商直送進貨時必須上傳附檔")]
        public bool? Cssd025 { get; set; }
    
        /// <summary>總部需要審核直營店的叫貨單</summary>
        [JsonProperty, Column, DisplayName("總部需要審核直營店的叫貨單")]
        public bool? Cssd030 { get; set; }
    
        /// <summary>總部需要審核加盟店的叫貨單</summary>
        [JsonProperty, Column, DisplayName("總部需要審核加盟店的叫貨單")]
        public bool? Cssd031 { get; set; }
    
        /// <summary>不需要審核已線上付款的叫貨單</summary>
        [JsonProperty, Column, DisplayName("不需要審核已線上付款的叫貨單")]
        public bool? Cssd032 { get; set; }
    
        /// <summary>品牌名稱</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 20), DisplayName("品牌名稱")]
        public string Cssd033 { get; set; }
    
        /// <summary>BW可提交盤點日期前的庫存異動單據</summary>
        [JsonProperty, Column, DisplayName("BW可提交盤點日期前的庫存異動單據")]
        public bool? Cssd034 { get; set; }
    
        /// <summary>庫存凍結日期</summary>
        [JsonProperty, Column, DisplayName("庫存凍結日期")]
        public DateTime? Cssd035 { get; set; }
    
        /// <summary>線上餘額可扣抵</summary>
        [JsonProperty, Column, DisplayName("線上餘額可扣抵")]
        public bool? Cssd036 { get; set; }
    
        /// <summary>叫貨時必須將欠總部的餘額一起線上支付</summary>
        [JsonProperty, Column, DisplayName("叫貨時必須將欠總部的餘額一起線上支付")]
        public bool? Cssd037 { get; set; }
    
        /// <summary>線上支付訂購商品統一名稱</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 30), DisplayName("線上支付訂購商品統一名稱")]
        public string Cssd038 { get; set; }
    
        /// <summary>線上抵扣金額不足時門市不能提交叫貨單</summary>
        [JsonProperty, Column, DisplayName("線上抵扣金額不足時門市不能提交叫貨單")]
        public bool? Cssd039 { get; set; }
    
        /// <summary>叫貨超過上下限數量時提示方式</summary>
        [JsonProperty, Column, DisplayName("叫貨超過上下限數量時提示方式")]
        public int? Cssd040 { get; set; }
    
        /// <summary>叫貨量比對預測量的上下浮動數量</summary>
        [JsonProperty, Column, Currency(ValidateAt.Update), DisplayName("叫貨量比對預測量的上下浮動數量")]
        public decimal? Cssd041 { get; set; }
    
        /// <summary>叫貨時運費依叫貨底稿計算</summary>
        [JsonProperty, Column, DisplayName("叫貨時運費依叫貨底稿計算")]
        public bool? Cssd042 { get; set; }
    
        /// <summary>NBW標記</summary>
        [JsonProperty, Column, DisplayName("NBW標記")]
        public bool? Cssd500 { get; set; }
    
        /// <summary>企業別代號</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 6), RequiredField(ValidateAt.Insert | ValidateAt.Update), DisplayName("企業別代號")]
        public string Cssd710 { get; set; }
    
        /// <summary>GUID</summary>
        [JsonProperty, Column, RequiredField(ValidateAt.Insert), DisplayName("GUID")]
        public Guid? Cssd800 { get; set; }
    
        /// <summary>建立人員</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 20), DisplayName("建立人員")]
        public string Cssd996 { get; set; }
    
        /// <summary>建立日期</summary>
        [JsonProperty, Column, DisplayName("建立日期")]
        public DateTime? Cssd997 { get; set; }
    
        /// <summary>修改人員</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 20), DisplayName("修改人員")]
        public string Cssd998 { get; set; }
    
        /// <summary>修改日期</summary>
        [JsonProperty, Column, DisplayName("修改日期")]
        public DateTime? Cssd999 { get; set; }
    }
}
