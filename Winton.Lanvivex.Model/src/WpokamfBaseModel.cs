using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;
using MicroOrm = Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// BW營運作業參數設定
    /// </summary>
    [MicroOrm.TableName("Wpokamf")]
    [MicroOrm.KeyField(nameof(Kamf800))]
    [MicroOrm.OrderBy(nameof(Kamf710))]
    public class WpokamfBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 門市客戶代號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市客戶代號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf001 { get; set; }

        /// <summary>
        /// 門市銷貨單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市銷貨單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf002 { get; set; }

        /// <summary>
        /// 門市銷退單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市銷退單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf003 { get; set; }

        /// <summary>
        /// 門市盤點單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市盤點單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf004 { get; set; }

        /// <summary>
        /// 門市報廢單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市報廢單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf005 { get; set; }

        /// <summary>
        /// 門市調撥單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市調撥單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf006 { get; set; }

        /// <summary>
        /// 門市廠別
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("門市廠別")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf007 { get; set; }

        /// <summary>
        /// 門市生產工作中心
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市生產工作中心")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf008 { get; set; }

        /// <summary>
        /// 門市叫貨單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市叫貨單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf009 { get; set; }

        /// <summary>
        /// 叫貨預測依據
        /// </summary>
        [MicroOrm.DisplayName("叫貨預測依據")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf010 { get; set; }

        /// <summary>
        /// 叫貨預測方式
        /// </summary>
        [MicroOrm.DisplayName("叫貨預測方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf011 { get; set; }

        /// <summary>
        /// 叫貨前幾次
        /// </summary>
        [MicroOrm.DisplayName("叫貨前幾次")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf012 { get; set; }

        /// <summary>
        /// 叫貨下限設置
        /// </summary>
        [MicroOrm.DisplayName("叫貨下限設置")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf013 { get; set; }

        /// <summary>
        /// 叫貨上限設置
        /// </summary>
        [MicroOrm.DisplayName("叫貨上限設置")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf014 { get; set; }

        /// <summary>
        /// 叫貨後幾日配送
        /// </summary>
        [MicroOrm.DisplayName("叫貨後幾日配送")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf015 { get; set; }

        /// <summary>
        /// 預測計算方式
        /// </summary>
        [MicroOrm.DisplayName("預測計算方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf016 { get; set; }

        /// <summary>
        /// 生產/採購補貨依據
        /// </summary>
        [MicroOrm.DisplayName("生產/採購補貨依據")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf017 { get; set; }

        /// <summary>
        /// 生產推算取前幾日平均數量
        /// </summary>
        [MicroOrm.DisplayName("生產推算取前幾日平均數量")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf018 { get; set; }

        /// <summary>
        /// 採購送總部採購單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("採購送總部採購單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf019 { get; set; }

        /// <summary>
        /// 採購送門市採購單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("採購送門市採購單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf020 { get; set; }

        /// <summary>
        /// 採購送總部品號分類方式
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 1)]
        [MicroOrm.DisplayName("採購送總部品號分類方式")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf021 { get; set; }

        /// <summary>
        /// 採購送門市品號分類方式
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 1)]
        [MicroOrm.DisplayName("採購送門市品號分類方式")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf022 { get; set; }

        /// <summary>
        /// 採購送總部品號類別
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("採購送總部品號類別")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf023 { get; set; }

        /// <summary>
        /// 採購送門市品號類別
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("採購送門市品號類別")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf024 { get; set; }

        /// <summary>
        /// 總部生產/採購推算計算方式
        /// </summary>
        [MicroOrm.DisplayName("總部生產/採購推算計算方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf025 { get; set; }

        /// <summary>
        /// 門市總部
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("門市總部")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf026 { get; set; }

        /// <summary>
        /// 門市進貨單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市進貨單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf027 { get; set; }

        /// <summary>
        /// 門市客訂單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市客訂單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf028 { get; set; }

        /// <summary>
        /// 門市廠商
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市廠商")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf029 { get; set; }

        /// <summary>
        /// 由總部批次補貨全部原材料
        /// </summary>
        [MicroOrm.DisplayName("由總部批次補貨全部原材料")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf030 { get; set; }

        /// <summary>
        /// 採購部分原材料
        /// </summary>
        [MicroOrm.DisplayName("採購部分原材料")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf031 { get; set; }

        /// <summary>
        /// 生產/採購推算依據
        /// </summary>
        [MicroOrm.DisplayName("生產/採購推算依據")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf032 { get; set; }

        /// <summary>
        /// 門市生產未上報處理方式
        /// </summary>
        [MicroOrm.DisplayName("門市生產未上報處理方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf033 { get; set; }

        /// <summary>
        /// 門市生產入庫/扣料方式
        /// </summary>
        [MicroOrm.DisplayName("門市生產入庫/扣料方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf034 { get; set; }

        /// <summary>
        /// 服務器
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 30)]
        [MicroOrm.DisplayName("服務器")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf035 { get; set; }

        /// <summary>
        /// 資料庫
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 30)]
        [MicroOrm.DisplayName("資料庫")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf036 { get; set; }

        /// <summary>
        /// 用戶名
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("用戶名")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf037 { get; set; }

        /// <summary>
        /// 密碼
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("密碼")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf038 { get; set; }

        /// <summary>
        /// 底稿品號對應品號分類
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 1)]
        [MicroOrm.DisplayName("底稿品號對於品號分類")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf039 { get; set; }

        /// <summary>
        /// 撿貨原則一門市
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("撿貨原則一門市")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf040 { get; set; }

        /// <summary>
        /// 撿貨原則二門市A
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("撿貨原則二門市A")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf041 { get; set; }

        /// <summary>
        /// 撿貨原則二門市B
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("撿貨原則二門市B")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf042 { get; set; }

        /// <summary>
        /// 收貨稽核對於原因大類
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("收貨稽核對於原因大類")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf043 { get; set; }

        /// <summary>
        /// 收貨稽核對於原因中類
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("收貨稽核對於原因中類")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf044 { get; set; }

        /// <summary>
        /// 門市退貨對於原因大類
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("門市退貨對於原因大類")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf045 { get; set; }

        /// <summary>
        /// 門市退貨對於原因中類
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("門市退貨對於原因中類")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf046 { get; set; }

        /// <summary>
        /// 生產入庫核准自動將門市配發數量生成待撿貨清單
        /// </summary>
        [MicroOrm.DisplayName("生產入庫核准自動將門市配發數量生成待撿貨清單")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf047 { get; set; }

        /// <summary>
        /// 生產入庫時驗收數量優先滿足倉庫的安全存量,餘量為門市配發數量
        /// </summary>
        [MicroOrm.DisplayName("生產入庫時驗收數量優先滿足倉庫的安全存量，餘量為門")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf048 { get; set; }

        /// <summary>
        /// 門市轉回單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市轉回單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf049 { get; set; }

        /// <summary>
        /// 權重計算方式
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 1)]
        [MicroOrm.DisplayName("權重計算方式")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf050 { get; set; }

        /// <summary>
        /// 餘量分配規則
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 1)]
        [MicroOrm.DisplayName("餘量分配規則")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf051 { get; set; }

        /// <summary>
        /// 來客數統計依據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 1)]
        [MicroOrm.DisplayName("來客數統計依據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf052 { get; set; }

        /// <summary>
        /// 門市退貨單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市退貨單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf053 { get; set; }

        /// <summary>
        /// 中央工廠獨立核算
        /// </summary>
        [MicroOrm.DisplayName("中央工廠獨立核算")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf054 { get; set; }

        /// <summary>
        /// 中央工廠成品採購單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("中央工廠成品採購單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf055 { get; set; }

        /// <summary>
        /// 撿貨分類方式
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 1)]
        [MicroOrm.DisplayName("撿貨分類方式")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf056 { get; set; }

        /// <summary>
        /// 門市分類方式一
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("門市分類方式一")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf057 { get; set; }

        /// <summary>
        /// 門市分類方式二
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("門市分類方式二")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf058 { get; set; }

        /// <summary>
        /// 門市分類方式三
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("門市分類方式三")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf059 { get; set; }

        /// <summary>
        /// 門市分類方式四
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("門市分類方式四")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf060 { get; set; }

        /// <summary>
        /// 採購送工廠採購單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("採購送工廠採購單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf061 { get; set; }

        /// <summary>
        /// 採購送工廠品號類別
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("採購送工廠品號類別")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf062 { get; set; }

        /// <summary>
        /// 中央工廠托工製令單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("中央工廠托工製令單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf063 { get; set; }

        /// <summary>
        /// 中央工廠成品托工單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("中央工廠成品托工單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf064 { get; set; }

        /// <summary>
        /// 托工送工廠採購單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("托工送工廠採購單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf065 { get; set; }

        /// <summary>
        /// 托工送工廠品號類別
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 200)]
        [MicroOrm.DisplayName("托工送工廠品號類別")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf066 { get; set; }

        /// <summary>
        /// 生產推算考慮BOM損耗率
        /// </summary>
        [MicroOrm.DisplayName("生產推算考慮BOM損耗率")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf067 { get; set; }

        /// <summary>
        /// VV POS雲端地址
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 100)]
        [MicroOrm.DisplayName("VVPOS雲端地址")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf068 { get; set; }

        /// <summary>
        /// VV POS用戶名
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 30)]
        [MicroOrm.DisplayName("VVPOS用戶名")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf069 { get; set; }

        /// <summary>
        /// VV POS密碼
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 30)]
        [MicroOrm.DisplayName("VVPOS密碼")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf070 { get; set; }

        /// <summary>
        /// VV POS伺服器類型
        /// </summary>
        [MicroOrm.DisplayName("VVPOS服務器類型")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf071 { get; set; }

        /// <summary>
        /// VV POS資料庫地址
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 100)]
        [MicroOrm.DisplayName("VVPOS資料庫地址")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf072 { get; set; }

        /// <summary>
        /// 加盟門市付款後配送
        /// </summary>
        [MicroOrm.DisplayName("加盟門市付款後配送")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf073 { get; set; }

        /// <summary>
        /// 加盟門市未付款檢查方式
        /// </summary>
        [MicroOrm.DisplayName("加盟門市未付款檢查方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf074 { get; set; }

        /// <summary>
        /// 拒絕許可密碼
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("拒絕許可密碼")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf075 { get; set; }

        /// <summary>
        /// 加盟門市運費應收憑單單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("加盟門市運費應收憑單單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf076 { get; set; }

        /// <summary>
        /// 資料中心資料庫伺服器
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 30)]
        [MicroOrm.DisplayName("資料中心資料庫服務器")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf077 { get; set; }

        /// <summary>
        /// 資料中心資料庫
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 30)]
        [MicroOrm.DisplayName("資料中心資料庫")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf078 { get; set; }

        /// <summary>
        /// 資料中心資料庫用戶名
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("資料中心資料庫用戶名")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf079 { get; set; }

        /// <summary>
        /// 資料中心資料庫密碼
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("資料中心資料庫密碼")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf080 { get; set; }

        /// <summary>
        /// 配送單經確認後才能發送到門市
        /// </summary>
        [MicroOrm.DisplayName("配送單經確認後才能發送到門市")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf081 { get; set; }

        /// <summary>
        /// BW門市營業系統根據叫貨對象採用不同底稿進行叫貨
        /// </summary>
        [MicroOrm.DisplayName("BW門市營業系統根據叫貨對象採用不同底稿進行叫貨")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf082 { get; set; }

        /// <summary>
        /// 門市物品領用單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市物品領用單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf083 { get; set; }

        /// <summary>
        /// 叫貨前置天數
        /// </summary>
        [MicroOrm.DisplayName("叫貨前置天數")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf084 { get; set; }

        /// <summary>
        /// 加急後延時數
        /// </summary>
        [MicroOrm.DisplayName("加急後延時數")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf085 { get; set; }

        /// <summary>
        /// 到貨時段
        /// </summary>
        [MicroOrm.DisplayName("到貨時段")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf086 { get; set; }

        /// <summary>
        /// 採用門市月預定配送日期排程，門市無配送日期排程不能叫貨
        /// </summary>
        [MicroOrm.DisplayName("採用門市月預定配送日期排程，門市無配送日期排程不能")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf087 { get; set; }

        /// <summary>
        /// 團購訂單撿貨配送時根據訂單單據自動生產入庫
        /// </summary>
        [MicroOrm.DisplayName("團購訂單撿貨配送時根據訂單單據自動生產入庫")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf088 { get; set; }

        /// <summary>
        /// 團購訂單自動生產入庫單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("團購訂單自動生產入庫單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf089 { get; set; }

        /// <summary>
        /// 門市補貨訂單
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市補貨訂單")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf090 { get; set; }

        /// <summary>
        /// 門市試吃單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市試吃單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf091 { get; set; }

        /// <summary>
        /// 門市贈送單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市贈送單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf092 { get; set; }

        /// <summary>
        /// 門市零用金收支單據
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("門市零用金收支單據")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf093 { get; set; }

        /// <summary>
        /// BW門市叫貨日和配送日採用固定日期天數控制
        /// </summary>
        [MicroOrm.DisplayName("BW門市叫貨日和配送日採用固定日期天數控制")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf094 { get; set; }

        /// <summary>
        /// 日叫貨截止點類型
        /// </summary>
        [MicroOrm.DisplayName("日叫貨截止點類型")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf095 { get; set; }

        /// <summary>
        /// 日叫貨截止時點
        /// </summary>
        [MicroOrm.DisplayName("日叫貨截止時點")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf096 { get; set; }

        /// <summary>
        /// 收貨稽核補單調整倉庫
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("收貨稽核補單調整倉庫")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf097 { get; set; }

        /// <summary>
        /// BW門市間調撥依照授權範圍管控
        /// </summary>
        [MicroOrm.DisplayName("門市間調撥依照授權範圍管控")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf098 { get; set; }

        /// <summary>
        /// BW門市轉退回核定同意後才能生效
        /// </summary>
        [MicroOrm.DisplayName("門市轉退回核定同意後生效")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf100 { get; set; }

        /// <summary>
        /// 門市轉退回單據待核定有效天數
        /// </summary>
        [MicroOrm.DisplayName("門市轉退回有效天數")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf101 { get; set; }

        /// <summary>
        /// BW門市轉退回核定審核後通過提示方式,0:消息提醒  1:郵件通知
        /// </summary>
        [MicroOrm.DisplayName("門市轉退回核定提示方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf102 { get; set; }

        /// <summary>
        /// BW門市報廢必須上傳附檔
        /// </summary>
        [MicroOrm.DisplayName("BW門市報廢必須上傳附檔")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf103 { get; set; }

        /// <summary>
        /// BW門市退回必須上傳附檔
        /// </summary>
        [MicroOrm.DisplayName("BW門市退回必須上傳附檔")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf104 { get; set; }

        /// <summary>
        /// 其他一門市叫貨類別
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 60)]
        [MicroOrm.DisplayName("其他一門市叫貨類別")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf105 { get; set; }

        /// <summary>
        /// 其他一門市叫貨後幾天配送
        /// </summary>
        [MicroOrm.DisplayName("其他一門市叫貨後幾天配送")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf106 { get; set; }

        /// <summary>
        /// 其他一叫貨截止時點
        /// </summary>
        [MicroOrm.DisplayName("其他一叫貨截止時點")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf107 { get; set; }

        /// <summary>
        /// 其他二門市叫貨類別
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 60)]
        [MicroOrm.DisplayName("其他二門市叫貨類別")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf108 { get; set; }

        /// <summary>
        /// 其他二門市叫貨後幾天配送
        /// </summary>
        [MicroOrm.DisplayName("其他二門市叫貨後幾天配送")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf109 { get; set; }

        /// <summary>
        /// 其他二叫貨截止時點
        /// </summary>
        [MicroOrm.DisplayName("其他二叫貨截止時點")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf110 { get; set; }

        /// <summary>
        /// BW門市服務費品號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("服務費品號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf111 { get; set; }

        /// <summary>
        /// BW配送單默認為新單據,由批次配送作業核准
        /// </summary>
        [MicroOrm.DisplayName("配送單默認為新單據,由批次配送作業核准")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf112 { get; set; }

        /// <summary>
        /// 叫貨說明對於原因大類,廢棄
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("叫貨說明對於原因大類")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf113 { get; set; }

        /// <summary>
        /// 叫貨說明對於原因中類,廢棄
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("叫貨說明對於原因中類")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf114 { get; set; }

        /// <summary>
        /// BW門市只能下拉選擇叫貨說明,廢棄
        /// </summary>
        [MicroOrm.DisplayName("BW門市只能下拉選擇叫貨說明")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf115 { get; set; }

        /// <summary>
        /// 整張折扣品號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("整張折扣品號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf116 { get; set; }

        /// <summary>
        /// 團購客訂單業績歸屬,1:歸銷售門市,2:歸送貨門市
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 1)]
        [MicroOrm.DisplayName("團購客訂單業績歸屬")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf117 { get; set; }

        /// <summary>
        /// 客訂單的訂金沖抵品號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("客訂單的訂金沖抵品號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf118 { get; set; }

        /// <summary>
        /// BW加盟門市ACH扣款成功後配送
        /// </summary>
        [MicroOrm.DisplayName("加盟門市ACH扣款成功後配送")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf119 { get; set; }

        /// <summary>
        /// BW加盟門市ACH扣款檢查方式
        /// </summary>
        [MicroOrm.DisplayName("加盟門市ACH扣款檢查方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf120 { get; set; }

        /// <summary>
        /// BW最大允許ACH扣款連續不成功次數
        /// </summary>
        [MicroOrm.DisplayName("最大允許ACH扣款連續不成功次數")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf121 { get; set; }

        /// <summary>
        /// BW采购进/退货时默认采用厂商价格
        /// </summary>
        [MicroOrm.DisplayName("BW採購進/退貨時默認採用廠商價格")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf122 { get; set; }

        /// <summary>
        /// BW加盟門市叫貨後通過銀行進行線上付款
        /// </summary>
        [MicroOrm.DisplayName("BW加盟門市叫貨後通過銀行進行線上付款")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf123 { get; set; }

        /// <summary>
        /// 中國信託企業識別碼(虛擬賬號)
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("中國信託企業識別碼（虛擬賬號）")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf124 { get; set; }

        /// <summary>
        /// 特店編號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("特店編號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf125 { get; set; }

        /// <summary>
        /// 特店授權代號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("特店授權代號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf126 { get; set; }

        /// <summary>
        /// 授權終端機號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("授權終端機號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf127 { get; set; }

        /// <summary>
        /// 网络ATM URL交易界面地址
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 100)]
        [MicroOrm.DisplayName("網絡ATMURL交易界面地址")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf128 { get; set; }

        /// <summary>
        /// 帳務後台登錄的壓碼Key
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 40)]
        [MicroOrm.DisplayName("帳務後台登錄的壓碼Key")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf129 { get; set; }

        /// <summary>
        /// 叫貨線上付款合作對象,0:藍新虛擬賬號,1:支付寶即時交易,2:藍新信用卡
        /// </summary>
        [MicroOrm.DisplayName("叫貨線上付款合作對象")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf130 { get; set; }

        /// <summary>
        /// 藍新虛擬賬號特店編號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("藍新虛擬賬號-特店編號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf131 { get; set; }

        /// <summary>
        /// 藍新虛擬賬號賬戶檢碼Code
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 40)]
        [MicroOrm.DisplayName("藍新虛擬賬號-賬戶檢碼Code")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf132 { get; set; }

        /// <summary>
        /// 藍新虛擬賬號网络ATM URL交易界面地址
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 100)]
        [MicroOrm.DisplayName("藍新虛擬賬號-網絡ATMURL交易界面地址")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf133 { get; set; }

        /// <summary>
        /// 藍新虛擬賬號网络ATM URL查詢和重取交易界面地址
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 100)]
        [MicroOrm.DisplayName("藍新虛擬賬號-網絡ATMURL查詢和重取交易界面地址")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf134 { get; set; }

        /// <summary>
        /// 藍新信用卡特店編號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 10)]
        [MicroOrm.DisplayName("藍新信用卡-特店編號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf135 { get; set; }

        /// <summary>
        /// 藍新信用卡賬戶檢碼Code
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 40)]
        [MicroOrm.DisplayName("藍新信用卡-賬戶檢碼Code")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf136 { get; set; }

        /// <summary>
        /// 藍新信用卡网络ATM URL交易界面地址
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 100)]
        [MicroOrm.DisplayName("藍新信用卡-網絡ATMURL交易界面地址")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf137 { get; set; }

        /// <summary>
        /// 根據配送排程的前置天數預設叫貨日期
        /// </summary>
        [MicroOrm.Column, JsonProperty]
        [MicroOrm.DisplayName("根據配送排程的前置天數預設叫貨日期")]
        public bool? Kamf138 { get; set; }

        /// <summary>
        /// BW線上金流付款期限
        /// </summary>
        [MicroOrm.DisplayName("線上金流付款期限")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf139 { get; set; }

        /// <summary>
        /// BW加盟銷貨退回的立賬金額加入線上金流餘額中
        /// </summary>
        [MicroOrm.DisplayName("加盟門市銷貨退回的立賬金額加入線上金流餘額中")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf140 { get; set; }

        /// <summary>
        /// BW總部宅配/外送時，客訂單在門市POS上完成銷售收銀
        /// </summary>
        [MicroOrm.DisplayName("總部宅配/外送時，客訂單在門市POS上完成銷售收銀")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf141 { get; set; }

        /// <summary>
        /// BW客訂單訂金來源,1:叫貨使用,2:預收訂金
        /// </summary>
        [MicroOrm.DisplayName("客訂單訂金來源")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf142 { get; set; }

        /// <summary>
        /// BW支付宝合作者身份ID
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 24)]
        [MicroOrm.DisplayName("支付寶合作者身份ID")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf143 { get; set; }

        /// <summary>
        /// BW支付宝交易安全???
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 60)]
        [MicroOrm.DisplayName("支付寶交易安全???")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf144 { get; set; }

        /// <summary>
        /// 支付宝订购商品统一名称
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 200)]
        [MicroOrm.DisplayName("支付寶訂購商品統一名稱")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf145 { get; set; }

        /// <summary>
        /// BW支付宝卖家账号
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 100)]
        [MicroOrm.DisplayName("支付寶賣家賬號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf146 { get; set; }

        /// <summary>
        /// 支付宝分润账号
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 100)]
        [MicroOrm.DisplayName("支付寶分潤賬號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf147 { get; set; }

        /// <summary>
        /// 支付宝分润比率
        /// </summary>
        [MicroOrm.DisplayName("支付寶分潤比率")]
        [MicroOrm.Column, JsonProperty]
        public decimal? Kamf148 { get; set; }

        /// <summary>
        /// 支付宝分润备注
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 50)]
        [MicroOrm.DisplayName("支付寶分潤備註")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf149 { get; set; }

        /// <summary>
        /// 支付宝用户1商家或机构2服务商3安全机构4军警政4
        /// </summary>
        [MicroOrm.DisplayName("支付寶用戶別")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf150 { get; set; }

        /// <summary>
        /// 採用門市月預定配送日期排程，門市無配送日期排程依固定日期天數控制
        /// </summary>
        [MicroOrm.DisplayName("採用門市月預定配送日期排程，門市無配送日期排程依固")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf151 { get; set; }

        /// <summary>
        /// 採用門市月預定配送日期排程
        /// </summary>
        [MicroOrm.DisplayName("採用門市月預定配送日期排程")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf152 { get; set; }

        /// <summary>
        /// 萬元訂貨單位別,0-采购件,1-转换件
        /// </summary>
        [MicroOrm.DisplayName("萬元訂貨單位別")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf153 { get; set; }

        /// <summary>
        /// 萬元訂貨計算方式,0-销售额，1-销售量
        /// </summary>
        [MicroOrm.DisplayName("萬元訂貨計算方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf154 { get; set; }

        /// <summary>
        /// BW網站URL地址
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 100)]
        [MicroOrm.DisplayName("BW網站URL地址")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf155 { get; set; }

        /// <summary>
        /// 品號稽核領/退料分攤天數
        /// </summary>
        [MicroOrm.DisplayName("品號稽核領/退料分攤天數")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf156 { get; set; }

        /// <summary>
        /// 加盟客戶未超過信用額度時配送
        /// </summary>
        [MicroOrm.DisplayName("加盟客戶未超過信用額度時配送")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf157 { get; set; }

        /// <summary>
        /// 叫貨線上付款時，不能修改已提交的叫貨單
        /// </summary>
        [MicroOrm.DisplayName("叫貨線上付款時，不能修改已提交的叫貨單")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf158 { get; set; }

        /// <summary>
        /// 中央氣象局API的Key
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 60)]
        [MicroOrm.DisplayName("中央氣象局API的Key")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf159 { get; set; }

        /// <summary>
        /// 支持品號團購底稿按照實體單位進行叫貨
        /// </summary>
        [MicroOrm.DisplayName("BW支持品號底稿實體單位")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf160 { get; set; }

        /// <summary>
        /// BW門市採購模式,1:按照實體單位欄位進行叫貨,2:按照叫貨單位欄位進行叫貨
        /// </summary>
        [MicroOrm.DisplayName("BW門市採購底稿模式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf161 { get; set; }

        /// <summary>
        /// BW廠商退貨必須上傳附檔
        /// </summary>
        [MicroOrm.DisplayName("BW廠商退貨必須上傳附檔")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf162 { get; set; }

        /// <summary>
        /// BW門市收貨可延遲收貨天數
        /// </summary>
        [MicroOrm.DisplayName("BW門市收貨可延遲收貨天數")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf163 { get; set; }

        /// <summary>
        /// BW門市根據盤點期別採用不同底稿進行盤點
        /// </summary>
        [MicroOrm.DisplayName("BW門市根據盤點期別採用不同底稿進行盤點")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf164 { get; set; }

        /// <summary>
        /// BW盤點期別一
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("盤點期別一")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf165 { get; set; }

        /// <summary>
        /// BW盤點期別二
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("盤點期別二")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf166 { get; set; }

        /// <summary>
        /// BW盤點期別三
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("盤點期別三")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf167 { get; set; }

        /// <summary>
        /// BW盤點期別四
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("盤點期別四")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf168 { get; set; }

        /// <summary>
        /// BW盤點期別五
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("盤點期別五")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf169 { get; set; }

        /// <summary>
        /// BW盤點期別六
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("盤點期別六")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf170 { get; set; }

        /// <summary>
        /// BW加盟門市收貨確認後入庫
        /// </summary>
        [MicroOrm.DisplayName("BW加盟門市收貨確認後入庫")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf171 { get; set; }

        /// <summary>
        /// BW月配送排程門市叫貨提醒格式
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 200)]
        [MicroOrm.DisplayName("月配送排程門市叫貨提醒格式")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf172 { get; set; }

        /// <summary>
        /// BW品號稽核賬面量為負數時,默認盤點量為零
        /// </summary>
        [MicroOrm.DisplayName("品號稽核賬面量為負數時，默認盤點量為零")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf173 { get; set; }

        /// <summary>
        /// BW進貨整張折扣/其他費用 對應品號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("BW進貨整張折扣/其他費用 對應品號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf174 { get; set; }

        /// <summary>
        /// BW進貨整張金額不能大於原單金額
        /// </summary>
        [MicroOrm.DisplayName("BW進貨整張金額不能大於原單金額")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf175 { get; set; }

        /// <summary>
        /// BW進貨計價數量不能大於進貨數量
        /// </summary>
        [MicroOrm.DisplayName("BW進貨計價數量不能大於進貨數量")]
        [MicroOrm.Column, JsonProperty]
        public bool? Kamf176 { get; set; }

        /// <summary>
        /// BW進貨發票開立方式
        /// </summary>
        [MicroOrm.DisplayName("BW進貨發票開立方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf177 { get; set; }

        /// <summary>
        /// 訂單地址去掉字符
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 200)]
        [MicroOrm.DisplayName("訂單地址去掉字符")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf178 { get; set; }

        /// <summary>
        /// 重複訂單交貨時間相差天數
        /// </summary>
        [MicroOrm.DisplayName("重複訂單交貨時間相差天數")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf179 { get; set; }

        /// <summary>
        /// BW叫貨管理費比率
        /// </summary>
        [MicroOrm.DisplayName("叫貨管理費比率")]
        [MicroOrm.Column, JsonProperty]
        public decimal? Kamf180 { get; set; }

        /// <summary>
        /// 叫貨運費對應虛擬品號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("叫貨運費對應虛擬品號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf181 { get; set; }

        /// <summary>
        /// 叫貨管理費對應虛擬品號
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("叫貨管理費對應虛擬品號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf182 { get; set; }

        /// <summary>
        /// 門市叫貨自行預測方式
        /// </summary>
        [MicroOrm.DisplayName("門市叫貨自行預測方式")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf183 { get; set; }

        /// <summary>
        /// 門市叫貨自行預測前幾次
        /// </summary>
        [MicroOrm.DisplayName("門市叫貨自行預測前幾次")]
        [MicroOrm.Column, JsonProperty]
        public int? Kamf184 { get; set; }

        /// <summary>
        /// BW門市經營分析原料單價別
        /// </summary>
        [MicroOrm.DisplayName("BW門市經營分析原料單價別")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf185 { get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>
        [MicroOrm.RequiredField(ValidateAt.Create)]
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 6)]
        [MicroOrm.DisplayName("企業別代號")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf710 { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        [MicroOrm.RequiredField(ValidateAt.Create)]
        [MicroOrm.DisplayName("GUID")]
        [MicroOrm.Column, JsonProperty]
        public Guid? Kamf800 { get; set; }

        /// <summary>
        /// 原單號讀取過來的guid，用來紀錄筆數
        /// </summary>
        [MicroOrm.DisplayName("")]
        [MicroOrm.Column, JsonProperty]
        public Guid? Kamf880 { get; set; }

        /// <summary>
        /// 建立人員
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("建立人員")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf996 { get; set; }

        /// <summary>
        /// 建立日期
        /// </summary>
        [MicroOrm.DisplayName("建立日期")]
        [MicroOrm.Column, JsonProperty]
        public DateTime? Kamf997 { get; set; }

        /// <summary>
        /// 上次修改人員
        /// </summary>
        [MicroOrm.MaxStringLength(Core.MicroOrm.ValidateAt.Create_Update, 20)]
        [MicroOrm.DisplayName("上次修改人員")]
        [MicroOrm.Column, JsonProperty]
        public string Kamf998 { get; set; }

        /// <summary>
        /// 上次修改日期
        /// </summary>
        [MicroOrm.DisplayName("上次修改日期")]
        [MicroOrm.Column, JsonProperty]
        public DateTime? Kamf999 { get; set; }

        /// <summary>
        /// 撿貨原則二比率
        /// </summary>
        [MicroOrm.DisplayName("撿貨原則二比率")]
        [MicroOrm.Column, JsonProperty]
        public decimal? Kamfa01irat { get; set; }
    }
}
