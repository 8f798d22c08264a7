/*
 * Defines the item master record for the "Wd2Item" table as a plain property bag with no logic of
 * its own; all behaviour comes from the LanvivexCustActiveRecord base and from the attributes on
 * each member. Class attributes name the table, sort rows by Item710, and declare a composite key
 * of Item710 plus Item001. Those two key fields are the only ones marked RequiredField at save
 * time, and the only ones whose MaxStringLength applies at input alone. Every other length limit
 * applies at both stages. Every property carries Column and JsonProperty, so the same members
 * serve both database mapping and JSON serialization. Most value-typed fields are nullable, so an
 * unset field stays null instead of defaulting to zero or false.
 */
using System;
using Newtonsoft.Json;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Wd2Item資料模型。
    /// </summary>
    [TableName("Wd2Item")]
    [OrderBy("Item710")]
    [KeyField("Item710,Item001")]
    public class Wd2itemBaseModel : LanvivexCustActiveRecord
    {
        #region Properties

        /// <summary>
        /// 企業別代號
        /// </summary>
        [RequiredField(ValidateAt.Save), MaxStringLength(ValidateAt.Input, 6), DisplayName("企業別代號"), Column, JsonProperty]
        public string Item710 { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        [DisplayName("GUID"), Column, JsonProperty]
        public Guid? Item800 { get; set; }

        /// <summary>
        /// 品號
        /// </summary>
        [RequiredField(ValidateAt.Save), MaxStringLength(ValidateAt.Input, 20), DisplayName("品號"), Column, JsonProperty]
        public string Item001 { get; set; }

        /// <summary>
        /// 品名
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 30), DisplayName("品名"), Column, JsonProperty]
        public string Item002 { get; set; }

        /// <summary>
        /// 規格
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 30), DisplayName("規格"), Column, JsonProperty]
        public string Item003 { get; set; }

        /// <summary>
        /// 庫存單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("庫存單位"), Column, JsonProperty]
        public string Item005 { get; set; }

        /// <summary>
        /// 品號分類一
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("品號分類一"), Column, JsonProperty]
        public string Item006 { get; set; }

        /// <summary>
        /// 品號分類二
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("品號分類二"), Column, JsonProperty]
        public string Item007 { get; set; }

        /// <summary>
        /// 主要庫別
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("主要庫別"), Column, JsonProperty]
        public string Item011 { get; set; }

        /// <summary>
        /// 用友賬套編號
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("用友賬套編號"), Column, JsonProperty]
        public string Item151 { get; set; }

        /// <summary>
        /// 進項免稅
        /// </summary>
        [DisplayName("進項免稅"), Column, JsonProperty]
        public bool? Item152 { get; set; }

        /// <summary>
        /// 供應商代送品號
        /// </summary>
        [DisplayName("供應商代送品號"), Column, JsonProperty]
        public bool? Item153 { get; set; }

        /// <summary>
        /// 外觀描述
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 0), DisplayName("外觀描述"), Column, JsonProperty]
        public string Item004 { get; set; }

        /// <summary>
        /// 品號分類三
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("品號分類三"), Column, JsonProperty]
        public string Item008 { get; set; }

        /// <summary>
        /// 品號分類四
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("品號分類四"), Column, JsonProperty]
        public string Item009 { get; set; }

        /// <summary>
        /// 條碼編號
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 20), DisplayName("條碼編號"), Column, JsonProperty]
        public string Item010 { get; set; }

        /// <summary>
        /// 倉管人員
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("倉管人員"), Column, JsonProperty]
        public string Item012 { get; set; }

        /// <summary>
        /// 庫存管理否
        /// </summary>
        [DisplayName("庫存管理否"), Column, JsonProperty]
        public bool? Item013 { get; set; }

        /// <summary>
        /// 保稅品
        /// </summary>
        [DisplayName("保稅品"), Column, JsonProperty]
        public bool? Item014 { get; set; }

        /// <summary>
        /// 盤點代碼
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 1), DisplayName("盤點代碼"), Column, JsonProperty]
        public string Item015 { get; set; }

        /// <summary>
        /// 批號管理
        /// </summary>
        [DisplayName("批號管理"), Column, JsonProperty]
        public bool? Item016 { get; set; }

        /// <summary>
        /// 有效期限
        /// </summary>
        [DisplayName("有效期限"), Column, JsonProperty]
        public int? Item017 { get; set; }

        /// <summary>
        /// 檢查日期
        /// </summary>
        [DisplayName("檢查日期"), Column, JsonProperty]
        public int? Item018 { get; set; }

        /// <summary>
        /// 品號屬性
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 1), DisplayName("品號屬性"), Column, JsonProperty]
        public string Item019 { get; set; }

        /// <summary>
        /// LLC(低階碼)
        /// </summary>
        [DisplayName("LLC(低階碼)"), Column, JsonProperty]
        public int? Item020 { get; set; }

        /// <summary>
        /// ABC等級
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 1), DisplayName("ABC等級"), Column, JsonProperty]
        public string Item021 { get; set; }

        /// <summary>
        /// 備註
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 200), DisplayName("備註"), Column, JsonProperty]
        public string Item022 { get; set; }

        /// <summary>
        /// 圖片
        /// </summary>
        [DisplayName("圖片"), Column, JsonProperty]
        public byte[] Item023 { get; set; }

        /// <summary>
        /// 生效日期
        /// </summary>
        [DisplayName("生效日期"), Column, JsonProperty]
        public DateTime? Item024 { get; set; }

        /// <summary>
        /// 失效日期
        /// </summary>
        [DisplayName("失效日期"), Column, JsonProperty]
        public DateTime? Item025 { get; set; }

        /// <summary>
        /// 主供應商
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("主供應商"), Column, JsonProperty]
        public string Item026 { get; set; }

        /// <summary>
        /// 補貨方式
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 1), DisplayName("補貨方式"), Column, JsonProperty]
        public string Item027 { get; set; }

        /// <summary>
        /// 補貨週期
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 1), DisplayName("補貨週期"), Column, JsonProperty]
        public string Item028 { get; set; }

        /// <summary>
        /// 固定前置天數
        /// </summary>
        [DisplayName("固定前置天數"), Column, JsonProperty]
        public int? Item029 { get; set; }

        /// <summary>
        /// 變動前置天數
        /// </summary>
        [DisplayName("變動前置天數"), Column, JsonProperty]
        public int? Item030 { get; set; }

        /// <summary>
        /// 以倍數補貨
        /// </summary>
        [DisplayName("以倍數補貨"), Column, JsonProperty]
        public int? Item033 { get; set; }

        /// <summary>
        /// 以倍數領料
        /// </summary>
        [DisplayName("以倍數領料"), Column, JsonProperty]
        public int? Item035 { get; set; }

        /// <summary>
        /// 檢驗方式
        /// </summary>
        [DisplayName("檢驗方式"), Column, JsonProperty]
        public int? Item036 { get; set; }

        /// <summary>
        /// 最近進價幣別-原幣
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("最近進價幣別-原幣"), Column, JsonProperty]
        public string Item039 { get; set; }

        /// <summary>
        /// 最近進價-原幣
        /// </summary>
        [DisplayName("最近進價-原幣"), Column, JsonProperty]
        public decimal? Item040 { get; set; }

        /// <summary>
        /// 最近進價-本幣
        /// </summary>
        [DisplayName("最近進價-本幣"), Column, JsonProperty]
        public decimal? Item041 { get; set; }

        /// <summary>
        /// 庫存數量
        /// </summary>
        [DisplayName("庫存數量"), Column, JsonProperty]
        public decimal? Item051 { get; set; }

        /// <summary>
        /// 庫存金額
        /// </summary>
        [DisplayName("庫存金額"), Column, JsonProperty]
        public decimal? Item052 { get; set; }

        /// <summary>
        /// 採購人員
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("採購人員"), Column, JsonProperty]
        public string Item053 { get; set; }

        /// <summary>
        /// 主工作中心
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 8), DisplayName("主工作中心"), Column, JsonProperty]
        public string Item054 { get; set; }

        /// <summary>
        /// 單位淨重
        /// </summary>
        [DisplayName("單位淨重"), Column, JsonProperty]
        public decimal? Item055 { get; set; }

        /// <summary>
        /// 重量單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("重量單位"), Column, JsonProperty]
        public string Item056 { get; set; }

        /// <summary>
        /// 外包裝單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("外包裝單位"), Column, JsonProperty]
        public string Item057 { get; set; }

        /// <summary>
        /// 外包裝材積
        /// </summary>
        [DisplayName("外包裝材積"), Column, JsonProperty]
        public decimal? Item058 { get; set; }

        /// <summary>
        /// 外包裝含商品數
        /// </summary>
        [DisplayName("外包裝含商品數"), Column, JsonProperty]
        public int? Item059 { get; set; }

        /// <summary>
        /// 外包裝淨重
        /// </summary>
        [DisplayName("外包裝淨重"), Column, JsonProperty]
        public decimal? Item060 { get; set; }

        /// <summary>
        /// 外包裝毛重
        /// </summary>
        [DisplayName("外包裝毛重"), Column, JsonProperty]
        public decimal? Item061 { get; set; }

        /// <summary>
        /// 外包裝之長度
        /// </summary>
        [DisplayName("外包裝之長度"), Column, JsonProperty]
        public decimal? Item062 { get; set; }

        /// <summary>
        /// 外包裝之寬度
        /// </summary>
        [DisplayName("外包裝之寬度"), Column, JsonProperty]
        public decimal? Item063 { get; set; }

        /// <summary>
        /// 外包裝之高度
        /// </summary>
        [DisplayName("外包裝之高度"), Column, JsonProperty]
        public decimal? Item064 { get; set; }

        /// <summary>
        /// 檢驗天數
        /// </summary>
        [DisplayName("檢驗天數"), Column, JsonProperty]
        public int? Item065 { get; set; }

        /// <summary>
        /// 品管類別
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("品管類別"), Column, JsonProperty]
        public string Item066 { get; set; }

        /// <summary>
        /// 關稅率
        /// </summary>
        [DisplayName("關稅率"), Column, JsonProperty]
        public decimal? Item067 { get; set; }

        /// <summary>
        /// 進價管制
        /// </summary>
        [DisplayName("進價管制"), Column, JsonProperty]
        public bool? Item068 { get; set; }

        /// <summary>
        /// 售價管制
        /// </summary>
        [DisplayName("售價管制"), Column, JsonProperty]
        public bool? Item071 { get; set; }

        /// <summary>
        /// 超交管理
        /// </summary>
        [DisplayName("超交管理"), Column, JsonProperty]
        public bool? Item074 { get; set; }

        /// <summary>
        /// 超收管理
        /// </summary>
        [DisplayName("超收管理"), Column, JsonProperty]
        public bool? Item076 { get; set; }

        /// <summary>
        /// 雙單位數量
        /// </summary>
        [DisplayName("雙單位數量"), Column, JsonProperty]
        public int? Item078 { get; set; }

        /// <summary>
        /// 雙單位代號
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("雙單位代號"), Column, JsonProperty]
        public string Item079 { get; set; }

        /// <summary>
        /// 定重
        /// </summary>
        [DisplayName("定重"), Column, JsonProperty]
        public decimal? Item080 { get; set; }

        /// <summary>
        /// 機號管理
        /// </summary>
        [DisplayName("機號管理"), Column, JsonProperty]
        public bool? Item081 { get; set; }

        /// <summary>
        /// 已預定量
        /// </summary>
        [DisplayName("已預定量"), Column, JsonProperty]
        public decimal? Item082 { get; set; }

        /// <summary>
        /// 現行平均成本
        /// </summary>
        [DisplayName("現行平均成本"), Column, JsonProperty]
        public decimal? Item087 { get; set; }

        /// <summary>
        /// 保固期限
        /// </summary>
        [DisplayName("保固期限"), Column, JsonProperty]
        public int? Item088 { get; set; }

        /// <summary>
        /// 保固期限單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 1), DisplayName("保固期限單位"), Column, JsonProperty]
        public string Item089 { get; set; }

        /// <summary>
        /// 可修改品名規格
        /// </summary>
        [DisplayName("可修改品名規格"), Column, JsonProperty]
        public bool? Item090 { get; set; }

        /// <summary>
        /// GUID（品號最末階）
        /// </summary>
        [DisplayName("GUID（品號最末階）"), Column, JsonProperty]
        public Guid? Item092 { get; set; }

        /// <summary>
        /// 英文品名
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 60), DisplayName("英文品名"), Column, JsonProperty]
        public string Item093 { get; set; }

        /// <summary>
        /// 英文規格
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 100), DisplayName("英文規格"), Column, JsonProperty]
        public string Item094 { get; set; }

        /// <summary>
        /// 貨物稅率
        /// </summary>
        [DisplayName("貨物稅率"), Column, JsonProperty]
        public decimal? Item095 { get; set; }

        /// <summary>
        /// 內包裝單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("內包裝單位"), Column, JsonProperty]
        public string Item096 { get; set; }

        /// <summary>
        /// 內包裝材積
        /// </summary>
        [DisplayName("內包裝材積"), Column, JsonProperty]
        public decimal? Item097 { get; set; }

        /// <summary>
        /// 內包裝淨重
        /// </summary>
        [DisplayName("內包裝淨重"), Column, JsonProperty]
        public decimal? Item099 { get; set; }

        /// <summary>
        /// 內包裝毛重
        /// </summary>
        [DisplayName("內包裝毛重"), Column, JsonProperty]
        public decimal? Item100 { get; set; }

        /// <summary>
        /// 內包裝之長度
        /// </summary>
        [DisplayName("內包裝之長度"), Column, JsonProperty]
        public decimal? Item101 { get; set; }

        /// <summary>
        /// 內包裝之寬度
        /// </summary>
        [DisplayName("內包裝之寬度"), Column, JsonProperty]
        public decimal? Item102 { get; set; }

        /// <summary>
        /// 內包裝之高度
        /// </summary>
        [DisplayName("內包裝之高度"), Column, JsonProperty]
        public decimal? Item103 { get; set; }

        /// <summary>
        /// 外包裝含內包裝數
        /// </summary>
        [DisplayName("外包裝含內包裝數"), Column, JsonProperty]
        public int? Item104 { get; set; }

        /// <summary>
        /// 存貨會計科目
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 20), DisplayName("存貨會計科目"), Column, JsonProperty]
        public string Item105 { get; set; }

        /// <summary>
        /// 交貨前置天數
        /// </summary>
        [DisplayName("交貨前置天數"), Column, JsonProperty]
        public int? Item106 { get; set; }

        /// <summary>
        /// 最新變更版號
        /// </summary>
        [DisplayName("最新變更版號"), Column, JsonProperty]
        public int? Item107 { get; set; }

        /// <summary>
        /// 核准版號
        /// </summary>
        [DisplayName("核准版號"), Column, JsonProperty]
        public int? Item108 { get; set; }

        /// <summary>
        /// 納入MPS
        /// </summary>
        [DisplayName("納入MPS"), Column, JsonProperty]
        public bool? Item109 { get; set; }

        /// <summary>
        /// 納入MRP
        /// </summary>
        [DisplayName("納入MRP"), Column, JsonProperty]
        public bool? Item110 { get; set; }

        /// <summary>
        /// 單位理論重
        /// </summary>
        [DisplayName("單位理論重"), Column, JsonProperty]
        public decimal? Item111 { get; set; }

        /// <summary>
        /// 單位平均重
        /// </summary>
        [DisplayName("單位平均重"), Column, JsonProperty]
        public decimal? Item112 { get; set; }

        /// <summary>
        /// 理論重對應之使用單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("理論重對應之使用單位"), Column, JsonProperty]
        public string Item113 { get; set; }

        /// <summary>
        /// 平均重對應之使用單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("平均重對應之使用單位"), Column, JsonProperty]
        public string Item114 { get; set; }

        /// <summary>
        /// 屬性類別代碼
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("屬性類別代碼"), Column, JsonProperty]
        public string Item115 { get; set; }

        /// <summary>
        /// 材料屬性
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 20), DisplayName("材料屬性"), Column, JsonProperty]
        public string Item116 { get; set; }

        /// <summary>
        /// 關務代號
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 20), DisplayName("關務代號"), Column, JsonProperty]
        public string Item117 { get; set; }

        /// <summary>
        /// 單米重
        /// </summary>
        [DisplayName("單米重"), Column, JsonProperty]
        public decimal? Item118 { get; set; }

        /// <summary>
        /// 單米重對應單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("單米重對應單位"), Column, JsonProperty]
        public string Item119 { get; set; }

        /// <summary>
        /// 長度
        /// </summary>
        [DisplayName("長度"), Column, JsonProperty]
        public decimal? Item120 { get; set; }

        /// <summary>
        /// 品號類別
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 30), DisplayName("品號類別"), Column, JsonProperty]
        public string Item121 { get; set; }

        /// <summary>
        /// 類別品號
        /// </summary>
        [DisplayName("類別品號"), Column, JsonProperty]
        public bool? Item122 { get; set; }

        /// <summary>
        /// 撚向
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("撚向"), Column, JsonProperty]
        public string Item123 { get; set; }

        /// <summary>
        /// 單尼數
        /// </summary>
        [DisplayName("單尼數"), Column, JsonProperty]
        public int? Item124 { get; set; }

        /// <summary>
        /// 購買規格
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 30), DisplayName("購買規格"), Column, JsonProperty]
        public string Item125 { get; set; }

        /// <summary>
        /// 文檔路徑
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 200), DisplayName("文檔路徑"), Column, JsonProperty]
        public string Item126 { get; set; }

        /// <summary>
        /// 存貨類別
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 1), DisplayName("存貨類別"), Column, JsonProperty]
        public string Item127 { get; set; }

        /// <summary>
        /// 發票品號
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 20), DisplayName("發票品號"), Column, JsonProperty]
        public string Item128 { get; set; }

        /// <summary>
        /// 工作中心移出品號
        /// </summary>
        [DisplayName("工作中心移出品號"), Column, JsonProperty]
        public bool? Item129 { get; set; }

        /// <summary>
        /// 關務計量數量
        /// </summary>
        [DisplayName("關務計量數量"), Column, JsonProperty]
        public decimal? Item130 { get; set; }

        /// <summary>
        /// 瓶蓋品號
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 20), DisplayName("瓶蓋品號"), Column, JsonProperty]
        public string Item131 { get; set; }

        /// <summary>
        /// POS品號庫存狀態
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 1), DisplayName("POS品號庫存狀態"), Column, JsonProperty]
        public string Item132 { get; set; }

        /// <summary>
        /// 補貨單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("補貨單位"), Column, JsonProperty]
        public string Item133 { get; set; }

        /// <summary>
        /// 領料單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("領料單位"), Column, JsonProperty]
        public string Item134 { get; set; }

        /// <summary>
        /// POS產品單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("POS產品單位"), Column, JsonProperty]
        public string Item135 { get; set; }

        /// <summary>
        /// POS押金品號
        /// </summary>
        [DisplayName("POS押金品號"), Column, JsonProperty]
        public bool? Item136 { get; set; }

        /// <summary>
        /// IE人數
        /// </summary>
        [DisplayName("IE人數"), Column, JsonProperty]
        public int? Item137 { get; set; }

        /// <summary>
        /// 撿貨包裝單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("撿貨包裝單位"), Column, JsonProperty]
        public string Item138 { get; set; }

        /// <summary>
        /// 穴數
        /// </summary>
        [DisplayName("穴數"), Column, JsonProperty]
        public int? Item139 { get; set; }

        /// <summary>
        /// 秒數
        /// </summary>
        [DisplayName("秒數"), Column, JsonProperty]
        public int? Item140 { get; set; }

        /// <summary>
        /// 上模下模時間
        /// </summary>
        [DisplayName("上模下模時間"), Column, JsonProperty]
        public decimal? Item141 { get; set; }

        /// <summary>
        /// 已導出到VVPOS
        /// </summary>
        [DisplayName("已導出到VVPOS"), Column, JsonProperty]
        public bool? Item142 { get; set; }

        /// <summary>
        /// 入生產日排程
        /// </summary>
        [DisplayName("入生產日排程"), Column, JsonProperty]
        public bool? Item143 { get; set; }

        /// <summary>
        /// 門市不進行庫存管理
        /// </summary>
        [DisplayName("門市不進行庫存管理"), Column, JsonProperty]
        public bool? Item144 { get; set; }

        /// <summary>
        /// 加工單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("加工單位"), Column, JsonProperty]
        public string Item145 { get; set; }

        /// <summary>
        /// 時點
        /// </summary>
        [DisplayName("時點"), Column, JsonProperty]
        public int? Item146 { get; set; }

        /// <summary>
        /// 菜品類別
        /// </summary>
        [DisplayName("菜品類別"), Column, JsonProperty]
        public int? Item147 { get; set; }

        /// <summary>
        /// 常規品
        /// </summary>
        [DisplayName("常規品"), Column, JsonProperty]
        public bool? Item148 { get; set; }

        /// <summary>
        /// 生產優先等級
        /// </summary>
        [DisplayName("生產優先等級"), Column, JsonProperty]
        public int? Item149 { get; set; }

        /// <summary>
        /// 溯源管理否
        /// </summary>
        [DisplayName("溯源管理否"), Column, JsonProperty]
        public bool? Item154 { get; set; }

        /// <summary>
        /// 上傳食品雲否
        /// </summary>
        [DisplayName("上傳食品雲否"), Column, JsonProperty]
        public bool? Item155 { get; set; }

        /// <summary>
        /// 標準工時(秒)
        /// </summary>
        [DisplayName("標準工時(秒)"), Column, JsonProperty]
        public int? Item156 { get; set; }

        /// <summary>
        /// 銷項免稅
        /// </summary>
        [DisplayName("銷項免稅"), Column, JsonProperty]
        public bool? Item157 { get; set; }

        /// <summary>
        /// 稱重商品
        /// </summary>
        [DisplayName("稱重商品"), Column, JsonProperty]
        public bool? Item158 { get; set; }

        /// <summary>
        /// 稱重類型
        /// </summary>
        [DisplayName("稱重類型"), Column, JsonProperty]
        public int? Item159 { get; set; }

        /// <summary>
        /// 商品類型
        /// </summary>
        [DisplayName("商品類型"), Column, JsonProperty]
        public int? Item160 { get; set; }

        /// <summary>
        /// 根據POS銷售金額反推銷售數量
        /// </summary>
        [DisplayName("根據POS銷售金額反推銷售數量"), Column, JsonProperty]
        public bool? Item161 { get; set; }

        /// <summary>
        /// 盤點大單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("盤點大單位"), Column, JsonProperty]
        public string Item162 { get; set; }

        /// <summary>
        /// 盤點中單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("盤點中單位"), Column, JsonProperty]
        public string Item163 { get; set; }

        /// <summary>
        /// 盤點小單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("盤點小單位"), Column, JsonProperty]
        public string Item164 { get; set; }

        /// <summary>
        /// BOM材料單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("BOM材料單位"), Column, JsonProperty]
        public string Item165 { get; set; }

        /// <summary>
        /// 允收天數
        /// </summary>
        [DisplayName("允收天數"), Column, JsonProperty]
        public int? Item166 { get; set; }

        /// <summary>
        /// 允退天數
        /// </summary>
        [DisplayName("允退天數"), Column, JsonProperty]
        public int? Item167 { get; set; }

        /// <summary>
        /// BW門市採購計價單位
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 6), DisplayName("BW門市採購計價單位"), Column, JsonProperty]
        public string Item168 { get; set; }

        /// <summary>
        /// 劑量
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 30), DisplayName("劑量"), Column, JsonProperty]
        public string Item169 { get; set; }

        /// <summary>
        /// 廠牌
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 30), DisplayName("廠牌"), Column, JsonProperty]
        public string Item170 { get; set; }

        /// <summary>
        /// 包裝
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 30), DisplayName("包裝"), Column, JsonProperty]
        public string Item171 { get; set; }

        /// <summary>
        /// 允出天數
        /// </summary>
        [DisplayName("允出天數"), Column, JsonProperty]
        public int? Item172 { get; set; }

        /// <summary>
        /// 推薦標籤
        /// </summary>
        [DisplayName("推薦標籤"), Column, JsonProperty]
        public bool? Item173 { get; set; }

        /// <summary>
        /// 熱門標籤
        /// </summary>
        [DisplayName("熱門標籤"), Column, JsonProperty]
        public bool? Item174 { get; set; }

        /// <summary>
        /// 低溫
        /// </summary>
        [DisplayName("低溫"), Column, JsonProperty]
        public bool? Item175 { get; set; }

        /// <summary>
        /// 到期允收天數
        /// </summary>
        [DisplayName("到期允收天數"), Column, JsonProperty]
        public int? Item177 { get; set; }

        /// <summary>
        /// 到期警示天數
        /// </summary>
        [DisplayName("到期警示天數"), Column, JsonProperty]
        public int? Item178 { get; set; }

        /// <summary>
        /// 黑貓宅配溫層
        /// </summary>
        [DisplayName("黑貓宅配溫層"), Column, JsonProperty]
        public int? Item179 { get; set; }

        /// <summary>
        /// Nullable GUID column mapped under its own property name, like the item fields above.
        /// Unlike them, it carries no summary and no length or required rule, so any value,
        /// including null, passes the attribute checks.
        /// </summary>
        [DisplayName(""), Column, JsonProperty]
        public Guid? Item880 { get; set; }

        /// <summary>
        /// Overrides a creator field from the base record so this model can attach its own
        /// attributes. Column("Item996") maps it to a column whose name differs from the property.
        /// Code that reads or writes CreatorId therefore touches Item996 in this table. Renaming
        /// the property leaves the column unchanged, while editing the Column argument moves the
        /// mapping. The 10-character limit is checked at both validation stages.
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("建立人員"), Column("Item996"), JsonProperty]
        public override string CreatorId { get; set; }

        /// <summary>
        /// Creation timestamp, mapped to column Item997 through the same override pattern as
        /// CreatorId. Being a nullable DateTime, it has no length rule, and a record can hold null
        /// here until something assigns it.
        /// </summary>
        [DisplayName("建立日期"), Column("Item997"), JsonProperty]
        public override DateTime? CreateAt { get; set; }

        /// <summary>
        /// Last-editor field, mapped to column Item998. It has the same 10-character limit, checked
        /// at both stages, as CreatorId, so any identifier accepted for one fits the other.
        /// </summary>
        [MaxStringLength(ValidateAt.Both, 10), DisplayName("上次修改人員"), Column("Item998"), JsonProperty]
        public override string EditorId { get; set; }

        /// <summary>
        /// Last-edit timestamp, mapped to column Item999, and the last of the four overridden audit
        /// members (Item996 to Item999). Like CreateAt, it is a nullable DateTime with no
        /// validation attribute beyond its display name and column mapping.
        /// </summary>
        [DisplayName("上次修改日期"), Column("Item999"), JsonProperty]
        public override DateTime? EditAt { get; set; }

        /// <summary>
        /// 最低補貨量
        /// </summary>
        [DisplayName("最低補貨量"), Column, JsonProperty]
        public decimal? Itema01iqty { get; set; }

        /// <summary>
        /// 進價上限率
        /// </summary>
        [DisplayName("進價上限率"), Column, JsonProperty]
        public decimal? Itema01irat { get; set; }

        /// <summary>
        /// 流道
        /// </summary>
        [DisplayName("流道"), Column, JsonProperty]
        public decimal? Itema01weig { get; set; }

        /// <summary>
        /// 最低領料量
        /// </summary>
        [DisplayName("最低領料量"), Column, JsonProperty]
        public decimal? Itema02iqty { get; set; }

        /// <summary>
        /// 進價下限率
        /// </summary>
        [DisplayName("進價下限率"), Column, JsonProperty]
        public decimal? Itema02irat { get; set; }

        /// <summary>
        /// 每模總重
        /// </summary>
        [DisplayName("每模總重"), Column, JsonProperty]
        public decimal? Itema02weig { get; set; }

        /// <summary>
        /// 預計每日平均存貨量
        /// </summary>
        [DisplayName("預計每日平均存貨量"), Column, JsonProperty]
        public decimal? Itema03iqty { get; set; }

        /// <summary>
        /// 售價上限率
        /// </summary>
        [DisplayName("售價上限率"), Column, JsonProperty]
        public decimal? Itema03irat { get; set; }

        /// <summary>
        /// 預計每月平均存貨量
        /// </summary>
        [DisplayName("預計每月平均存貨量"), Column, JsonProperty]
        public decimal? Itema04iqty { get; set; }

        /// <summary>
        /// 售價下限率
        /// </summary>
        [DisplayName("售價下限率"), Column, JsonProperty]
        public decimal? Itema04irat { get; set; }

        /// <summary>
        /// 內包裝含商品數
        /// </summary>
        [DisplayName("內包裝含商品數"), Column, JsonProperty]
        public decimal? Itema05iqty { get; set; }

        /// <summary>
        /// 超交率
        /// </summary>
        [DisplayName("超交率"), Column, JsonProperty]
        public decimal? Itema05irat { get; set; }

        /// <summary>
        /// 批量( 變動天數基數 )
        /// </summary>
        [DisplayName("批量( 變動天數基數 )"), Column, JsonProperty]
        public decimal? Itema06iqty { get; set; }

        /// <summary>
        /// 超收率%
        /// </summary>
        [DisplayName("超收率%"), Column, JsonProperty]
        public decimal? Itema06irat { get; set; }

        /// <summary>
        /// 庫存最大數量
        /// </summary>
        [DisplayName("庫存最大數量"), Column, JsonProperty]
        public decimal? Itema07iqty { get; set; }

        /// <summary>
        /// 預計每日存貨週轉率
        /// </summary>
        [DisplayName("預計每日存貨週轉率"), Column, JsonProperty]
        public decimal? Itema07irat { get; set; }

        /// <summary>
        /// 撿貨配送倍數
        /// </summary>
        [DisplayName("撿貨配送倍數"), Column, JsonProperty]
        public decimal? Itema08iqty { get; set; }

        /// <summary>
        /// 預計每月存貨週轉率
        /// </summary>
        [DisplayName("預計每月存貨週轉率"), Column, JsonProperty]
        public decimal? Itema08irat { get; set; }

        /// <summary>
        /// 最低存量
        /// </summary>
        [DisplayName("最低存量"), Column, JsonProperty]
        public decimal? Itema09iqty { get; set; }

        /// <summary>
        /// 最高存量
        /// </summary>
        [DisplayName("最高存量"), Column, JsonProperty]
        public decimal? Itema10iqty { get; set; }

        /// <summary>
        /// 標準進價
        /// </summary>
        [DisplayName("標準進價"), Column, JsonProperty]
        public decimal? Itema1dpric { get; set; }

        /// <summary>
        /// 單位標準材料成本
        /// </summary>
        [DisplayName("單位標準材料成本"), Column, JsonProperty]
        public decimal? Itema1ducst { get; set; }

        /// <summary>
        /// 標準售價
        /// </summary>
        [DisplayName("標準售價"), Column, JsonProperty]
        public decimal? Itema2dpric { get; set; }

        /// <summary>
        /// 單位標準人工成本
        /// </summary>
        [DisplayName("單位標準人工成本"), Column, JsonProperty]
        public decimal? Itema2ducst { get; set; }

        /// <summary>
        /// 零售價
        /// </summary>
        [DisplayName("零售價"), Column, JsonProperty]
        public decimal? Itema3dpric { get; set; }

        /// <summary>
        /// 單位標準製造費用
        /// </summary>
        [DisplayName("單位標準製造費用"), Column, JsonProperty]
        public decimal? Itema3ducst { get; set; }

        /// <summary>
        /// 售價一
        /// </summary>
        [DisplayName("售價一"), Column, JsonProperty]
        public decimal? Itema4dpric { get; set; }

        /// <summary>
        /// 單位標準加工費用
        /// </summary>
        [DisplayName("單位標準加工費用"), Column, JsonProperty]
        public decimal? Itema4ducst { get; set; }

        /// <summary>
        /// 售價二
        /// </summary>
        [DisplayName("售價二"), Column, JsonProperty]
        public decimal? Itema5dpric { get; set; }

        /// <summary>
        /// 售價三
        /// </summary>
        [DisplayName("售價三"), Column, JsonProperty]
        public decimal? Itema6dpric { get; set; }

        /// <summary>
        /// 售價四
        /// </summary>
        [DisplayName("售價四"), Column, JsonProperty]
        public decimal? Itema7dpric { get; set; }

        /// <summary>
        /// 補貨倍數進位比率
        /// </summary>
        [DisplayName("補貨倍數進位比率"), Column, JsonProperty]
        public decimal? Itemb01irat { get; set; }

        /// <summary>
        /// 含稅進價
        /// </summary>
        [DisplayName("含稅進價"), Column, JsonProperty]
        public decimal? Itemb1dpric { get; set; }

        /// <summary>
        /// 含稅售價
        /// </summary>
        [DisplayName("含稅售價"), Column, JsonProperty]
        public decimal? Itemb2dpric { get; set; }

        /// <summary>
        /// 含稅零售價
        /// </summary>
        [DisplayName("含稅零售價"), Column, JsonProperty]
        public decimal? Itemb3dpric { get; set; }

        /// <summary>
        /// 含稅售價一
        /// </summary>
        [DisplayName("含稅售價一"), Column, JsonProperty]
        public decimal? Itemb4dpric { get; set; }

        /// <summary>
        /// 含稅售價二
        /// </summary>
        [DisplayName("含稅售價二"), Column, JsonProperty]
        public decimal? Itemb5dpric { get; set; }

        /// <summary>
        /// 含稅售價三
        /// </summary>
        [DisplayName("含稅售價三"), Column, JsonProperty]
        public decimal? Itemb6dpric { get; set; }

        /// <summary>
        /// 小時產能
        /// </summary>
        [DisplayName("小時產能"), Column, JsonProperty]
        public decimal? Itemc01iqty { get; set; }

        /// <summary>
        /// IE目標產能
        /// </summary>
        [DisplayName("IE目標產能"), Column, JsonProperty]
        public decimal? Itemc02iqty { get; set; }

        /// <summary>
        /// 最大可採購(生產）數量
        /// </summary>
        [DisplayName("最大可採購(生產）數量"), Column, JsonProperty]
        public decimal? Itemc03iqty { get; set; }

        /// <summary>
        /// 配料批量
        /// </summary>
        [DisplayName("配料批量"), Column, JsonProperty]
        public decimal? Itemc04iqty { get; set; }

        /// <summary>
        /// 概估單位成本
        /// </summary>
        [DisplayName("概估單位成本"), Column, JsonProperty]
        public decimal? Itemc1ducst { get; set; }

        /// <summary>
        /// 商品稅率
        /// </summary>
        [DisplayName("商品稅率"), Column, JsonProperty]
        public decimal? Itemtaxirat { get; set; }

        #endregion
    }
}
