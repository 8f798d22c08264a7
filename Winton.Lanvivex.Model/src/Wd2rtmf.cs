/*
 * Maps one row of the Wd2rtmf table to a plain data object whose display labels describe a
 * purchase-return document header: vendor, currency, amounts, invoice and voucher links, and
 * sign-off trail. All behaviour comes from attributes. Micro-ORM attributes name the table, key
 * and ordering, Newtonsoft.Json attributes mark properties for serialization, and validation
 * attributes set required fields and string lengths. No method here computes, fills or
 * cross-checks a value, so any link between fields, such as currency amounts and exchange rates,
 * is kept by code elsewhere. Every value-type property is nullable, so an unset column stays null
 * rather than taking a default.
 */
namespace Winton.Lanvivex.Model
{
using System;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;

    /// <summary>
    /// The key and the ordering both list Rtmf710, Rtmf001 and Rtmf002 in that order, so rows sort
    /// by enterprise, then document type, then number. These three are also the only properties
    /// marked RequiredField, so a row missing any part of its key fails validation.
    /// </summary>
    [OrderBy("Rtmf710,Rtmf001,Rtmf002")]
    [TableName("Wd2rtmf")]
    [KeyField("Rtmf710,Rtmf001,Rtmf002")]
    public class Wd2rtmfBaseModel:LanvivexCustActiveRecord
    {
        #region Primitive Properties
    
        /// <summary>
        /// An exchange-rate column apart from Rtmfa01exra, which carries the same label; nothing in
        /// this class keeps the two in step.
        /// </summary>
        [DisplayName("匯率")]
        [JsonProperty]
        [Column]
        public decimal? A01exra { get; set; }
        
    
        /// <summary>
        /// A nullable flag column; null, false and true are three distinct stored states.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("已產生後續單據")]
        public bool? Ismommy { get; set; }
        
    
        /// <summary>
        /// Second key column, the return document type, required at every validation stage and
        /// limited to 10 characters on the server.
        /// </summary>
        [JsonProperty]
        [DisplayName("退貨單據")]
        [Column]
        [RequiredField(ValidateAt.All)]
        [MaxStringLength(ValidateAt.Server, 10)]
        public string Rtmf001 { get; set; }
        
    
        /// <summary>
        /// Third key column, the return number, up to 20 characters; together with Rtmf001 and
        /// Rtmf710 it identifies one row.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("退貨單號")]
        [RequiredField(ValidateAt.All)]
        [MaxStringLength(ValidateAt.Server, 20)]
        public string Rtmf002 { get; set; }
        
    
        /// <summary>
        /// Return date; DateTime? lets a draft row carry no date.
        /// </summary>
        [JsonProperty]
        [DisplayName("退貨日期")]
        [Column]
        public DateTime? Rtmf003 { get; set; }
        
    
        /// <summary>
        /// A single-character category code; the allowed codes are not defined in this class.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("退貨類別")]
        [MaxStringLength(ValidateAt.Server, 1)]
        public string Rtmf004 { get; set; }
        
    
        /// <summary>
        /// Vendor code, up to 10 characters, the same limit as the payee in Rtmf029.
        /// </summary>
        [JsonProperty]
        [DisplayName("供應商代號")]
        [Column]
        [MaxStringLength(ValidateAt.Server, 10)]
        public string Rtmf005 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("退料人員")]
        [MaxStringLength(ValidateAt.Server, 12)]
        public string Rtmf006 { get; set; }
        
    
        [JsonProperty]
        [DisplayName("廠別")]
        [Column]
        [MaxStringLength(ValidateAt.Server, 6)]
        public string Rtmf007 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("幣別")]
        [MaxStringLength(ValidateAt.Server, 6)]
        public string Rtmf008 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("價格條件")]
        [MaxStringLength(ValidateAt.Server, 10)]
        public string Rtmf009 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("付款方式")]
        [MaxStringLength(ValidateAt.Server, 10)]
        public string Rtmf010 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("發票類別")]
        [MaxStringLength(ValidateAt.Server, 1)]
        public string Rtmf011 { get; set; }
        
    
        [JsonProperty]
        [DisplayName("課稅別")]
        [Column]
        [MaxStringLength(ValidateAt.Server, 1)]
        public string Rtmf012 { get; set; }
        
    
        /// <summary>
        /// Vendor full name, the widest name field at 60 characters.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("廠商全名")]
        [MaxStringLength(ValidateAt.Server, 60)]
        public string Rtmf013 { get; set; }
        
    
        /// <summary>
        /// Unified business number, limited to 8 characters.
        /// </summary>
        [JsonProperty]
        [DisplayName("統一編號")]
        [Column]
        [MaxStringLength(ValidateAt.Server, 8)]
        public string Rtmf014 { get; set; }
        
    
        /// <summary>
        /// Original-currency return amount; Rtmf016 holds its tax, while Rtmf017 and Rtmf018 are
        /// the local-currency pair.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("原幣退貨金額")]
        public decimal? Rtmf015 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("原幣退貨稅額")]
        public decimal? Rtmf016 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("本幣退貨金額")]
        public decimal? Rtmf017 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("本幣退貨稅額")]
        public decimal? Rtmf018 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("備註")]
        [MaxStringLength(ValidateAt.Server, 200)]
        public string Rtmf019 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("產生分錄否")]
        public bool? Rtmf020 { get; set; }
        
    
        /// <summary>
        /// Total returned quantity is decimal, but the package total in Rtmf022 is an int, so
        /// fractional quantities exist only here.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("退貨數量合計")]
        public decimal? Rtmf021 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("退貨包裝數量合計")]
        public int? Rtmf022 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("退貨地址")]
        [MaxStringLength(ValidateAt.Server, 120)]
        public string Rtmf023 { get; set; }
        
    
        /// <summary>
        /// VAT rate, stored as a bare decimal with no scale fixed in this class.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("營業稅率")]
        public decimal? Rtmf024 { get; set; }
        
    
        /// <summary>
        /// Invoiced amount so far; Rtmfa1vtaxp holds the matching invoiced tax and Rtmf026 the
        /// count of valid invoices.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("已開發票金額")]
        public decimal? Rtmf025 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("有效發票張數")]
        public int? Rtmf026 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("已轉進貨折讓單")]
        public bool? Rtmf027 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("已結帳金額")]
        public decimal? Rtmf028 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("付款對象")]
        [MaxStringLength(ValidateAt.Server, 10)]
        public string Rtmf029 { get; set; }
        
    
        /// <summary>
        /// Rtmf03 is its own column, separate from Rtmf030 and Rtmf038, and allows 30 characters.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("POS單號")]
        [MaxStringLength(ValidateAt.Server, 30)]
        public string Rtmf03 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("部門代號")]
        [MaxStringLength(ValidateAt.Server, 6)]
        public string Rtmf030 { get; set; }
        
    
        /// <summary>
        /// Voucher-generated flag, paired with the voucher GUID in Rtmf032.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("傳票產生註記")]
        public bool? Rtmf031 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("傳票GUID")]
        public Guid? Rtmf032 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("工程代號")]
        [MaxStringLength(ValidateAt.Server, 10)]
        public string Rtmf033 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("廠商單號")]
        [MaxStringLength(ValidateAt.Server, 30)]
        public string Rtmf034 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("退貨補貨")]
        public bool? Rtmf035 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("已發放到中央工廠")]
        public bool? Rtmf036 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("現金退貨")]
        public bool? Rtmf037 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("POS單號")]
        [MaxStringLength(ValidateAt.Server, 30)]
        public string Rtmf038 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("工廠銷退GUID")]
        public Guid? Rtmf039 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("立帳日期")]
        public DateTime? Rtmf040 { get; set; }
        
    
        /// <summary>
        /// Link to a purchase/return summary document, held both as a GUID and as the type and
        /// number in Rtmf042 and Rtmf043.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("進/退貨彙總單GUID")]
        public Guid? Rtmf041 { get; set; }
        
    
        /// <summary>
        /// Summary document type, 10 characters, the same width as Rtmf001.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("進/退貨彙總單據")]
        [MaxStringLength(ValidateAt.Server, 10)]
        public string Rtmf042 { get; set; }
        
    
        /// <summary>
        /// Summary document number, 20 characters, the same width as Rtmf002.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("進/退貨彙總單號")]
        [MaxStringLength(ValidateAt.Server, 20)]
        public string Rtmf043 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("拋轉到子公司代號")]
        [MaxStringLength(ValidateAt.Server, 10)]
        public string Rtmf300 { get; set; }
        
    
        /// <summary>
        /// Transfer status is a bare int; its codes are not defined in this class, and neither are
        /// those of Rtmf410, Rtmf900 and Rtmf988.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("拋轉狀態")]
        public int? Rtmf400 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("截單狀態")]
        public int? Rtmf410 { get; set; }
        
    
        /// <summary>
        /// First key and ordering column, the enterprise code, required and limited to 6 characters
        /// like the plant and currency codes.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.All)]
        [MaxStringLength(ValidateAt.Server, 6)]
        public string Rtmf710 { get; set; }
        
    
        /// <summary>
        /// A nullable GUID column that is not part of the key, so rows are found by Rtmf710,
        /// Rtmf001 and Rtmf002 rather than by this value.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("GUID")]
        public Guid? Rtmf800 { get; set; }
        
    
        /// <summary>
        /// Document version number, held as a nullable int.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("單據版號")]
        public int? Rtmf801 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("")]
        public Guid? Rtmf880 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("單據狀態")]
        public int? Rtmf900 { get; set; }
        
    
        /// <summary>
        /// The sign-off trail runs from here to Rtmf994 as person/date pairs: submitter, approver,
        /// void/close, withdrawal. Each person field allows 20 characters.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("送簽人員")]
        [MaxStringLength(ValidateAt.Server, 20)]
        public string Rtmf986 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("送簽日期")]
        public DateTime? Rtmf987 { get; set; }
        
    
        /// <summary>
        /// Closing status, an int like the other status columns.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("結案狀態")]
        public int? Rtmf988 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("簽核人員")]
        [MaxStringLength(ValidateAt.Server, 20)]
        public string Rtmf989 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("簽核日期")]
        public DateTime? Rtmf990 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("作廢/結案人員")]
        [MaxStringLength(ValidateAt.Server, 20)]
        public string Rtmf991 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("作廢/結案日期")]
        public DateTime? Rtmf992 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("撤簽人員")]
        [MaxStringLength(ValidateAt.Server, 20)]
        public string Rtmf993 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("撤簽日期")]
        public DateTime? Rtmf994 { get; set; }
        
    
        /// <summary>
        /// Creator and last modifier follow the same person/date pattern through Rtmf999.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Server, 20)]
        public string Rtmf996 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("建立日期")]
        public DateTime? Rtmf997 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Server, 20)]
        public string Rtmf998 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("上次修改日期")]
        public DateTime? Rtmf999 { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("匯率")]
        public decimal? Rtmfa01exra { get; set; }
        
    
        /// <summary>
        /// Transaction exchange rate, a column apart from the Rtmfa01exra rate above.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("交易匯率")]
        public decimal? Rtmfa02exra { get; set; }
        
    
        [JsonProperty]
        [Column]
        [DisplayName("已開發票稅額")]
        public decimal? Rtmfa1vtaxp { get; set; }
        
    
        /// <summary>
        /// Carries the same label as Ismommy but maps to a separate column.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("已產生後續單據")]
        public bool? Rtmfismommy { get; set; }
        
        #endregion // Primitive Properties

    }

    /// <summary>
    /// Adds no members, so it keeps every column, key and validation attribute of Wd2rtmfBaseModel.
    /// </summary>
    public class Wd2rtmfModel:Wd2rtmfBaseModel
    {
    }
}
