using System;

namespace Winton.Core.App
{
    /// <summary>
    /// 共用語系檔
    /// </summary>
    public static class TranslateCore
    {
        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 處理中 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 訊息 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 錯誤 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 注意 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 確認 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 取消 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 刪除 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 確定 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 是 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 否 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 沒有可選擇資料 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 遠端失敗 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 遠端失敗無法反序列化 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 請選擇 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 下載檔案中 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 請輸入 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 保存 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 旋轉 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 選擇日期 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 開啟權限 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 需要開啟允許未知來源權限 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 請選擇開始日期 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 請選擇結束日期 { get; private set; }

        /// <summary>
        /// No Translate
        /// </summary>
        /// <value>No Translate</value>
        public static string 開始日期不能大於結束日期 { get; private set; }

        /// <summary>
        /// Initializes the specified localize type.
        /// </summary>
        /// <param name="localizeType">Type of the localize.</param>
        public static void Initialize(string localizeType = "ZH-TW")
        {
            // Unknown codes go to default, which re-enters with "ZH-TW", so anything unmatched
            // gets traditional Chinese. Matching is exact and case-sensitive: "zh-tw" falls back
            // too. A null code also reaches default. Every property is null until this has run
            // once.
            switch (localizeType)
            {
                // Each case must assign every property. A text added to one branch only stays
                // null, or keeps its earlier language after switching.
                case "ZH-TW":
                    處理中 = "處理中...";
                    訊息 = "訊息";
                    注意 = "注意";
                    錯誤 = "錯誤";
                    確認 = "確認";
                    取消 = "取消";
                    刪除 = "刪除";
                    確定 = "確定";
                    是 = "是";
                    否 = "否";
                    沒有可選擇資料 = "沒有可選擇資料!!";
                    遠端失敗 = "遠端POST到{0}{1}失敗！\r\n可能原因: {2}";
                    // Takes four format arguments; {3} receives the raw JSON text that could not
                    // be deserialized.
                    遠端失敗無法反序列化 = "遠端POST到{0}{1}失敗！\r\n無法反序列化 JsonResponseModel, 可能原因: {2}\r\nJSON: {3}";
                    請選擇 = "請選擇...";
                    下載檔案中 = "下載檔案中...";
                    請輸入 = "請輸入";
                    保存 = "保存";
                    旋轉 = "旋轉";
                    選擇日期 = "選擇日期";
                    開啟權限 = "開啟權限";
                    需要開啟允許未知來源權限 = "安裝應用需要允許安裝不明應用程式權限，請去設定中開啟權限";
                    請選擇開始日期 = "請選擇開始日期";
                    請選擇結束日期 = "請選擇結束日期";
                    開始日期不能大於結束日期 = "開始日期不能大於結束日期";


                    break;
                case "ZH-CN":
                    處理中 = "处理中...";
                    訊息 = "讯息";
                    注意 = "注意";
                    錯誤 = "错误";
                    確認 = "确认";
                    取消 = "取消";
                    刪除 = "删除";
                    確定 = "确定";
                    是 = "是";
                    否 = "否";
                    沒有可選擇資料 = "没有可选择资料!!";
                    遠端失敗 = "远端POST到{0}{1}失败！\r\n可能原因: {2}";
                    遠端失敗無法反序列化 = "远端POST到{0}{1}失败！\r\n无法反序列化 JsonResponseModel, 可能原因: {2}\r\nJSON: {3}";
                    請選擇 = "请选择...";
                    下載檔案中 = "下载档案中...";
                    請輸入 = "请输入";
                    保存 = "保存";
                    旋轉 = "旋转";
                    選擇日期 = "选择日期";
                    開啟權限 = "开启权限";
                    需要開啟允許未知來源權限 = "安装应用需要打开未知来源权限，请去设置中开启权限";
                    請選擇開始日期 = "请选择开始日期";
                    請選擇結束日期 = "请选择结束日期";
                    開始日期不能大於結束日期 = "开始日期不能大于结束日期";


                    break;
                // The recursion ends after one step because "ZH-TW" always matches the first case.
                default:
                    Initialize();
                    break;
            }
        }
    }
}
