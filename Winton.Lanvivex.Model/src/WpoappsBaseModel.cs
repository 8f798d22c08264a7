using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

#pragma warning disable // do not change this file

namespace Winton.Lanvivex.Model
{
  /// <summary>
  /// Apps001 is both the single key column and the sort column, so one Apps001 value identifies one
  /// row and listings come back ordered by it.
  /// </summary>
  [TableName("Wpoapps")]
  [KeyField("Apps001")]
  [OrderBy("Apps001")]
  public class WpoappsBaseModel : LanvivexCustActiveRecord
  {
    /// <summary>
    /// Apps001 is required only on insert. Its 24-character limit, like most string limits in this
    /// class, is checked only on update, so an insert does not enforce it.
    /// </summary>
    [DisplayName("支付寶合作者身份ID")]
    [Column]
    [RequiredField(ValidateAt.Insert)]
    [MaxStringLength(ValidateAt.Update, 24)]
    [JsonProperty]
    public string Apps001 { get; set; }

    /// <summary>
    /// The 8000-character limits here and on Apps003 and Apps010 leave room for long key text, such
    /// as the PKCS#8 private key this column's label names.
    /// </summary>
    [DisplayName("支付寶私鑰(pkcs8)")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 8000)]
    [JsonProperty]
    public string Apps002 { get; set; }

    [DisplayName("支付寶阿里工鑰")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 8000)]
    [JsonProperty]
    public string Apps003 { get; set; }

    [DisplayName("支付寶賣家賬號")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 100)]
    [JsonProperty]
    public string Apps004 { get; set; }

    [DisplayName("支付寶商品名稱")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 200)]
    [JsonProperty]
    public string Apps005 { get; set; }

    [DisplayName("支付寶商品描述")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 200)]
    [JsonProperty]
    public string Apps006 { get; set; }

    [DisplayName("支付寶通知BW網址")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 100)]
    [JsonProperty]
    public string Apps007 { get; set; }

    [DisplayName("微信應用ID")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 40)]
    [JsonProperty]
    public string Apps008 { get; set; }

    [DisplayName("微信商戶號")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 40)]
    [JsonProperty]
    public string Apps009 { get; set; }

    [DisplayName("微信商戶密鑰")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 8000)]
    [JsonProperty]
    public string Apps010 { get; set; }

    [DisplayName("微信商品名稱")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 200)]
    [JsonProperty]
    public string Apps011 { get; set; }

    [DisplayName("微信通知BW網址")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 100)]
    [JsonProperty]
    public string Apps012 { get; set; }

    [DisplayName("榮邦公司ID")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 30)]
    [JsonProperty]
    public string Apps020 { get; set; }

    [DisplayName("榮邦公司名稱")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 200)]
    [JsonProperty]
    public string Apps021 { get; set; }

    [DisplayName("榮邦密鑰")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 200)]
    [JsonProperty]
    public string Apps022 { get; set; }

    [DisplayName("榮邦Session")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 100)]
    [JsonProperty]
    public string Apps023 { get; set; }

    [DisplayName("榮邦URL地址")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 100)]
    [JsonProperty]
    public string Apps024 { get; set; }

    [DisplayName("榮邦通知BW網址")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 100)]
    [JsonProperty]
    public string Apps025 { get; set; }

    /// <summary>
    /// Apps026–Apps029 are nullable switches for the third provider's channels. Null stays distinct
    /// from false, so a switch never set can be told apart from one turned off.
    /// </summary>
    [DisplayName("榮邦開通微信")]
    [Column]
    [JsonProperty]
    public Boolean? Apps026 { get; set; }

    [DisplayName("榮邦開通支付寶")]
    [Column]
    [JsonProperty]
    public Boolean? Apps027 { get; set; }

    [DisplayName("榮邦開通網關支付")]
    [Column]
    [JsonProperty]
    public Boolean? Apps028 { get; set; }

    [DisplayName("榮邦開通快捷支付")]
    [Column]
    [JsonProperty]
    public Boolean? Apps029 { get; set; }

    /// <summary>
    /// From Apps030 through Apps039 the length limits are checked on both insert and update.
    /// Too-long UnionPay values are therefore rejected on insert as well, unlike the other string
    /// columns.
    /// </summary>
    [DisplayName("銀聯商戶代碼")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 30)]
    [JsonProperty]
    public string Apps030 { get; set; }

    [DisplayName("證實密碼")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 100)]
    [JsonProperty]
    public string Apps031 { get; set; }

    [DisplayName("銀聯支付寶商戶號")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 50)]
    [JsonProperty]
    public string Apps032 { get; set; }

    [DisplayName("銀聯微信商戶號")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 50)]
    [JsonProperty]
    public string Apps033 { get; set; }

    [DisplayName("銀聯微信公眾號OpenID")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 50)]
    [JsonProperty]
    public string Apps034 { get; set; }

    [DisplayName("銀聯終端號")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 50)]
    [JsonProperty]
    public string Apps035 { get; set; }

    [DisplayName("銀聯業務類型")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 40)]
    [JsonProperty]
    public string Apps036 { get; set; }

    [DisplayName("銀聯消息來源")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 30)]
    [JsonProperty]
    public string Apps037 { get; set; }

    [DisplayName("銀聯來源編號")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 10)]
    [JsonProperty]
    public string Apps038 { get; set; }

    [DisplayName("銀聯MD5鑰匙")]
    [Column]
    [MaxStringLength(ValidateAt.Insert | ValidateAt.Update, 100)]
    [JsonProperty]
    public string Apps039 { get; set; }

    /// <summary>
    /// Apps040–Apps042 are nullable on/off switches for the UnionPay channels, following the same
    /// null/false distinction as Apps026–Apps029.
    /// </summary>
    [DisplayName("銀聯開通支付寶支付")]
    [Column]
    [JsonProperty]
    public Boolean? Apps040 { get; set; }

    [DisplayName("銀聯開通微信支付")]
    [Column]
    [JsonProperty]
    public Boolean? Apps041 { get; set; }

    [DisplayName("銀聯開通網關支付")]
    [Column]
    [JsonProperty]
    public Boolean? Apps042 { get; set; }

    /// <summary>
    /// Apps710 holds a code of at most six characters, labeled as the enterprise code.
    /// </summary>
    [DisplayName("企業別代號")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 6)]
    [JsonProperty]
    public string Apps710 { get; set; }

    [DisplayName("GUID")]
    [Column]
    [JsonProperty]
    public Guid? Apps800 { get; set; }

    /// <summary>
    /// Apps880 is a second nullable Guid column, mapped and serialized like Apps800 but carrying an
    /// empty display name.
    /// </summary>
    [DisplayName("")]
    [Column]
    [JsonProperty]
    public Guid? Apps880 { get; set; }

    /// <summary>
    /// Apps996–Apps999 record creator, creation date, last modifier and last modification date.
    /// Nothing in this class fills them in.
    /// </summary>
    [DisplayName("建立人員")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 20)]
    [JsonProperty]
    public string Apps996 { get; set; }

    [DisplayName("建立日期")]
    [Column]
    [JsonProperty]
    public DateTime? Apps997 { get; set; }

    [DisplayName("上次修改人員")]
    [Column]
    [MaxStringLength(ValidateAt.Update, 20)]
    [JsonProperty]
    public string Apps998 { get; set; }

    [DisplayName("上次修改日期")]
    [Column]
    [JsonProperty]
    public DateTime? Apps999 { get; set; }
  }
}
