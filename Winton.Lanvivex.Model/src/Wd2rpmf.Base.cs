/*
 * Maps one purchase-receipt header row of the Wd2rpmf table to a model whose properties the
 * MicroOrm attributes bind column by column and Newtonsoft.Json serializes property by property.
 * Rows are identified and sorted by the composite key Rpmf710, Rpmf001, Rpmf002, in that order,
 * and those three are the only fields required on both create and update. Every other column is
 * nullable, so an absent value stays null rather than becoming zero, false or an empty Guid.
 * Length limits are declared for ValidateAt.Update only, so they are not applied when a record is
 * validated for creation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Winton.Core.MicroOrm;
using Winton.Core.Base;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 進貨單單頭_Base
    /// </summary>
    [TableName("Wd2rpmf")]
    [KeyField("Rpmf710,Rpmf001,Rpmf002")]
    [OrderBy("Rpmf710,Rpmf001,Rpmf002")]
    public class Wd2rpmfBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 匯率
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("匯率")]
        public decimal? A01exra { get; set; }

        /// <summary>
        /// 佣金比率
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("佣金比率")]
        public decimal? A01irat { get; set; }

        /// <summary>
        /// 沖預付金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("沖預付金額")]
        public decimal? A1famnt { get; set; }

        /// <summary>
        /// 沖預付稅額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("沖預付稅額")]
        public decimal? A1ftaxp { get; set; }

        /// <summary>
        /// 已產生後續單據
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("已產生後續單據")]
        public bool? Ismommy { get; set; }

        /// <summary>
        /// 進貨單據
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("進貨單據")]
        [RequiredField(ValidateAt.Create | ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf001 { get; set; }

        /// <summary>
        /// 進貨單號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("進貨單號")]
        [RequiredField(ValidateAt.Create | ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Update, 20)]
        public string Rpmf002 { get; set; }

        /// <summary>
        /// 進貨日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("進貨日期")]
        public DateTime? Rpmf003 { get; set; }

        /// <summary>
        /// 廠別
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("廠別")]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Rpmf004 { get; set; }

        /// <summary>
        /// 供應廠商
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("供應廠商")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf005 { get; set; }

        /// <summary>
        /// 廠商單號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("廠商單號")]
        [MaxStringLength(ValidateAt.Update, 20)]
        public string Rpmf006 { get; set; }

        /// <summary>
        /// 幣別
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("幣別")]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Rpmf007 { get; set; }

        /// <summary>
        /// 價格條件
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("價格條件")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf008 { get; set; }

        /// <summary>
        /// 付款方式
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("付款方式")]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Rpmf009 { get; set; }

        /// <summary>
        /// 發票類別
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("發票類別")]
        [MaxStringLength(ValidateAt.Update, 1)]
        public string Rpmf010 { get; set; }

        /// <summary>
        /// 課稅別
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("課稅別")]
        [MaxStringLength(ValidateAt.Update, 1)]
        public string Rpmf011 { get; set; }

        /// <summary>
        /// 來源類別
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("來源類別")]
        [MaxStringLength(ValidateAt.Update, 1)]
        public string Rpmf012 { get; set; }

        /// <summary>
        /// 備註
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("備註")]
        [MaxStringLength(ValidateAt.Update, 100)]
        public string Rpmf013 { get; set; }

        /// <summary>
        /// 進貨金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("進貨金額")]
        public decimal? Rpmf014 { get; set; }

        /// <summary>
        /// 扣款金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("扣款金額")]
        public decimal? Rpmf015 { get; set; }

        /// <summary>
        /// 原幣稅額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("原幣稅額")]
        public decimal? Rpmf016 { get; set; }

        /// <summary>
        /// 進貨費用
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("進貨費用")]
        public decimal? Rpmf017 { get; set; }

        /// <summary>
        /// 廠商全名
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("廠商全名")]
        [MaxStringLength(ValidateAt.Update, 60)]
        public string Rpmf018 { get; set; }

        /// <summary>
        /// 統一編號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("統一編號")]
        [MaxStringLength(ValidateAt.Update, 8)]
        public string Rpmf019 { get; set; }

        /// <summary>
        /// 件數
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("件數")]
        public int? Rpmf020 { get; set; }

        /// <summary>
        /// 數量合計
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("數量合計")]
        public decimal? Rpmf021 { get; set; }

        /// <summary>
        /// 原幣未稅金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("原幣未稅金額")]
        public decimal? Rpmf022 { get; set; }

        /// <summary>
        /// 營業稅率
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("營業稅率")]
        public decimal? Rpmf023 { get; set; }

        /// <summary>
        /// 本幣未稅金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("本幣未稅金額")]
        public decimal? Rpmf024 { get; set; }

        /// <summary>
        /// 本幣稅額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("本幣稅額")]
        public decimal? Rpmf025 { get; set; }

        /// <summary>
        /// 付款條件代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("付款條件代號")]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Rpmf026 { get; set; }

        /// <summary>
        /// 預付通知單據
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("預付通知單據")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf027 { get; set; }

        /// <summary>
        /// 預付通知單號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("預付通知單號")]
        [MaxStringLength(ValidateAt.Update, 20)]
        public string Rpmf028 { get; set; }

        /// <summary>
        /// 包裝數量合計
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("包裝數量合計")]
        public int? Rpmf029 { get; set; }

        /// <summary>
        /// 收貨人員
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("收貨人員")]
        [MaxStringLength(ValidateAt.Update, 12)]
        public string Rpmf030 { get; set; }

        /// <summary>
        /// 已開發票金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("已開發票金額")]
        public decimal? Rpmf031 { get; set; }

        /// <summary>
        /// 有效發票張數
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("有效發票張數")]
        public int? Rpmf032 { get; set; }

        /// <summary>
        /// 已折讓金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("已折讓金額")]
        public decimal? Rpmf033 { get; set; }

        /// <summary>
        /// 整張開發票
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("整張開發票")]
        public bool? Rpmf034 { get; set; }

        /// <summary>
        /// 已結帳金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("已結帳金額")]
        public decimal? Rpmf035 { get; set; }

        /// <summary>
        /// 折扣代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("折扣代號")]
        public Guid? Rpmf036 { get; set; }

        /// <summary>
        /// 分期採購單據
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("分期採購單據")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf037 { get; set; }

        /// <summary>
        /// 分期採購單號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("分期採購單號")]
        [MaxStringLength(ValidateAt.Update, 20)]
        public string Rpmf038 { get; set; }

        /// <summary>
        /// 預付採購單據
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("預付採購單據")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf039 { get; set; }

        /// <summary>
        /// 預付採購單號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("預付採購單號")]
        [MaxStringLength(ValidateAt.Update, 20)]
        public string Rpmf040 { get; set; }

        /// <summary>
        /// 指定預付
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("指定預付")]
        public bool? Rpmf041 { get; set; }

        /// <summary>
        /// 使用分期付款
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("使用分期付款")]
        public bool? Rpmf042 { get; set; }

        /// <summary>
        /// 付款對象
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("付款對象")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf043 { get; set; }

        /// <summary>
        /// 專櫃代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("專櫃代號")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf044 { get; set; }

        /// <summary>
        /// 理貨方式
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("理貨方式")]
        public int? Rpmf045 { get; set; }

        /// <summary>
        /// 部門代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("部門代號")]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Rpmf046 { get; set; }

        /// <summary>
        /// 傳票產生註記
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("傳票產生註記")]
        public bool? Rpmf047 { get; set; }

        /// <summary>
        /// 傳票GUID
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("傳票GUID")]
        public Guid? Rpmf048 { get; set; }

        /// <summary>
        /// 付款類別
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("付款類別")]
        public int? Rpmf049 { get; set; }

        /// <summary>
        /// RPMF050
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("RPMF050")]
        public int? Rpmf050 { get; set; }

        /// <summary>
        /// RPMF051
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("RPMF051")]
        public Guid? Rpmf051 { get; set; }

        /// <summary>
        /// 現金進貨
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("現金進貨")]
        public bool? Rpmf052 { get; set; }

        /// <summary>
        /// POS單號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("POS單號")]
        [MaxStringLength(ValidateAt.Update, 30)]
        public string Rpmf053 { get; set; }

        /// <summary>
        /// 立帳日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("立帳日期")]
        public DateTime? Rpmf054 { get; set; }

        /// <summary>
        /// 進/退貨彙總單GUID
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("進/退貨彙總單GUID")]
        public Guid? Rpmf055 { get; set; }

        /// <summary>
        /// 進/退貨彙總單據
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("進/退貨彙總單據")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf056 { get; set; }

        /// <summary>
        /// 進/退貨彙總單號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("進/退貨彙總單號")]
        [MaxStringLength(ValidateAt.Update, 20)]
        public string Rpmf057 { get; set; }

        /// <summary>
        /// PDAGUID
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("PDAGUID")]
        public Guid? Rpmf058 { get; set; }

        /// <summary>
        /// 拋轉到銷貨單GUID
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("拋轉到銷貨單GUID")]
        public Guid? Rpmf059 { get; set; }

        /// <summary>
        /// 已轉銷貨單(UN專用)
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("已轉銷貨單(UN專用)")]
        public bool? Rpmf099 { get; set; }

        /// <summary>
        /// 工程代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("工程代號")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf100 { get; set; }

        /// <summary>
        /// 來源銷貨GUID
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("來源銷貨GUID")]
        public Guid? Rpmf101 { get; set; }

        /// <summary>
        /// 已發放到中央工廠
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("已發放到中央工廠")]
        public bool? Rpmf102 { get; set; }

        /// <summary>
        /// 拋轉到子公司代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("拋轉到子公司代號")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf300 { get; set; }

        /// <summary>
        /// 拋轉狀態
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("拋轉狀態")]
        public int? Rpmf400 { get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.Create | ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Rpmf710 { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("GUID")]
        public Guid? Rpmf800 { get; set; }

        /// <summary>
        /// 單據版號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("單據版號")]
        public int? Rpmf801 { get; set; }

        /// <summary>
        /// Nullable Guid column that sits between the document version Rpmf801 and the status
        /// Rpmf900. Unlike the neighbouring properties, it has no summary and a blank DisplayName.
        /// It carries no required or length rule, so a null value passes validation on both create
        /// and update. Like the other columns, it is still mapped and serialized.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("")]
        public Guid? Rpmf880 { get; set; }

        /// <summary>
        /// 單據狀態
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("單據狀態")]
        public int? Rpmf900 { get; set; }

        /// <summary>
        /// 送簽人員
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("送簽人員")]
        [MaxStringLength(ValidateAt.Update, 20)]
        public string Rpmf986 { get; set; }

        /// <summary>
        /// 送簽日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("送簽日期")]
        public DateTime? Rpmf987 { get; set; }

        /// <summary>
        /// 結案狀態
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("結案狀態")]
        public int? Rpmf988 { get; set; }

        /// <summary>
        /// 簽核人員
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("簽核人員")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf989 { get; set; }

        /// <summary>
        /// 簽核日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("簽核日期")]
        public DateTime? Rpmf990 { get; set; }

        /// <summary>
        /// 作廢/結案人員
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("作廢/結案人員")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf991 { get; set; }

        /// <summary>
        /// 作廢/結案日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("作廢/結案日期")]
        public DateTime? Rpmf992 { get; set; }

        /// <summary>
        /// 撤簽人員
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("撤簽人員")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf993 { get; set; }

        /// <summary>
        /// 撤簽日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("撤簽日期")]
        public DateTime? Rpmf994 { get; set; }

        /// <summary>
        /// 建立人員
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf996 { get; set; }

        /// <summary>
        /// 建立日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("建立日期")]
        public DateTime? Rpmf997 { get; set; }

        /// <summary>
        /// 上次修改人員
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Rpmf998 { get; set; }

        /// <summary>
        /// 上次修改日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("上次修改日期")]
        public DateTime? Rpmf999 { get; set; }

        /// <summary>
        /// 匯率
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("匯率")]
        public decimal? Rpmfa01exra { get; set; }

        /// <summary>
        /// 佣金比率
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("佣金比率")]
        public decimal? Rpmfa01irat { get; set; }

        /// <summary>
        /// 交易匯率
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("交易匯率")]
        public decimal? Rpmfa02exra { get; set; }

        /// <summary>
        /// 扣抵預付未稅金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("扣抵預付未稅金額")]
        public decimal? Rpmfa1famnt { get; set; }

        /// <summary>
        /// 扣抵預付稅額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("扣抵預付稅額")]
        public decimal? Rpmfa1ftaxp { get; set; }

        /// <summary>
        /// 已開發票稅額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("已開發票稅額")]
        public decimal? Rpmfa1vtaxp { get; set; }

        /// <summary>
        /// 扣抵預付總金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("扣抵預付總金額")]
        public decimal? Rpmfa2famnt { get; set; }

        /// <summary>
        /// 加項費用
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("加項費用")]
        public decimal? Rpmfa3famnt { get; set; }

        /// <summary>
        /// 不計稅費用
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("不計稅費用")]
        public decimal? Rpmfa4famnt { get; set; }

        /// <summary>
        /// 已產生後續單據
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("已產生後續單據")]
        public bool? Rpmfismommy { get; set; }

        /// <summary>
        /// Free-text column and the only string property in this model without a MaxStringLength
        /// limit. No length check runs on it at update, so its bound is whatever the table column
        /// allows. It is not required and not part of the key, so a null value is accepted on
        /// create and update. It also has a blank DisplayName and no summary.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("")]
        public string Rpmfsigntext { get; set; }
    }
}
