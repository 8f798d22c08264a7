/*
 * Localizes fixed UI and error strings written in Traditional Chinese. CoreMsg.Get finds the
 * string's position in Msg_Tw and, when the current culture is zh-CN, returns the Simplified
 * Chinese string at the same position in Msg_Cn. The two tables are parallel: Msg_Tw maps each
 * Traditional string to an index from 0 to 132, and Msg_Cn holds the matching text at that index.
 * Any new entry must therefore go into both tables at the same position. Each table is built once,
 * on first use, and shared by all callers.
 */
using Winton.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Winton.Core.Resource
{
    // 代理訊息
    public class CoreMsg
    {
        /// <summary>
        /// Lazy&lt;T&gt; created with a factory alone is thread-safe, so each table is built at
        /// most once even when first calls overlap. The Cn table is built only when a zh-CN lookup
        /// finds a match.
        /// </summary>
        private static readonly Lazy<Msg_Tw> lazyTw =
        new Lazy<Msg_Tw>(() => new Msg_Tw());
        private static readonly Lazy<Msg_Cn> lazyCn =
        new Lazy<Msg_Cn>(() => new Msg_Cn());

        private static Msg_Cn InstanceCn
        {
            get
            {
                return lazyCn.Value;
            }
        }
        
        private static Msg_Tw InstanceTw
        {
            get
            {
                return lazyTw.Value;
            }
        }

        /// <summary>
        /// Example: Get("刪除") under culture "zh-cn" is upper-cased to "ZH-CN", finds index 49 in
        /// Msg_Tw and returns Msg_Cn.Datas[49], "删除". Under "en-US" the index is still looked up,
        /// but the input comes back unchanged.
        /// </summary>
        public static string Get(string value)
        {
            // With no CoreEnvironment instance the culture cannot be read, so the text is returned
            // untouched before any table is built.
            if(Winton.Core.CoreEnvironment.Instance == null){
                return value;
            }
            // Upper-casing lets "zh-tw" and "ZH-TW" match the same comparisons.
            var culture = Winton.Core.CoreEnvironment.GetCulture().ToUpper();
            // The inputs are the Msg_Tw keys themselves, so zh-TW needs no lookup and neither
            // table is built.
            if (culture == "ZH-TW")
            {
                return value;
            }
            var index = InstanceTw.Index(value);
            // A string absent from the table goes to CoreEnvironment.Translate only for zh-CN.
            // Every other culture gets the input back.
            if (index == -1)
            {
                if (culture == "ZH-CN")
                {
                    return Winton.Core.CoreEnvironment.Translate(value);
                }
                return value;
            }
            // A matched index changes the text only for zh-CN. For example, en-US still receives
            // the Traditional input.
            if (culture == "ZH-CN")
            {
                return InstanceCn.Get(index);
            }
            return value;
        }

    }

    /// <summary>
    /// Simplified Chinese strings stored by position. Get reads the array directly, so an index
    /// outside 0 to 132 throws IndexOutOfRangeException. CoreMsg passes only indexes taken from
    /// Msg_Tw.
    /// </summary>
    public class Msg_Cn
    {
        /// <summary>
        /// Settable and held in a shared lazy instance, so replacing the array changes every later
        /// zh-CN lookup.
        /// </summary>
        public string[] Datas { get; set; }
        public string Get(int value)
        {
            return Datas[value];
        }
        public Msg_Cn()
        {
            // Size 133 covers indexes 0 to 132, the highest value Msg_Tw maps to. A slot left
            // unassigned would make Get return null.
            Datas = new string[133];
            // Placeholders such as {0} and {1} sit where they do in the matching Traditional key.
            // That way the same format arguments fill either version.
            Datas[0] = "删除发生错误！{0}";
            Datas[1] = "{0} 已存在，可能原因为 :";
            Datas[2] = "储存发生错误！{0}";
            Datas[3] = "{0} 长度不能超过 {1} byte!!";
            Datas[4] = "{0} 小数位数不能超过 {1} !!";
            Datas[5] = "{0} 必须输入!!";
            Datas[6] = "直";
            Datas[7] = "横";
            Datas[8] = "公分";
            Datas[9] = "公厘";
            Datas[10] = "英寸";
            Datas[11] = "单位";
            Datas[12] = "纸张";
            Datas[13] = "方向";
            Datas[14] = "页宽";
            Datas[15] = "页高";
            Datas[16] = "上边界";
            Datas[17] = "右边界";
            Datas[18] = "下边界";
            Datas[19] = "左边界";
            Datas[20] = "Byte数";
            Datas[21] = "上页";
            Datas[22] = "上框线";
            Datas[23] = "下页";
            Datas[24] = "下框线";
            Datas[25] = "子报表";
            Datas[26] = "已用";
            Datas[27] = "已存在";
            Datas[28] = "不能合并其他合并栏位";
            Datas[29] = "允许自动增加行高";
            Datas[30] = "内容宽度";
            Datas[31] = "少";
            Datas[32] = "文字";
            Datas[33] = "主资料";
            Datas[34] = "功能";
            Datas[35] = "右框线";
            Datas[36] = "左框线";
            Datas[37] = "未设定";
            Datas[38] = "末页";
            Datas[39] = "列印 PDF";
            Datas[40] = "合并行";
            Datas[41] = "合并栏";
            Datas[42] = "合计";
            Datas[43] = "合计栏位值";
            Datas[44] = "多";
            Datas[45] = "字型";
            Datas[46] = "字型大小";
            Datas[47] = "字型颜色";
            Datas[48] = "删行";
            Datas[49] = "删除";
            Datas[50] = "删栏";
            Datas[51] = "含";
            Datas[52] = "没有任何资料";
            Datas[53] = "取消";
            Datas[54] = "取消复原";
            Datas[55] = "明细资料";
            Datas[56] = "空白";
            Datas[57] = "表达式";
            Datas[58] = "返回";
            Datas[59] = "型态";
            Datas[60] = "查无资料";
            Datas[61] = "相同不显示";
            Datas[62] = "背景颜色";
            Datas[63] = "页次";
            Datas[64] = "页次/总页次";
            Datas[65] = "页尾";
            Datas[66] = "页首";
            Datas[67] = "首页";
            Datas[68] = "修改";
            Datas[69] = "框线";
            Datas[70] = "区块";
            Datas[71] = "条件";
            Datas[72] = "清空栏位";
            Datas[73] = "产品图片";
            Datas[74] = "设定";
            Datas[75] = "这是SheetName";
            Datas[76] = "单线";
            Datas[77] = "报表尾";
            Datas[78] = "报表首";
            Datas[79] = "报表范本设计";
            Datas[80] = "复原";
            Datas[81] = "插入";
            Datas[82] = "插行";
            Datas[83] = "插栏";
            Datas[84] = "换页";
            Datas[85] = "无";
            Datas[86] = "贴上";
            Datas[87] = "超过可合并的栏位数";
            Datas[88] = "汇出";
            Datas[89] = "汇出 PDF";
            Datas[90] = "汇出 XLS";
            Datas[91] = "新增";
            Datas[92] = "置中";
            Datas[93] = "群组";
            Datas[94] = "群组日期小计";
            Datas[95] = "群组尾";
            Datas[96] = "群组首";
            Datas[97] = "群组变动时显示";
            Datas[98] = "补满页";
            Datas[99] = "资料";
            Datas[100] = "资料源";
            Datas[101] = "资料编号";
            Datas[102] = "预设字型大小";
            Datas[103] = "预设边线";
            Datas[104] = "预览";
            Datas[105] = "对齐";
            Datas[106] = "制表日期";
            Datas[107] = "制表时间";
            Datas[108] = "增行";
            Datas[109] = "增栏";
            Datas[110] = "标题";
            Datas[111] = "确定删除?";
            Datas[112] = "编号";
            Datas[113] = "复制";
            Datas[114] = "靠右";
            Datas[115] = "靠左";
            Datas[116] = "储存";
            Datas[117] = "储存成功";
            Datas[118] = "总页次";
            Datas[119] = "栏位";
            Datas[120] = "栏宽";
            Datas[121] = "公司名称";
            Datas[122] = "报表名称";
            Datas[123] = "制表人员";
            Datas[124] = "请选择资料源";
            Datas[125] = "请选择欲合计的栏位";
            Datas[126] = "设计";
            Datas[127] = "系统范本不允许删除!";
            Datas[128] = "确定要删除范本吗?";
            Datas[129] = "请输入新范本名称";
            Datas[130] = "另存范本";
            Datas[131] = "删除范本";
            Datas[132] = "系统范本不允许修改!";
        }
    }

    /// <summary>
    /// Reverse lookup from a Traditional Chinese string to its position in Msg_Cn.
    /// </summary>
    public class Msg_Tw
    {
        public Dictionary<string, int> Datas { get; set; }
        /// <summary>
        /// Returns -1 as the not-found result instead of throwing. TryGetValue resets index to 0 on
        /// a miss, which is why the explicit -1 is needed.
        /// </summary>
        public int Index(string value)
        {
            var index = 0;
            if (Datas.TryGetValue(value, out index)) { return index; }
            return -1;
        }
        /// <summary>
        /// Same dictionary lookup as Index, reporting only whether the key exists.
        /// </summary>
        public bool Has(string value)
        {
            return Datas.ContainsKey(value);
        }
        public Msg_Tw()
        {
            // Uses the default string comparer, so matching is exact and ordinal: case, spaces and
            // punctuation must all be identical. Add throws ArgumentException on a duplicate key,
            // so the constructor fails if any string appears twice.
            Datas = new Dictionary<string, int>();
            // Each value names the Msg_Cn slot for the same text. For example, "刪除" maps to 49,
            // and Datas[49] is "删除".
            Datas.Add("刪除發生錯誤！{0}", 0);
            Datas.Add("{0} 已存在，可能原因為 :", 1);
            Datas.Add("儲存發生錯誤！{0}", 2);
            Datas.Add("{0} 長度不能超過 {1} byte!!", 3);
            Datas.Add("{0} 小數位數不能超過 {1} !!", 4);
            Datas.Add("{0} 必須輸入!!", 5);
            Datas.Add("直", 6);
            Datas.Add("橫", 7);
            Datas.Add("公分", 8);
            Datas.Add("公厘", 9);
            Datas.Add("英吋", 10);
            Datas.Add("單位", 11);
            Datas.Add("紙張", 12);
            Datas.Add("方向", 13);
            Datas.Add("頁寬", 14);
            Datas.Add("頁高", 15);
            Datas.Add("上邊界", 16);
            Datas.Add("右邊界", 17);
            Datas.Add("下邊界", 18);
            Datas.Add("左邊界", 19);
            Datas.Add("Byte數", 20);
            Datas.Add("上頁", 21);
            Datas.Add("上框線", 22);
            Datas.Add("下頁", 23);
            Datas.Add("下框線", 24);
            Datas.Add("子報表", 25);
            Datas.Add("已用", 26);
            Datas.Add("已存在", 27);
            Datas.Add("不能合併其他合併欄位", 28);
            Datas.Add("允許自動增加行高", 29);
            Datas.Add("內容寬度", 30);
            Datas.Add("少", 31);
            Datas.Add("文字", 32);
            Datas.Add("主資料", 33);
            Datas.Add("功能", 34);
            Datas.Add("右框線", 35);
            Datas.Add("左框線", 36);
            Datas.Add("未設定", 37);
            Datas.Add("末頁", 38);
            Datas.Add("列印 PDF", 39);
            Datas.Add("合併行", 40);
            Datas.Add("合併欄", 41);
            Datas.Add("合計", 42);
            Datas.Add("合計欄位值", 43);
            Datas.Add("多", 44);
            Datas.Add("字型", 45);
            Datas.Add("字型大小", 46);
            Datas.Add("字型顏色", 47);
            Datas.Add("刪行", 48);
            Datas.Add("刪除", 49);
            Datas.Add("刪欄", 50);
            Datas.Add("含", 51);
            Datas.Add("沒有任何資料", 52);
            Datas.Add("取消", 53);
            Datas.Add("取消復原", 54);
            Datas.Add("明細資料", 55);
            Datas.Add("空白", 56);
            Datas.Add("表達式", 57);
            Datas.Add("返回", 58);
            Datas.Add("型態", 59);
            Datas.Add("查無資料", 60);
            Datas.Add("相同不顯示", 61);
            Datas.Add("背景顏色", 62);
            Datas.Add("頁次", 63);
            Datas.Add("頁次/總頁次", 64);
            Datas.Add("頁尾", 65);
            Datas.Add("頁首", 66);
            Datas.Add("首頁", 67);
            Datas.Add("修改", 68);
            Datas.Add("框線", 69);
            Datas.Add("區塊", 70);
            Datas.Add("條件", 71);
            Datas.Add("清空欄位", 72);
            Datas.Add("產品圖片", 73);
            Datas.Add("設定", 74);
            Datas.Add("這是SheetName", 75);
            Datas.Add("單線", 76);
            Datas.Add("報表尾", 77);
            Datas.Add("報表首", 78);
            Datas.Add("報表範本設計", 79);
            Datas.Add("復原", 80);
            Datas.Add("插入", 81);
            Datas.Add("插行", 82);
            Datas.Add("插欄", 83);
            Datas.Add("換頁", 84);
            Datas.Add("無", 85);
            Datas.Add("貼上", 86);
            Datas.Add("超過可合併的欄位數", 87);
            Datas.Add("匯出", 88);
            Datas.Add("匯出 PDF", 89);
            Datas.Add("匯出 XLS", 90);
            Datas.Add("新增", 91);
            Datas.Add("置中", 92);
            Datas.Add("群組", 93);
            Datas.Add("群組日期小計", 94);
            Datas.Add("群組尾", 95);
            Datas.Add("群組首", 96);
            Datas.Add("群組變動時顯示", 97);
            Datas.Add("補滿頁", 98);
            Datas.Add("資料", 99);
            Datas.Add("資料源", 100);
            Datas.Add("資料編號", 101);
            Datas.Add("預設字型大小", 102);
            Datas.Add("預設邊線", 103);
            Datas.Add("預覽", 104);
            Datas.Add("對齊", 105);
            Datas.Add("製表日期", 106);
            Datas.Add("製表時間", 107);
            Datas.Add("增行", 108);
            Datas.Add("增欄", 109);
            Datas.Add("標題", 110);
            Datas.Add("確定刪除?", 111);
            Datas.Add("編號", 112);
            Datas.Add("複製", 113);
            Datas.Add("靠右", 114);
            Datas.Add("靠左", 115);
            Datas.Add("儲存", 116);
            Datas.Add("儲存成功", 117);
            Datas.Add("總頁次", 118);
            Datas.Add("欄位", 119);
            Datas.Add("欄寬", 120);
            Datas.Add("公司名稱", 121);
            Datas.Add("報表名稱", 122);
            Datas.Add("製表人員", 123);
            Datas.Add("請選擇資料源", 124);
            Datas.Add("請選擇欲合計的欄位", 125);
            Datas.Add("設計", 126);
            Datas.Add("系統範本不允許刪除!", 127);
            Datas.Add("確定要刪除範本嗎?", 128);
            Datas.Add("請輸入新範本名稱", 129);
            Datas.Add("另存範本", 130);
            Datas.Add("刪除範本", 131);
            Datas.Add("系統範本不允許修改!", 132);
        }
    }
}
