/*
 * Maps one row of the Wd2lpdt table to a settings object that the micro-ORM and Newtonsoft.Json
 * can both use. Each public property marked with [Column] stands for one column, and each one
 * marked with [JsonProperty] is serialized under its own property name because no name argument is
 * given. The class-level attributes make Lpdt710 the key and the sort column. Length limits name
 * Save as their validation point, and the single required-field rule names Insert. Behaviour such
 * as loading and saving comes from LanvivexCustActiveRecord, so this class only declares fields
 * and rules.
 */
namespace Winton.Lanvivex.Model
{
    using System;

    using Newtonsoft.Json;

    using Winton.Apos.Model;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// The table, key and ordering attributes all point at the same names as the properties below,
    /// so renaming Lpdt710 or the table means updating these strings too, or lookups and ordered
    /// queries will target a column that does not exist.
    /// </summary>
    [TableName("Wd2lpdt")]
    [KeyField("Lpdt710")]
    [OrderBy("Lpdt710")]
    public class Wd2lpdtBaseModel : LanvivexCustActiveRecord {
      /// <summary>
      /// Every column follows the same pattern: [Column] for persistence, [JsonProperty] for
      /// serialization, a DisplayName label, and for strings a MaxStringLength limit. Here the
      /// limit is 1, so only a single-character code fits and a longer value fails validation when
      /// saving.
      /// </summary>
      [JsonProperty]
      [Column]
[DisplayName("日期顯示格式")]
[MaxStringLength(ValidateAt.Save, 1)]
public string Lpdt001 { get; set; }

/// <summary>
/// Six characters at most, the same limit used by the other code-style fields such as Lpdt092,
/// Lpdt112 and Lpdt121.
/// </summary>
[DisplayName("本國幣別")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 6)]
public string Lpdt002 { get; set; } 

/// <summary>
/// Nullable decimal with no range attribute, so null and any decimal value, negative included, pass
/// the rules declared here. The label says the value is a percentage, so 5 would mean five percent,
/// not 0.05.
/// </summary>
[DisplayName("營業稅率(%)")]
[Column]
[JsonProperty]
public decimal? Lpdt003 { get; set; } 

/// <summary>
/// A nullable bool has three states: null means nothing stored, which differs from false, so code
/// reading it must decide how to treat null.
/// </summary>
[JsonProperty]
[Column]
[DisplayName("稅額計算方式")]
public bool? Lpdt004 { get; set; } 

[DisplayName("單位使用方式")]
[JsonProperty]
[Column]
public bool? Lpdt005 { get; set; } 

/// <summary>
/// Nullable int with no declared range, so any integer or null is accepted by the rules in this
/// class.
/// </summary>
[Column]
[JsonProperty]
[DisplayName("採用簽核方式")]
public int? Lpdt006 { get; set; } 

[DisplayName("調撥入庫方式")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 1)]
public string Lpdt007 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("成本計價方式")]
[MaxStringLength(ValidateAt.Save, 1)]
public string Lpdt010 { get; set; } 

[Column]
[MaxStringLength(ValidateAt.Save, 1)]
[JsonProperty]
[DisplayName("銷貨(含借出)出庫方式")]
public string Lpdt011 { get; set; } 

[Column]
[DisplayName("領用出庫方式")]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 1)]
public string Lpdt012 { get; set; } 

[DisplayName("進貨(含託工)入庫方式")]
[Column]
[MaxStringLength(ValidateAt.Save, 1)]
[JsonProperty]
public string Lpdt013 { get; set; } 

[DisplayName("銷退(含借出歸還)入庫方式")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 1)]
public string Lpdt014 { get; set; } 

[DisplayName("退料入庫方式")]
[Column]
[MaxStringLength(ValidateAt.Save, 1)]
[JsonProperty]
public string Lpdt015 { get; set; } 

/// <summary>
/// Twenty characters are allowed here and on Lpdt017, more than the single-character codes, so
/// these fields can hold a sequence of settings rather than one code.
/// </summary>
[DisplayName("銷售取價順序")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 20)]
public string Lpdt016 { get; set; } 

[Column]
[DisplayName("採購取價順序")]
[MaxStringLength(ValidateAt.Save, 20)]
[JsonProperty]
public string Lpdt017 { get; set; } 

/// <summary>
/// The four classification fields, Lpdt018 to Lpdt021, share a 10-character limit and are declared
/// in order one through four according to their labels.
/// </summary>
[Column]
[DisplayName("品號分類方式一")]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 10)]
public string Lpdt018 { get; set; } 

[MaxStringLength(ValidateAt.Save, 10)]
[JsonProperty]
[Column]
[DisplayName("品號分類方式二")]
public string Lpdt019 { get; set; } 

[Column]
[DisplayName("品號分類方式三")]
[MaxStringLength(ValidateAt.Save, 10)]
[JsonProperty]
public string Lpdt020 { get; set; } 

[MaxStringLength(ValidateAt.Save, 10)]
[JsonProperty]
[Column]
[DisplayName("品號分類方式四")]
public string Lpdt021 { get; set; } 

[Column]
[MaxStringLength(ValidateAt.Save, 1)]
[JsonProperty]
[DisplayName("庫存數量檢查方式")]
public string Lpdt022 { get; set; } 

[MaxStringLength(ValidateAt.Save, 1)]
[Column]
[DisplayName("庫存不足提示方式")]
[JsonProperty]
public string Lpdt023 { get; set; } 

[DisplayName("信用額度檢查")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 1)]
public string Lpdt024 { get; set; } 

[JsonProperty]
[DisplayName("更新低階碼")]
[Column]
public bool? Lpdt025 { get; set; } 

/// <summary>
/// Lpdt036 to Lpdt046 are labelled as rounding settings for quantities, ratios, prices, amounts,
/// tax and costs. They are plain nullable ints, so nothing here stops a negative value or null from
/// being stored.
/// </summary>
[DisplayName("數量取位(進銷存系統)MOCMRP")]
[JsonProperty]
[Column]
public int? Lpdt036 { get; set; } 

[DisplayName("比率取位(進銷存系統)MOCMRP")]
[JsonProperty]
[Column]
public int? Lpdt037 { get; set; } 

[Column]
[DisplayName("數量取位(財務系統)ACTAPARNOTTAX")]
[JsonProperty]
public int? Lpdt038 { get; set; } 

[Column]
[DisplayName("比率取位(財務系統)ACTAPARNOTTAX")]
[JsonProperty]
public int? Lpdt039 { get; set; } 

[DisplayName("數量取位(人資系統)")]
[JsonProperty]
[Column]
public int? Lpdt040 { get; set; } 

[Column]
[JsonProperty]
[DisplayName("比率取位(人資系統)")]
public int? Lpdt041 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("單價取位")]
public int? Lpdt042 { get; set; } 

[Column]
[DisplayName("金額取位")]
[JsonProperty]
public int? Lpdt043 { get; set; } 

[Column]
[JsonProperty]
[DisplayName("稅額取位")]
public int? Lpdt044 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("單位成本取位")]
public int? Lpdt045 { get; set; } 

[JsonProperty]
[DisplayName("成本金額取位")]
[Column]
public int? Lpdt046 { get; set; } 

/// <summary>
/// The four price fields Lpdt047 to Lpdt050 and the tax-inclusive ones Lpdt115 to Lpdt117 all allow
/// 10 characters.
/// </summary>
[Column]
[MaxStringLength(ValidateAt.Save, 10)]
[JsonProperty]
[DisplayName("售價一")]
public string Lpdt047 { get; set; } 

[MaxStringLength(ValidateAt.Save, 10)]
[JsonProperty]
[Column]
[DisplayName("售價二")]
public string Lpdt048 { get; set; } 

[JsonProperty]
[MaxStringLength(ValidateAt.Save, 10)]
[Column]
[DisplayName("售價三")]
public string Lpdt049 { get; set; } 

[MaxStringLength(ValidateAt.Save, 10)]
[JsonProperty]
[DisplayName("售價四")]
[Column]
public string Lpdt050 { get; set; } 

[Column]
[MaxStringLength(ValidateAt.Save, 1)]
[JsonProperty]
[DisplayName("品號編碼方式")]
public string Lpdt051 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("品號遞補")]
public bool? Lpdt052 { get; set; } 

[Column]
[MaxStringLength(ValidateAt.Save, 1)]
[JsonProperty]
[DisplayName("成本制度")]
public string Lpdt053 { get; set; } 

[DisplayName("指定寄銷來源")]
[Column]
[JsonProperty]
public bool? Lpdt054 { get; set; } 

[JsonProperty]
[DisplayName("儲位管理")]
[Column]
public bool? Lpdt055 { get; set; } 

/// <summary>
/// From here, each ledger area has a current year and period, a closed year and period, and a
/// freeze date. Years are strings and periods are ints, so comparing years as text only matches
/// numeric order when the values have equal length.
/// </summary>
[JsonProperty]
[DisplayName("會計起始月份")]
[Column]
public int? Lpdt056 { get; set; } 

[Column]
[DisplayName("會計期數")]
[JsonProperty]
public int? Lpdt057 { get; set; } 

/// <summary>
/// The year fields for accounting and inventory allow 50 characters, while the receivable, payable,
/// notes, fixed-asset and cash year fields further down allow only 4.
/// </summary>
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 50)]
[DisplayName("會計現行年度")]
public string Lpdt058 { get; set; } 

[DisplayName("會計現行期別")]
[JsonProperty]
[Column]
public int? Lpdt059 { get; set; } 

[JsonProperty]
[MaxStringLength(ValidateAt.Save, 50)]
[Column]
[DisplayName("會計關帳年度")]
public string Lpdt060 { get; set; } 

[DisplayName("會計關帳期別")]
[Column]
[JsonProperty]
public int? Lpdt061 { get; set; } 

/// <summary>
/// Nullable DateTime; null means no freeze date is set. No time zone or date-only rule is declared,
/// so any time part a caller sets is kept.
/// </summary>
[Column]
[JsonProperty]
[DisplayName("會計凍結日期")]
public DateTime? Lpdt062 { get; set; } 

[DisplayName("庫存現行年度")]
[Column]
[MaxStringLength(ValidateAt.Save, 50)]
[JsonProperty]
public string Lpdt063 { get; set; } 

[DisplayName("庫存現行期別")]
[Column]
[JsonProperty]
public int? Lpdt064 { get; set; } 

[JsonProperty]
[DisplayName("庫存關帳年度")]
[Column]
[MaxStringLength(ValidateAt.Save, 50)]
public string Lpdt065 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("庫存關帳期別")]
public int? Lpdt066 { get; set; } 

[DisplayName("庫存凍結日期")]
[Column]
[JsonProperty]
public DateTime? Lpdt067 { get; set; } 

[DisplayName("應收現行年度")]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 50)]
[Column]
public string Lpdt068 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("應收現行期別")]
public int? Lpdt069 { get; set; } 

/// <summary>
/// A 4-character limit fits a four-digit year such as 2024; a fifth character would fail validation
/// at save.
/// </summary>
[MaxStringLength(ValidateAt.Save, 4)]
[JsonProperty]
[Column]
[DisplayName("應收關帳年度")]
public string Lpdt070 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("應收關帳期別")]
public int? Lpdt071 { get; set; } 

[Column]
[DisplayName("應收凍結日期")]
[JsonProperty]
public DateTime? Lpdt072 { get; set; } 

[DisplayName("應付現行年度")]
[MaxStringLength(ValidateAt.Save, 4)]
[JsonProperty]
[Column]
public string Lpdt073 { get; set; } 

[Column]
[DisplayName("應付現行期別")]
[JsonProperty]
public int? Lpdt074 { get; set; } 

[DisplayName("應付關帳年度")]
[MaxStringLength(ValidateAt.Save, 4)]
[JsonProperty]
[Column]
public string Lpdt075 { get; set; } 

[Column]
[DisplayName("應付關帳期別")]
[JsonProperty]
public int? Lpdt076 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("應付凍結日期")]
public DateTime? Lpdt077 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("票據資金現行年度")]
[MaxStringLength(ValidateAt.Save, 4)]
public string Lpdt078 { get; set; } 

[DisplayName("票據資金現行期別")]
[Column]
[JsonProperty]
public int? Lpdt079 { get; set; } 

[Column]
[DisplayName("票據資金關帳年度")]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 4)]
public string Lpdt080 { get; set; } 

[JsonProperty]
[DisplayName("票據資金關帳期別")]
[Column]
public int? Lpdt081 { get; set; } 

[Column]
[JsonProperty]
[DisplayName("票據資金凍結日期")]
public DateTime? Lpdt082 { get; set; } 

[DisplayName("固資現行年度")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 4)]
public string Lpdt083 { get; set; } 

[DisplayName("固資現行期別")]
[JsonProperty]
[Column]
public int? Lpdt084 { get; set; } 

[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 4)]
[DisplayName("固資關帳年度")]
public string Lpdt085 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("固資關帳期別")]
public int? Lpdt086 { get; set; } 

[JsonProperty]
[DisplayName("固資凍結日期")]
[Column]
public DateTime? Lpdt087 { get; set; } 

/// <summary>
/// Lpdt088 to Lpdt091 are labelled as invoice settings: a count of lines and three rounding values,
/// all nullable ints without declared ranges.
/// </summary>
[Column]
[DisplayName("發票可開立筆數")]
[JsonProperty]
public int? Lpdt088 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("發票單價取位")]
public int? Lpdt089 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("發票金額取位")]
public int? Lpdt090 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("發票稅額取位")]
public int? Lpdt091 { get; set; } 

[MaxStringLength(ValidateAt.Save, 6)]
[JsonProperty]
[Column]
[DisplayName("國別")]
public string Lpdt092 { get; set; } 

[DisplayName("進銷商品對應分類")]
[JsonProperty]
[Column]
[MaxStringLength(ValidateAt.Save, 1)]
public string Lpdt093 { get; set; } 

[DisplayName("單據稅額計算方式")]
[Column]
[JsonProperty]
public int? Lpdt094 { get; set; } 

[Column]
[DisplayName("發票稅額計算方式")]
[JsonProperty]
public int? Lpdt095 { get; set; } 

[DisplayName("允許整張單據修改稅額")]
[JsonProperty]
[Column]
public bool? Lpdt096 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("允許整張發票修改稅額")]
public bool? Lpdt097 { get; set; } 

[Column]
[DisplayName("使用地區")]
[JsonProperty]
public int? Lpdt098 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("庫存更新結果為負數時")]
public bool? Lpdt099 { get; set; } 

/// <summary>
/// The three display-name fields Lpdt100 to Lpdt102 each allow 10 characters and follow the order
/// one to three given by their labels.
/// </summary>
[Column]
[DisplayName("多單位顯示順位一名稱")]
[MaxStringLength(ValidateAt.Save, 10)]
[JsonProperty]
public string Lpdt100 { get; set; } 

[DisplayName("多單位顯示順位二名稱")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 10)]
public string Lpdt101 { get; set; } 

[MaxStringLength(ValidateAt.Save, 10)]
[JsonProperty]
[Column]
[DisplayName("多單位顯示順位三名稱")]
public string Lpdt102 { get; set; } 

[DisplayName("庫存檢查方式(訂單)")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 1)]
public string Lpdt103 { get; set; } 

[DisplayName("重量取位")]
[Column]
[JsonProperty]
public int? Lpdt104 { get; set; } 

[DisplayName("材積取位")]
[Column]
[JsonProperty]
public int? Lpdt105 { get; set; } 

/// <summary>
/// The cash-system and inventory start fields pair a 4-character year string with a nullable int
/// period, the same split used by the ledger fields above.
/// </summary>
[JsonProperty]
[Column]
[DisplayName("現金系統啟用年度")]
[MaxStringLength(ValidateAt.Save, 4)]
public string Lpdt106 { get; set; } 

[JsonProperty]
[DisplayName("現金系統啟用期間")]
[Column]
public int? Lpdt107 { get; set; } 

[Column]
[MaxStringLength(ValidateAt.Save, 4)]
[JsonProperty]
[DisplayName("現金系統當前年度")]
public string Lpdt108 { get; set; } 

[DisplayName("現金系統當前期間")]
[JsonProperty]
[Column]
public int? Lpdt109 { get; set; } 

[DisplayName("庫存系統啟用年度")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 4)]
public string Lpdt110 { get; set; } 

[DisplayName("進銷存系統啟用期間")]
[Column]
[JsonProperty]
public int? Lpdt111 { get; set; } 

[DisplayName("預設廠別")]
[JsonProperty]
[Column]
[MaxStringLength(ValidateAt.Save, 6)]
public string Lpdt112 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("客戶代號")]
[MaxStringLength(ValidateAt.Save, 20)]
public string Lpdt113 { get; set; } 

[JsonProperty]
[MaxStringLength(ValidateAt.Save, 1)]
[Column]
[DisplayName("自製生產入庫方式")]
public string Lpdt114 { get; set; } 

[JsonProperty]
[Column]
[MaxStringLength(ValidateAt.Save, 10)]
[DisplayName("含稅售價一")]
public string Lpdt115 { get; set; } 

[MaxStringLength(ValidateAt.Save, 10)]
[JsonProperty]
[DisplayName("含稅售價二")]
[Column]
public string Lpdt116 { get; set; } 

[JsonProperty]
[MaxStringLength(ValidateAt.Save, 10)]
[Column]
[DisplayName("含稅售價三")]
public string Lpdt117 { get; set; } 

[JsonProperty]
[DisplayName("記錄上機日誌")]
[Column]
public bool? Lpdt118 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("作廢/不核准時提示輸入簽核原因")]
public bool? Lpdt119 { get; set; } 

[JsonProperty]
[Column]
[DisplayName("庫存數量更新連動調整盤點帳面數量")]
public bool? Lpdt120 { get; set; } 

/// <summary>
/// Lpdt121 and Lpdt122 are 6-character codes; their labels tie them to the stock-count adjustment
/// switch in Lpdt120.
/// </summary>
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 6)]
[Column]
[DisplayName("調整盤點帳面數量的事件通知單種類代碼")]
public string Lpdt121 { get; set; } 

[DisplayName("調整盤點帳面數量的原因代號")]
[Column]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 6)]
public string Lpdt122 { get; set; } 

/// <summary>
/// Nullable int selecting the recalculation base point; Lpdt124 holds the custom date that goes
/// with it.
/// </summary>
[DisplayName("帳面數量重算基準點")]
[Column]
[JsonProperty]
public int? Lpdt123 { get; set; } 

[Column]
[DisplayName("自訂重算日期")]
[JsonProperty]
public DateTime? Lpdt124 { get; set; } 

[JsonProperty]
[MaxStringLength(ValidateAt.Save, 10)]
[Column]
[DisplayName("盤盈虧單據")]
public string Lpdt125 { get; set; } 

[Column]
[DisplayName("MERP作帳年度")]
[JsonProperty]
[MaxStringLength(ValidateAt.Save, 4)]
public string Lpdt126 { get; set; } 

/// <summary>
/// Lpdt127 to Lpdt129 each allow 100 characters, and like every other string here they are
/// serialized by [JsonProperty], so any JSON output of this object includes their values.
/// </summary>
[JsonProperty]
[Column]
[DisplayName("MERP資料庫主機")]
[MaxStringLength(ValidateAt.Save, 100)]
public string Lpdt127 { get; set; } 

[DisplayName("MERP登入")]
[Column]
[MaxStringLength(ValidateAt.Save, 100)]
[JsonProperty]
public string Lpdt128 { get; set; } 

[JsonProperty]
[MaxStringLength(ValidateAt.Save, 100)]
[DisplayName("MERP密碼")]
[Column]
public string Lpdt129 { get; set; } 

[Column]
[DisplayName("溯源管理")]
[JsonProperty]
public bool? Lpdt130 { get; set; } 

[DisplayName("採用部門全碼")]
[Column]
[JsonProperty]
public bool? Lpdt250 { get; set; } 

[DisplayName("使用MERP總帳")]
[Column]
[JsonProperty]
public bool? Lpdt251 { get; set; } 

/// <summary>
/// Lpdt252 and Lpdt253 allow 30 characters each.
/// </summary>
[MaxStringLength(ValidateAt.Save, 30)]
[JsonProperty]
[Column]
[DisplayName("MERP共用資料庫")]
public string Lpdt252 { get; set; } 

[DisplayName("MERP用戶資料庫")]
[Column]
[MaxStringLength(ValidateAt.Save, 30)]
[JsonProperty]
public string Lpdt253 { get; set; } 

/// <summary>
/// The key column named by KeyField and OrderBy. It must be present when inserting and is limited
/// to 6 characters. Its required rule names only Insert, so the rules declared here do not demand
/// it on other saves.
/// </summary>
[MaxStringLength(ValidateAt.Save, 6)]
[RequiredField(ValidateAt.Insert)]
[Column]
[DisplayName("企業別代號")]
[JsonProperty]
public string Lpdt710 { get; set; } 

/// <summary>
/// Nullable Guid; no attribute here generates it, so it stays null unless a caller or the base
/// class sets it.
/// </summary>
[Column]
[DisplayName("GUID")]
[JsonProperty]
public Guid? Lpdt800 { get; set; } 

[Column]
[DisplayName("")]
[JsonProperty]
public Guid? Lpdt880 { get; set; } 

/// <summary>
/// Nullable flag; as with the other bool? fields, null is stored and serialized separately from
/// false.
/// </summary>
[JsonProperty]
[DisplayName("啟用倉庫成本")]
[Column]
public bool? Lpdt329 { get; set; }}}
