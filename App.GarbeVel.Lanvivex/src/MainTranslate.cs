/*
 * Holds the Traditional (ZH-TW) and Simplified (ZH-CN) Chinese interface text for the app's
 * screens, plus a small checkout view model. A static holder creates one text object per screen,
 * and its Initialize passes a language code to each object's own Initialize. Each class shown here
 * switches on that code and assigns a literal string to every property, and any other code sends
 * it back through the ZH-TW branch. Until Initialize runs, the string properties of the classes
 * shown here are null, so Initialize must be called before any view reads them. The checkout model
 * keeps a quantity and a total and reports changes to listeners.
 */
using Winton.Core.App;
using App.GarbeVel.Lanvivex.ViewModels;

namespace App.GarbeVel.Lanvivex
{
    /// <summary>
    /// Single shared entry point for localized text: screens read strings through these static
    /// instances, so every screen sees the same language after one Initialize call.
    /// </summary>
    public static class LanvivexTranslate
    {

        /// <summary>
        /// Each field is created once, when the static class is first used, and holds null strings
        /// until Initialize fills it; the fields are not readonly, so assigning a new instance
        /// replaces it for every later reader and leaves it empty until its Initialize is called
        /// again.
        /// </summary>
        public static CommonTranslate Common = new CommonTranslate();
        /// <summary>
        /// Shared text for the login header and account menu, and the only shown text object whose
        /// properties can notify bound views after a language change.
        /// </summary>
        public static MainTranslate Main = new MainTranslate();                 //Main，為MasterDetail叫與的所有功能，這部分要定義出去，統一使用，才能統一規範
        public static BillStatusTranslate BillStatus = new BillStatusTranslate(); //BillStatus，電子單狀態，所有要用到這些語系要定義出來，並統一使用，規範做到統一，不要每個檔案都定義一組，無法統一規範，要統一使用都有問題
        /// <summary>
        /// Each WbpNNNN field pairs with the screen class of the same number; the trailing remark
        /// names the business screen it serves.
        /// </summary>
        public static Wbp2001Translate Wbp2001 = new Wbp2001Translate();        //首頁
        public static Wbp3001Translate Wbp3001 = new Wbp3001Translate();      //叫貨
        public static Wbp3002Translate Wbp3002 = new Wbp3002Translate();      //報廢
        public static Wbp3003Translate Wbp3003 = new Wbp3003Translate();      //盤點
        public static Wbp3004Translate Wbp3004 = new Wbp3004Translate();      //進貨
        public static Wbp3005Translate Wbp3005 = new Wbp3005Translate();      //撥出
        public static Wbp3008Translate Wbp3008 = new Wbp3008Translate();      //收貨
        public static Wbp3010Translate Wbp3010 = new Wbp3010Translate();      //撥入
        public static Wbp3011Translate Wbp3011 = new Wbp3011Translate();      //退貨
        public static Wbp3022Translate Wbp3022 = new Wbp3022Translate();      //採購
        public static Wbp3023Translate Wbp3023 = new Wbp3023Translate();      //進貨
        public static Wbp3024Translate Wbp3024 = new Wbp3024Translate();      //退貨
        public static Wbp3018Translate Wbp3018 = new Wbp3018Translate();      //試吃
        public static Wbp3019Translate Wbp3019 = new Wbp3019Translate();      //贈送
        public static Wbp3013Translate Wbp3013 = new Wbp3013Translate();      //領用
        /// <summary>
        /// Qualified through Translate, so this type is resolved in a different scope from the
        /// other text classes in this file.
        /// </summary>
        public static Translate.Wbp3007Translate Wbp3007 = new Translate.Wbp3007Translate();      //叫貨底稿叫貨



        /// <summary>
        /// Defaults to ZH-TW when called with no argument; calling it again with another code
        /// overwrites all the strings in place rather than creating new objects.
        /// </summary>
        public static void Initialize(string localizeType = "ZH-TW")
        {
            //所有語系文字通通讀取進來，以便使用
            Common.Initialize(localizeType);
            Main.Initialize(localizeType);
            BillStatus.Initialize(localizeType);
            Wbp2001.Initialize(localizeType);
            Wbp3001.Initialize(localizeType);
            Wbp3002.Initialize(localizeType);
            Wbp3003.Initialize(localizeType);
            Wbp3004.Initialize(localizeType);
            Wbp3005.Initialize(localizeType);
            Wbp3008.Initialize(localizeType);
            Wbp3010.Initialize(localizeType);
            Wbp3011.Initialize(localizeType);
            Wbp3022.Initialize(localizeType);
            Wbp3023.Initialize(localizeType);
            Wbp3024.Initialize(localizeType);
            Wbp3018.Initialize(localizeType);
            Wbp3019.Initialize(localizeType);
            Wbp3013.Initialize(localizeType);
            Wbp3007.Initialize(localizeType);
        }
    }

    /// <summary>
    /// Text for the login header and account area; it derives from ObservableViewModel so that a
    /// view bound to these properties can refresh when Initialize is called again at runtime.
    /// </summary>
    public class MainTranslate : ObservableViewModel
    {
        #region ======性質======

        #region MainHeaderView

        /// <summary>
        /// The backing stores here are private auto-properties rather than plain fields, and each
        /// public setter raises a change notification every time it is set, even when the value has
        /// not changed.
        /// </summary>
        private string _帳號登入 { get; set; }
        public string 帳號登入
        {
            get
            {
                return _帳號登入;
            }
            set
            {
                _帳號登入 = value;
                // The string passed must match the property name exactly, because it is the name
                // reported to listeners; renaming the property without changing this literal stops
                // the bound text from refreshing.
                this.OnPropertyChanged("帳號登入");
            }
        }


        /// <summary>
        /// Auto-properties with an internal setter like this one raise no change notification, so a
        /// view already showing them keeps the old language after a later Initialize until it reads
        /// them again.
        /// </summary>
        public string 請按去修改輸入IP地址 { get; internal set; }

        private string _去修改 { get; set; }
        public string 去修改
        {
            get
            {
                return _去修改;
            }
            set
            {
                _去修改 = value;
                this.OnPropertyChanged("去修改");
            }
        }


        public string IP設置 { get; internal set; }
        public string 請輸入IP地址 { get; internal set; }

        private string _帳號 { get; set; }
        public string 帳號
        {
            get
            {
                return _帳號;
            }
            set
            {
                _帳號 = value;
                this.OnPropertyChanged("帳號");
            }
        }


        private string _請輸入帳號 { get; set; }
        public string 請輸入帳號
        {
            get
            {
                return _請輸入帳號;
            }
            set
            {
                _請輸入帳號 = value;
                this.OnPropertyChanged("請輸入帳號");
            }
        }

        private string _客戶代號 { get; set; }
        public string 客戶代號
        {
            get
            {
                return _客戶代號;
            }
            set
            {
                _客戶代號 = value;
                this.OnPropertyChanged("客戶代號");
            }
        }


        private string _請輸入客戶代號 { get; set; }
        public string 請輸入客戶代號
        {
            get
            {
                return _請輸入客戶代號;
            }
            set
            {
                _請輸入客戶代號 = value;
                this.OnPropertyChanged("請輸入客戶代號");
            }
        }

        private string _門市代號 { get; set; }
        public string 門市代號
        {
            get
            {
                return _門市代號;
            }
            set
            {
                _門市代號 = value;
                this.OnPropertyChanged("門市代號");
            }
        }


        private string _請輸入門市代號 { get; set; }
        public string 請輸入門市代號
        {
            get
            {
                return _請輸入門市代號;
            }
            set
            {
                _請輸入門市代號 = value;
                this.OnPropertyChanged("請輸入門市代號");
            }
        }

        private string _密碼 { get; set; }
        public string 密碼
        {
            get
            {
                return _密碼;
            }
            set
            {
                _密碼 = value;
                this.OnPropertyChanged("密碼");
            }
        }


        private string _請輸入密碼 { get; set; }
        public string 請輸入密碼
        {
            get
            {
                return _請輸入密碼;
            }
            set
            {
                _請輸入密碼 = value;
                this.OnPropertyChanged("請輸入密碼");
            }
        }

        private string _登入 { get; set; }
        public string 登入
        {
            get
            {
                return _登入;
            }
            set
            {
                _登入 = value;
                this.OnPropertyChanged("登入");
            }
        }


        private string _帳戶中心 { get; set; }
        public string 帳戶中心
        {
            get
            {
                return _帳戶中心;
            }
            set
            {
                _帳戶中心 = value;
                this.OnPropertyChanged("帳戶中心");
            }
        }


        private string _帳戶訊息 { get; set; }
        public string 帳戶訊息
        {
            get
            {
                return _帳戶訊息;
            }
            set
            {
                _帳戶訊息 = value;
                this.OnPropertyChanged("帳戶訊息");
            }
        }


        private string _修改密碼 { get; set; }
        public string 修改密碼
        {
            get
            {
                return _修改密碼;
            }
            set
            {
                _修改密碼 = value;
                this.OnPropertyChanged("修改密碼");
            }
        }


        private string _版本信息 { get; set; }
        public string 版本信息
        {
            get
            {
                return _版本信息;
            }
            set
            {
                _版本信息 = value;
                this.OnPropertyChanged("版本信息");
            }
        }


        private string _待辦事項 { get; set; }
        public string 待辦事項
        {
            get
            {
                return _待辦事項;
            }
            set
            {
                _待辦事項 = value;
                this.OnPropertyChanged("待辦事項");
            }
        }


        private string _語系文字 { get; set; }
        public string 語系文字
        {
            get
            {
                return _語系文字;
            }
            set
            {
                _語系文字 = value;
                this.OnPropertyChanged("語系文字");
            }
        }


        private string _退出登入 { get; set; }
        public string 退出登入
        {
            get
            {
                return _退出登入;
            }
            set
            {
                _退出登入 = value;
                this.OnPropertyChanged("退出登入");
            }
        }
        /// <summary>
        /// None of these auto-properties notify; code outside this assembly can read them but
        /// cannot assign them.
        /// </summary>
        public string 帳戶詳情 { get; internal set; }
        public string 登入帳號 { get; internal set; }
        public string 登入門市 { get; internal set; }
        public string IP地址 { get; internal set; }
        public string 原密碼 { get; internal set; }
        public string 請輸入原密碼 { get; internal set; }
        public string 新密碼 { get; internal set; }
        public string 請輸入新密碼 { get; internal set; }
        public string 再一次 { get; internal set; }
        public string 請再次輸入新密碼 { get; internal set; }
        public string 變更密碼成功 { get; internal set; }
        public string 新密碼與再一次不符 { get; internal set; }
        public string 此帳號不能變更密碼 { get; internal set; }
        public string 切換門市 { get; internal set; }
        public string 測試模式 { get; internal set; }

        #endregion
        /// <summary>
        /// Set in both language branches of Initialize like the properties in the region above.
        /// </summary>
        public string 選擇門市 { get; internal set; }
        #endregion
        #region ======方法======
        /// <summary>
        /// Assigns every property for the chosen language. A case-sensitive match is used, so
        /// "zh-cn" or null hits neither case and ends up with Traditional text.
        /// </summary>
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                // Both branches set the same set of properties; a property added to the class must
                // be assigned in both, or it keeps whatever the previous call left (null on the
                // first call).
                case "ZH-TW":
                    帳號登入 = "帳號登入";
                    請按去修改輸入IP地址 = "請按去修改輸入IP地址";
                    去修改 = "去修改";
                    IP設置 = "IP設置";
                    請輸入IP地址 = "請輸入IP地址";
                    帳號 = "帳號";
                    請輸入帳號 = "請輸入帳號";
                    客戶代號 = "客戶代號";
                    請輸入客戶代號 = "請輸入客戶代號";
                    門市代號 = "門市代號";
                    // The shown text is not always the property name: the name is only the key
                    // code uses, and here the Traditional branch assigns longer wording than the
                    // Simplified one does for the same key.
                    請輸入門市代號 = "請輸入使用門市代號";
                    密碼 = "密碼";
                    請輸入密碼 = "請輸入密碼";
                    登入 = "登入";
                    帳戶中心 = "帳戶中心";
                    帳戶訊息 = "帳戶訊息";
                    修改密碼 = "修改密碼";
                    版本信息 = "版本信息";
                    待辦事項 = "待辦事項";
                    測試模式 = "測試模式";
                    // Holds the display name of the active language itself, so ZH-TW yields 中文繁體
                    // and ZH-CN yields 中文简体; a language picker can show it directly.
                    語系文字 = "中文繁體";
                    退出登入 = "退出登入";
                    帳戶詳情 = "帳戶詳情";
                    登入帳號 = "登入帳號";
                    登入門市 = "登入門市";
                    IP地址 = "IP地址";
                    原密碼 = "原密碼";
                    請輸入原密碼 = "請輸入原密碼";
                    新密碼 = "新密碼";
                    請輸入新密碼 = "請輸入新密碼";
                    再一次 = "再一次";
                    請再次輸入新密碼 = "請再次輸入新密碼";
                    變更密碼成功 = "變更密碼成功";
                    新密碼與再一次不符 = "新密碼與再一次不符";
                    此帳號不能變更密碼 = "此帳號不能變更密碼";
                    切換門市 = "切換門市";
                    選擇門市 = "選擇門市";
                    break;
                // Same keys as the ZH-TW branch with Simplified characters; some entries, such as
                // 去修改 and 再一次, are identical in both scripts.
                case "ZH-CN":
                    帳號登入 = "账号登录";
                    請按去修改輸入IP地址 = "请按去修改输入IP地址";
                    去修改 = "去修改";
                    IP設置 = "IP设置";
                    請輸入IP地址 = "请输入IP地址";
                    帳號 = "账号";
                    請輸入帳號 = "请输入账号";
                    客戶代號 = "客户代号";
                    請輸入客戶代號 = "请输入客户代号";
                    門市代號 = "门市代号";
                    請輸入門市代號 = "请输入门市代号";
                    密碼 = "密码";
                    請輸入密碼 = "请输入密码";
                    登入 = "登录";
                    帳戶中心 = "账户中心";
                    帳戶訊息 = "账户讯息";
                    修改密碼 = "修改密码";
                    版本信息 = "版本信息";
                    待辦事項 = "待办事项";
                    測試模式 = "测试模式";
                    語系文字 = "中文简体";
                    退出登入 = "退出登录";
                    帳戶詳情 = "账户详情";
                    登入帳號 = "登录账号";
                    登入門市 = "登录门市";
                    IP地址 = "IP地址";
                    原密碼 = "原密码";
                    請輸入原密碼 = "请输入原密码";
                    新密碼 = "新密码";
                    請輸入新密碼 = "请输入新密码";
                    再一次 = "再一次";
                    請再次輸入新密碼 = "请再次输入新密码";
                    變更密碼成功 = "变更密码成功";
                    新密碼與再一次不符 = "新密码与再一次不符";
                    此帳號不能變更密碼 = "此账号不能变更密码";
                    切換門市 = "切换门市";
                    選擇門市 = "选择门市";
                    break;
                // Fallback for any other code: the recursive call matches the ZH-TW case, so the
                // recursion is exactly one level deep. For example, "EN-US" produces the same
                // strings as "ZH-TW".
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
        #endregion
    }

    /// <summary>
    /// Home-screen text. Properties with an internal setter cannot be assigned from outside this
    /// assembly, and no change notification is raised, so views must read them after Initialize.
    /// </summary>
    public class Wbp2001Translate
    {
        public string 待辦事項 { get; internal set; }
        public string 最新消息 { get; internal set; }
        public string 叫貨事項 { get; internal set; }
        public string 採購事項 { get; internal set; }
        public string 其他事項 { get; internal set; }
        public string 查看更多 { get; internal set; }
        /// <summary>
        /// 筆, 您, 的 and 單 are single-word fragments rather than full sentences, meant to be joined
        /// with data by the code that shows them.
        /// </summary>
        public string 筆 { get; internal set; }
        public string 您 { get; internal set; }
        public string 的 { get; internal set; }
        public string 單 { get; internal set; }

        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    待辦事項 = "待辦事項";
                    最新消息 = "最新消息";
                    叫貨事項 = "叫貨事項";
                    採購事項 = "採購事項";
                    其他事項 = "其他事項";
                    // The trailing ">" is part of the text itself, so the arrow shown after the
                    // link comes from this string in both languages.
                    查看更多 = "查看更多>";
                    筆 = "筆";
                    您 = "您";
                    的 = "的";
                    單 = "單";
                    break;
                case "ZH-CN":
                    待辦事項 = "待办事项";
                    最新消息= "最新消息";
                    叫貨事項 = "叫货事项";
                    採購事項 = "采购事项";
                    其他事項 = "其他事项";
                    查看更多 = "查看更多>";
                    筆 = "笔";
                    您 = "您";
                    的 = "的";
                    單 = "单";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the ordering screen, including messages for deduction amounts, the maximum order
    /// quantity and the forecast dialog.
    /// </summary>
    public class Wbp3001Translate
    {
        public string 已購 { get; internal set; }
        public string 小計 { get; internal set; }
        public string 合計 { get; internal set; }
        public string 總計 { get; internal set; }
        public string 再來一單 { get; internal set; }
        public string 已設定 { get; internal set; }
        public string 點擊修改 { get; internal set; }
        public string 無效的抵扣金額 { get; internal set; }
        public string 抵扣金額已超過最大可抵扣金額 { get; internal set; }
        public string 抵扣金額不能超過叫貨的應付金額 { get; internal set; }
        public string 到貨提醒 { get; internal set; }
        public string 叫貨詳情 { get; internal set; }
        public string 支付 { get; internal set; }
        public string 已超過最大可訂貨量是否繼續 { get; internal set; }
        public string 已超過最大可訂貨量請重新輸入 { get; internal set; }
        public string 已超過最大可訂貨量 { get; internal set; }
        public string 叫貨訂單 { get; internal set; }
        public string 當前叫貨單對應的叫貨底稿已經失效請重新確認該叫貨單後再保存 { get; internal set; }
        public string 預測 { get; internal set; }
        public string 請選擇預測方式 { get; internal set; }
        public string 取消 { get; internal set; }
        public string 前幾次 { get; internal set; }
        public string 請選擇預測區間 { get; internal set; }
        public string 請填寫下週截止日期 { get; internal set; }
        public string 預測資訊 { get; internal set; }
        public string 尚未在APP上提供該預測功能 { get; internal set; }
        public string 截止日期不能小於起始日期 { get; internal set; }
        public string 截止日期不能小於當前主檔的配送日期 { get; internal set; }
        public string 請填寫截止日期 { get; internal set; }
        public string 可抵扣餘額 { get; internal set; }
        public string 未提交佔用金額 { get; internal set; }
        public string 尚餘可抵扣金額 { get; internal set; }




        /// <summary>
        /// Same pattern as the other screen classes: two language branches assigning all 31
        /// properties, and a default that falls back to ZH-TW.
        /// </summary>
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已購 = "已購";
                    小計 = "小計";
                    合計 = "合計";
                    總計 = "總計";
                    再來一單 = "再來一單";
                    已設定 = "已設定";
                    點擊修改 = "點擊修改";
                    無效的抵扣金額 = "無效的抵扣金額";
                    抵扣金額已超過最大可抵扣金額 = "抵扣金額已超過最大可抵扣金額";
                    抵扣金額不能超過叫貨的應付金額 = "抵扣金額不能超過叫貨的應付金額";
                    到貨提醒 = "到貨提醒";
                    叫貨詳情 = "叫貨詳情";
                    支付 = "支付";
                    已超過最大可訂貨量是否繼續 = "已超過最大可訂貨量是否繼續";
                    已超過最大可訂貨量請重新輸入 = "已超過最大可訂貨量請重新輸入";
                    已超過最大可訂貨量 = "已超過最大可訂貨量";
                    叫貨訂單 = "叫貨訂單";
                    // The displayed message contains a full-width comma that the property name
                    // omits, so code must use the property rather than rebuilding the message from
                    // its name.
                    當前叫貨單對應的叫貨底稿已經失效請重新確認該叫貨單後再保存 = "當前叫貨單對應的叫貨底稿已經失效，請重新確認該叫貨單後再保存";
                    預測 = "預測";
                    請選擇預測方式 = "請選擇預測方式";
                    取消 = "取消";
                    前幾次 = "前幾次";
                    請選擇預測區間 = "請選擇預測區間";
                    請填寫下週截止日期 = "請填寫下週截止日期";
                    預測資訊 = "預測資訊";
                    尚未在APP上提供該預測功能 = "尚未在APP上提供該預測功能";
                    截止日期不能小於起始日期 = "截止日期不能小於起始日期";
                    截止日期不能小於當前主檔的配送日期 = "截止日期不能小於當前主檔的配送日期";
                    請填寫截止日期 = "請填寫截止日期";
                    可抵扣餘額 = "可抵扣餘額";
                    未提交佔用金額 = "未提交佔用金額";
                    尚餘可抵扣金額 = "尚餘可抵扣金額";
                    break;
                case "ZH-CN":
                    已購 = "已购";
                    小計= "小计";
                    合計 = "合计";
                    總計 = "总计";
                    再來一單 = "再来一单";
                    已設定 = "已设定";
                    點擊修改 = "点击修改";
                    無效的抵扣金額 = "无效的抵扣金额";
                    抵扣金額已超過最大可抵扣金額 = "抵扣金额已超过最大可抵扣金额";
                    抵扣金額不能超過叫貨的應付金額 = "抵扣金额不能超过叫货的应付金额";
                    到貨提醒 = "到货提醒";
                    叫貨詳情 = "叫货详情";
                    支付 = "支付";
                    已超過最大可訂貨量是否繼續 = "已超过最大可订货量是否继续";
                    已超過最大可訂貨量請重新輸入 = "已超过最大可订货量请重新输入";
                    已超過最大可訂貨量 = "已超过最大可订货量";
                    叫貨訂單 = "叫货订单";
                    當前叫貨單對應的叫貨底稿已經失效請重新確認該叫貨單後再保存 = "当前叫货单对应的叫货底稿已经失效，请重新确认该叫货单后再保存";
                    預測 = "预测";
                    請選擇預測方式 = "请选择预测方式";
                    取消 = "取消";
                    前幾次 = "前几次";
                    請選擇預測區間 = "请选择预测区间";
                    請填寫下週截止日期 = "请填写下周截止日期";
                    預測資訊 = "预测资讯";
                    尚未在APP上提供該預測功能 = "尚未在APP上提供该预测功能";
                    截止日期不能小於起始日期 = "截止日期不能小于起始日期";
                    截止日期不能小於當前主檔的配送日期 = "截止日期不能小于当前主档的配送日期";
                    請填寫截止日期 = "请填写截止日期";
                    可抵扣餘額 = "可抵扣余额";
                    未提交佔用金額 = "未提交占用金额";
                    尚餘可抵扣金額 = "尚余可抵扣金额";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the scrapping screen: a status label and a details title.
    /// </summary>
    public class Wbp3002Translate
    {
        public string 已報廢 { get; internal set; }
        public string 報廢詳情 { get; internal set; }


        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已報廢 = "已報廢";
                    報廢詳情 = "報廢詳情";
                    break;
                case "ZH-CN":
                    已報廢 = "已报废";
                    報廢詳情 = "报废详情";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the stock-count screen; 全盤 and 盤點 are separate labels, both assigned in each
    /// branch.
    /// </summary>
    public class Wbp3003Translate
    {
        public string 已盤點 { get; internal set; }
        public string 末盤詳情 { get; internal set; }
        public string 全盤 { get; internal set; }
        public string 盤點 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已盤點 = "已盤點";
                    末盤詳情 = "末盤詳情";
                    全盤 = "全盤";
                    盤點 = "盤點";
                    break;
                case "ZH-CN":
                    已盤點 = "已盘点";
                    末盤詳情 = "末盘详情";
                    全盤 = "全盘";
                    盤點 = "盘点";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the receiving screen. 計數 and 計價 also appear on Wbp3022, Wbp3023 and Wbp3024; each
    /// class keeps its own copy, so changing the wording in one class leaves the others unchanged.
    /// </summary>
    public class Wbp3004Translate
    {
        public string 計數 { get; internal set; }
        public string 計價 { get; internal set; }
        public string 已進貨 { get; internal set; }
        public string 進貨詳情 { get; internal set; }
        public string 採購量 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已進貨 = "已進貨";
                    // Assignment order inside a branch does not matter; each property is
                    // independent, and every one is set before the break.
                    進貨詳情= "進貨詳情";
                    計數 = "計數";
                    計價 = "計價";
                    採購量 = "採購量";
                    break;
                case "ZH-CN":
                    已進貨 = "已进货";
                    進貨詳情 = "进货详情";
                    計數 = "计数";
                    計價 = "计价";
                    採購量 = "采购量";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Unlike the other screen classes, these setters are public, so any code can overwrite a
    /// label, and the next Initialize call sets it back.
    /// </summary>
    public class Wbp3005Translate
    {
        public string 撥入 { get; set; }
        public string 撥出 { get; set; }
        public string 已撥出 { get; set; }
        public string 撥出詳情 { get; set; }
        public string 撥出量 { get; set; }
        public string 收貨量 { get; set; }
        public string 選擇門店 { get; set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    撥入 = "撥入";
                    撥出 = "撥出";
                    已撥出 = "已撥出";
                    撥出詳情 = "撥出詳情";
                    撥出量 = "撥出量";
                    收貨量 = "收貨量";
                    // 選擇門店 here and 選擇門市 on MainTranslate are separate properties with different
                    // text, so changing one does not change the other.
                    選擇門店 = "選擇門店";
                    break;
                case "ZH-CN":
                    撥入 = "拨入";
                    撥出 = "拨出";
                    已撥出 = "已拨出";
                    撥出詳情 = "拨出详情";
                    撥出量 = "拨出量";
                    收貨量 = "收货量";
                    選擇門店 = "选择门店";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the goods-receipt screen, including labels for audit quantities, the receipt
    /// voucher and courier details.
    /// </summary>
    public class Wbp3008Translate
    {
        public string 已收 { get; internal set; }
        public string 收貨 { get; internal set; }
        public string 稽核 { get; internal set; }
        public string 稽核數量 { get; internal set; }
        public string 收貨詳情 { get; internal set; }
        public string 收貨憑證 { get; internal set; }
        public string 快遞資訊 { get; internal set; }
        public string 尚未建立完整的快遞資訊 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已收 = "已收";
                    收貨 = "收貨";
                    稽核 = "稽核";
                    稽核數量 = "稽核數量";
                    收貨詳情 = "收貨詳情";
                    收貨憑證 = "收貨憑證";
                    快遞資訊 = "快遞資訊";
                    // A full warning sentence, kept as one string so the whole message is
                    // translated as a unit.
                    尚未建立完整的快遞資訊 = "尚未建立完整的快遞資訊";
                    break;
                case "ZH-CN":
                    已收 = "已收";
                    收貨 = "收货";
                    稽核 = "稽核";
                    稽核數量 = "稽核数量";
                    收貨詳情 = "收货详情";
                    收貨憑證 = "收货凭证";
                    快遞資訊 = "快递资讯";
                    尚未建立完整的快遞資訊 = "尚未建立完整的快递资讯";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the transfer-in screen. 撥入 also exists on Wbp3005Translate with the same wording;
    /// the two are independent properties.
    /// </summary>
    public class Wbp3010Translate
    {
        public string 撥入詳情 { get; internal set; }
        public string 撥入 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    撥入詳情 = "撥入詳情";
                    撥入 = "撥入";
                    break;
                case "ZH-CN":
                    撥入詳情 = "拨入详情";
                    撥入 = "拨入";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the returns screen; 核定 and 核定量 are separate labels for the approval column and its
    /// quantity.
    /// </summary>
    public class Wbp3011Translate
    {
        public string 已退 { get; internal set; }
        public string 退回 { get; internal set; }
        public string 退回詳情 { get; internal set; }
        public string 核定 { get; internal set; }
        public string 核定量 { get; internal set; }
        public string 退貨憑證 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已退 = "已退";
                    退回詳情 = "退回詳情";
                    退回 = "退回";
                    核定 = "核定";
                    核定量 = "核定量";
                    退貨憑證 = "退貨憑證";
                    break;
                case "ZH-CN":
                    已退 = "已退";
                    退回詳情 = "退回详情";
                    退回 = "退回";
                    核定 = "核定";
                    核定量 = "核定量";
                    退貨憑證 = "退货凭证";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the requisition screen: status label and details title.
    /// </summary>
    public class Wbp3013Translate
    {
        public string 已領用 { get; internal set; }
        public string 領用詳情 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已領用 = "已領用";
                    領用詳情 = "領用詳情";
                    break;
                case "ZH-CN":
                    已領用 = "已领用";
                    領用詳情 = "领用详情";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the tasting screen: status label and details title.
    /// </summary>
    public class Wbp3018Translate
    {
        public string 已試吃 { get; internal set; }
        public string 試吃詳情 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已試吃 = "已試吃";
                    試吃詳情 = "試吃詳情";
                    break;
                case "ZH-CN":
                    已試吃 = "已试吃";
                    試吃詳情 = "试吃详情";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the giveaway screen: status label and details title.
    /// </summary>
    public class Wbp3019Translate
    {
        public string 已贈送 { get; internal set; }
        public string 贈送詳情 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已贈送 = "已贈送";
                    贈送詳情 = "贈送詳情";
                    break;
                case "ZH-CN":
                    已贈送 = "已赠送";
                    贈送詳情 = "赠送详情";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the purchasing screen, including the confirmation prompt shown before converting to
    /// a receiving document.
    /// </summary>
    public class Wbp3022Translate
    {
        public string 已採購 { get; internal set; }
        public string 採購詳情 { get; internal set; }
        public string 轉出 { get; internal set; }
        public string 結案 { get; internal set; }
        public string 計價 { get; internal set; }
        public string 計數 { get; internal set; }
        public string 您確認要轉出到進貨單嗎 { get; internal set; }
        public string 採購訂單 { get; internal set; }

        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已採購 = "已採購";
                    採購詳情 = "採購詳情";
                    轉出 = "轉出";
                    結案 = "結案";
                    計價 = "計價";
                    計數 = "計數";
                    // The prompt is a question without a question mark in both languages, so any
                    // punctuation must be added where it is shown.
                    您確認要轉出到進貨單嗎 = "您確認要轉出到進貨單嗎";
                    採購訂單 = "採購訂單";
                    break;
                case "ZH-CN":
                    已採購 = "已采购";
                    採購詳情 = "采购详情";
                    轉出 = "转出";
                    結案 = "结案";
                    計價 = "计价";
                    計數 = "计数";
                    您確認要轉出到進貨單嗎 = "您确认要转出到进货单吗";
                    採購訂單 = "采购订单";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }


    /// <summary>
    /// Text for the second receiving screen, which keeps its own copies of the shared labels for
    /// receipt details and quantities.
    /// </summary>
    public class Wbp3023Translate
    {
        public string 進貨詳情 { get; internal set; }
        public string 已進貨 { get; internal set; }
        public string 採購量 { get; internal set; }
        public string 計數 { get; internal set; }
        public string 計價 { get; internal set; }
        public string 整張金額過大 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    進貨詳情 = "進貨詳情";
                    已進貨 = "已進貨";
                    採購量 = "採購量";
                    計數 = "計數";
                    計價 = "計價";
                    // The key names one idea but the text shown is a different sentence, 不可大於原單金額
                    // in Traditional and 不可大于原单金额 in Simplified; the text comes only from this
                    // assignment.
                    整張金額過大 = "不可大於原單金額";
                    break;
                case "ZH-CN":
                    進貨詳情 = "进货详情";
                    已進貨 = "已进货";
                    採購量 = "采购量";
                    計數 = "计数";
                    計價 = "计价";
                    整張金額過大 = "不可大于原单金额";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    /// <summary>
    /// Text for the second returns screen, including the labels for editing a unit price.
    /// </summary>
    public class Wbp3024Translate
    {
        public string 已退貨 { get; internal set; }
        public string 退貨詳情 { get; internal set; }
        public string 修改單價 { get; internal set; }
        public string 計數 { get; internal set; }
        public string 計價 { get; internal set; }
        public string 輸入新單價 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    已退貨 = "已退貨";
                    退貨詳情 = "退貨詳情";
                    修改單價 = "修改單價";
                    計數 = "計數";
                    計價 = "計價";
                    輸入新單價 = "輸入新單價";
                    break;
                case "ZH-CN":
                    已退貨 = "已退货";
                    退貨詳情 = "退货详情";
                    修改單價 = "修改单价";
                    計數 = "计数";
                    計價 = "计价";
                    輸入新單價 = "输入新单价";
                    break;
                default:
                    this.Initialize("ZH-TW");
                    break;
            }
        }
    }

    namespace ViewModels
    {
        //叫貨結帳中，金額的部分，分別為：Summary及Footer，各為這兩個功能建立一個ViewModel
        public class BillCartCheckOutModel : ObservableViewModel
        {
            /// <summary>
            /// Both properties start at 0 already, so these assignments match the current values,
            /// pass the equality check and raise no notification.
            /// </summary>
            public BillCartCheckOutModel()
            {
                this.Quality = 0;
                this.TotalAmount = 0;
            }

            /// <summary>
            /// Private auto-property used as the backing store; only the public setter below raises
            /// change notifications.
            /// </summary>
            private int _Quality { get; set; }
            public int Quality
            {
                get { return _Quality; }
                set
                {
                    // Notifies only on a real change: setting Quality to 3 twice raises one
                    // notification, and setting it back to 0 raises a second.
                    if (_Quality != value)
                    {
                        _Quality = value;
                        this.OnPropertyChanged("Quality");
                    }
                }
            }

            /// <summary>
            /// Stored as decimal so that money totals avoid binary floating-point rounding.
            /// </summary>
            private decimal _TotalAmount { get; set; }
            public decimal TotalAmount
            {
                get { return _TotalAmount; }
                set
                {
                    // Decimal equality compares value, not scale, so changing 10.0m to 10.00m
                    // counts as no change and raises no notification even though the formatted
                    // text could differ.
                    if (_TotalAmount != value)
                    {
                        _TotalAmount = value;
                        this.OnPropertyChanged("TotalAmount");
                    }
                }
            }

        }
    }
}
