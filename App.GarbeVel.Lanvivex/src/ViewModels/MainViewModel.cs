/*
 * Runs setup, login and the main menu, and keeps its fields in the static LanvivexAppProperties so
 * values outlive this instance. The host-status call supplies the login, logout and switch-store
 * URLs. DoLogin checks the inputs, gets those URLs when missing, calls ApiStoreLogin to store the
 * token, locale and store, and hands off to AfterLogin. AfterLogin loads the to-do list and news
 * through Wbp2001Instance. It then builds MenuItems from LoginResult, and RenderPackage creates a
 * bill form from MenuItems by reflection. GotoLogin clears the token and login flag, which
 * RefreshMenuView rechecks between its remote steps.
 */
using System;
using System.Collections.Generic;
using App.GarbeVel.Lanvivex.Form;
using App.GarbeVel.Lanvivex.Form.Wbp2001;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;
using Xamarin.Forms;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.IO;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    public class MainViewModel : LanvivexViewModel
    {
        /// <summary>
        /// Relative paths passed to Post or the HTTP helper. The login, logout and switch-store
        /// URLs are not here; they come from the host-status response.
        /// </summary>
        public const string UrlCheckHostStatus = "App/System/CheckHostStatus";
        public const string UrlWebVersion = "App/System/WebVersion";        
        public const string UrlStoreLogin = "App/Login/StoreLogin";
        public const string UrlLogout = "App/Login/Logout";
        public const string UrlAppInfo = "App/Login/AppInfo";
        public const string UrlDepts = "App/Setting/GetDepts";
        public const string UrlLoginStores = "App/WebPosAppLogin/LoginStores";
        public const string UrlUpdatePassword = "App/Setting/UpdatePassword";
        public const string UrlGetUnconfirmedQuality = "App/Setting/GetUnconfirmedQuality";
        public const string UrlLogo = "FileCenter/LanvivexLogo/Export";
        public const string UrlSystemLog = "App/System/Log";

        public MainViewModel(MainPage pageRef, MenuModel menuModel) : base(pageRef, menuModel)  
        {
            this.MainPageRef = pageRef;
            this.MenuItems = new List<Tuple<Type, MenuModel>>();
            this.Depts = new List<TextValueModel>();

            this.Wbp2001Instance = new global::App.GarbeVel.Lanvivex.Form.Wbp2001.Wbp2001(pageRef, menuModel);
            // CommonLib must be fetched before the next line, which uses it to build the logo
            // path. LogoImageLocalFileName already holds its value here, because field
            // initializers run before the constructor body.
            this.CommonLib = Xamarin.Forms.DependencyService.Get<ICommonLib>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);
            this.LogoImageLocalFile = System.IO.Path.Combine(this.CommonLib.GetAppFilePath(), this.LogoImageLocalFileName);
            // The app version in shared properties is overwritten each time this view model is
            // constructed.
            LanvivexAppProperties.AppVersion = "18.30SP3.181130.7";
            this.LoginStores = new List<TextValueModel>();
        }

        public LoginResultModel LoginResult { get; set; }

        public MainPage MainPageRef { get; set; }
        public string LogoImageLocalFile { get; set; }
        public string LogoImageLocalFileName = "nbwlogo.png";
        /// <summary>
        /// A logo shows only when both hold: the flag set at login is on, and DownloadLogoImage has
        /// stored the file at LogoImageLocalFile.
        /// </summary>
        public bool HasLogoImage()
        {
            return LanvivexAppProperties.IsEnableLogo && this.CommonLib.FileExists(this.LogoImageLocalFile);
        }

        /// <summary>
        /// Only the persisted login flag and a non-blank server, login store and account are
        /// checked. The password is not part of the test.
        /// </summary>
        public bool CanAutoLogin()
        {
            return LanvivexAppProperties.IsLogined && Server.IsNotNullAndTrimEmpty()
                && LoginDeptId.IsNotNullAndTrimEmpty() && Account.IsNotNullAndTrimEmpty();
        }
        public ICommonLib CommonLib { get; set; }
        public async Task<bool> Logout()
        {
            // GotoLogin is async void, so it returns at its first await. The login flag and
            // AppToken are therefore already cleared when the logout request below is sent.
            this.GotoLogin();
            //先登出系統
            var reqLogout = await this.Post<object>(LanvivexAppProperties.LogOutUrl, new { }, true, true);
            if (!reqLogout.Item1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Callers cannot await this method. The alert is shown only for a non-blank message, after
        /// the page has popped to the root and the login content is set.
        /// </summary>
        public async void GotoLogin( string msg="")
        {
            LanvivexAppProperties.IsLogined = false;   
            LanvivexAppProperties.AppToken = "";
            await this.MainPageRef.PopToRootAsync();
            this.MainPageRef.SetContentToLogin();
            if(msg.IsNotNullAndTrimEmpty())
            {
                await this.Alert(msg);
            }
        }
        public async void GotoMenu()
        {
            var bLogin = true;
            if (!LanvivexAppProperties.IsLogined)
            {
                // When not yet logged in, DoLogin already switches to the menu on success, so the
                // menu content is set again below.
                bLogin = await this.DoLogin();
            }

            if(bLogin)
            {
                this.MainPageRef.SetContentToMenu();
            }
        }

        /// <summary>
        /// 切換門市
        /// </summary>
        public async Task<bool> SwitchStore()
        {

            // Each area store becomes a TextValueModel built from Dept002 and Dept001. The list is
            // empty when there are no area stores, for example after logging in to a store that is
            // not an area store.
            var stores = LanvivexAppProperties.AreaStores.HasItem() ? LanvivexAppProperties.AreaStores.Select(c => new TextValueModel(c.Dept002, c.Dept001)).ToList() : new List<TextValueModel>();
            var result = await this.MainPageRef.ShowSelector(LanvivexTranslate.Main.切換門市, stores);

            //ShowSelector取消的話，那就回傳NULL
            if (result==null|| result.Value.IsNoValue())
            {
                return true;
            }

            //切換門市業務處裡
            await this.DoSwitchStore(result.Value);

            return true;
        }

        /// <summary>
        /// 執行門市切換的後續工作
        /// </summary>
        /// <param name="storeId">要切換的門市ID</param>
        public async Task<bool> DoSwitchStore(string storeId)
        {
            //調用切換門市事件
            var req = await this.Post<LoginResultModel>(LanvivexAppProperties.SwitchStoreUrl, new { switchStoreId= storeId }, true, true);
            // On failure nothing local changes. On success the store, LoginResult and user name
            // are replaced before the refresh, so the menu list is rebuilt from the new store's
            // menus.
            if(!req.Item1)
            {
                return false;
            }

            //更新營主題所需的門市資訊
            Dept = req.Item2.User.StoreId;
            DeptName= req.Item2.User.StoreName;            
            LoginResult = req.Item2;
            LanvivexAppProperties.UserName = req.Item2.User.UserName;            

            //刷新營主題的待處理事項與最新消息
            await this.RefreshMenuView();

            this.PrepareValidateMenuItem();
            return true;
        }

        /// <summary>
        /// 執行設定登入主機
        /// </summary>
        /// <returns></returns>
        public async Task<bool> DoSetServer()
        {
            if(Server.IsNullOrTrimEmpty())
            {
                await base.Alert(LanvivexTranslate.Main.請輸入IP地址);
                return false;
            }
            // A reset forces the URLs to be fetched again from the newly entered server. The
            // store-list result is ignored, so only the host-status outcome is returned.
            var result = await ApiCheckHostStatus(true,true);
            await GetWebPosLanvivexLoginStores(false);            
            return result;
        }
        
        private async Task<bool> ApiCheckHostStatus(bool reset, bool showLoading=true)
        {
            if (Server.IsNullOrTrimEmpty())
            {
                await base.Alert(LanvivexTranslate.Main.請按去修改輸入IP地址);
                return false;
            }
            // Without a reset, URLs already cached from an earlier check are reused and no request
            // is sent.
            if (!reset && LanvivexAppProperties.LoginUrl.IsNotNullAndTrimEmpty())
            {
                return true;
            }

            var http = GetHttp(true);
            var option = new RemoteHttpOptions() { Url = UrlCheckHostStatus,ShowLoading=showLoading };
            var req = await http.PostAsync<CheckHostStatusModel>(option);
            if (!req.Item1)
            {
                return false;
            }

            LanvivexAppProperties.IsDisplayCustId = req.Item2.IsDisplayCustId;
            LanvivexAppProperties.LoginUrl = req.Item2.LoginUrl;
            LanvivexAppProperties.LogOutUrl = req.Item2.LogOutUrl;
            LanvivexAppProperties.SwitchStoreUrl = req.Item2.SwitchStoreUrl;
            LoginStores = req.Item2.LoginStores;
            // Store pickup needs both the server flag and a non-empty list. Example: flag true
            // with an empty LoginStores gives false.
            IsStorePickUpable = req.Item2.IsStorePickUpable.IsTrue() && LoginStores.HasItem();
            return true;
        }

        /// <summary>
        /// Returns the user's yes/no answer, not whether the update succeeded.
        /// </summary>
        public async Task<bool> GotoSelfUpdate(string msg, string url)
        {
            await this.MainPageRef.PopToRootAsync();

            var yesNo= await base.MsgYesNo(msg);
            if (yesNo)
            {
                await this.SelfUpdate(url);
            }
            return yesNo;
        }

        /// <summary>
        /// 更新自己
        /// </summary>
        /// <returns></returns>
        private async Task<bool> SelfUpdate(string url)
        {
            //更新
            var bResult = true;

            //android
            if (this.CommonLib.GetAppPlatform() == "android")
            {                
                // On Android the package is downloaded to a random file name in the upgrade folder
                // and run only if the download succeeded. Errors while removing earlier upgrade
                // files are swallowed.
                var upgradeFolder = this.CommonLib.GetUpgradeFileFolderPath();
                try
                {
                    //二次更新會發生錯誤，所以先刪除所有更新檔
                    CommonLib.RemoveUpgradeFiles(upgradeFolder);
                }
                catch { }

                var filename = System.IO.Path.Combine(upgradeFolder, this.CommonLib.GetRandomFileName(upgradeFolder, "nbwapp2", "apk"));
                bResult = await this.MainPageRef.DownloadFile(url, filename);
                if (bResult)
                {
                    this.CommonLib.FileExec(filename);
                }                
            }
            else //ios, Windows phone
            {
                //開啟瀏覽器(或是store)安裝
                this.CommonLib.FileExec(url);
            }
            return bResult;
        }

        /// <summary>
        /// 執行登入
        /// 1.登入verification
        /// 2.API：ApiStoreLogin
        /// </summary>
        public async Task<bool> DoLogin()
        {            
            // Each step runs only if the one before it succeeded, in this order: required store
            // and account, host status without reset or loading indicator, login, then AfterLogin.
            // The password is not checked for blanks.
            var bResult = true;

            if (this.LoginDeptId.IsNullOrTrimEmpty())
            {
                await base.Alert(LanvivexTranslate.Main.請輸入門市代號);
                return false;
            }

            if (this.Account.IsNullOrTrimEmpty())
            {
                await base.Alert(LanvivexTranslate.Main.請輸入帳號);
                return false;
            }
            bResult = await this.ApiCheckHostStatus(false, false);
            if (bResult)
            {                
                bResult = await this.ApiStoreLogin();
            }

            if (bResult)
            {
                bResult = await AfterLogin();
            }
            return bResult;
        }

        /// <summary>
        /// Needs LoginResult from ApiStoreLogin. If either the to-do list or the news fails, the
        /// method returns early and the menu is not shown.
        /// </summary>
        private async Task<bool> AfterLogin()
        {
            var bResult= await Wbp2001Instance.GetTodoList(false);
            if(!bResult)
            {
                return bResult;
            }

            bResult = await Wbp2001Instance.GetNews(false);
            if (!bResult)
            {
                return bResult;
            }

            this.PrepareValidateMenuItem();            
            this.MainPageRef.SetContentToMenu();
            return true;

        }

        /// <summary>
        /// 重新整理待辦清單與最新消息
        /// </summary>
        public async Task<bool> RefreshMenuView()
        {
            // The token is rechecked between remote steps because GotoLogin can clear it while an
            // earlier await is pending.
            if (LanvivexAppProperties.AppToken.IsNullOrTrimEmpty())
            {
                return false;
            }

            //未確認的產品品質檢查項目檢查
            var r2 = await this.UpdateUnconfirmedQuality();
            if (!r2)
            {
                return false;
            }

            //待辦清單
            var menuView = (((Xamarin.Forms.Application.Current as App).MasterDetail.Detail as MainPage)).menuView;
            if (LanvivexAppProperties.AppToken.IsNullOrTrimEmpty())
            {
                return false;
            }

            var bResult = await menuView.AddTodoList();
            if(!bResult)
            {
                return false;
            }

            //最新消息
            if (LanvivexAppProperties.AppToken.IsNullOrTrimEmpty())
            {
                return false;
            }
            bResult = await Wbp2001Instance.GetNews(false);
            if(!bResult)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 執行登入
        /// </summary>
        public async Task<bool> ApiStoreLogin(bool showLoading= true)
        {
            // The property names of this anonymous object form the request body.
            var model = new { custNo = CustId, account = Account, password = Password,dept001= LoginDeptId };
            

            var req = await this.Post<LoginResultModel>(LanvivexAppProperties.LoginUrl, model, showLoading);
            if (!req.Item1)
            {
                return false;
            }

            LanvivexAppProperties.AppToken = req.Item2.Token.ToString();
            LanvivexAppProperties.FileCenterUrl = req.Item2.FileCenterUrl;
            LanvivexAppProperties.Localize = req.Item2.Culture;
            Dept = req.Item2.User.StoreId;
            DeptName = req.Item2.User.StoreName;
            LanvivexAppProperties.UserName = req.Item2.User.UserName;
            LanvivexAppProperties.IsEnableLogo = req.Item2.IsEnableLogo.IsTrue();
            LanvivexAppProperties.LogoText = req.Item2.LogoText;
            // Both translation sets switch to the culture returned by the server, so text shown
            // after login follows the server's locale.
            Winton.Core.App.TranslateCore.Initialize(LanvivexAppProperties.Localize);
            LanvivexTranslate.Initialize(LanvivexAppProperties.Localize);
            LoginResult = req.Item2;
            IsPasswordChangable = req.Item2.IsPasswordChangable;


            #region 是否為分區門市

            // For a store that is not an area store, AreaStores is set to null, so SwitchStore
            // then offers an empty list.
            if (req.Item2.User.IsAeraStore)
            {
                LanvivexAppProperties.IsAeraStore = true;
                LanvivexAppProperties.AreaStores = req.Item2.AreaStores;               
            }
            else
            {
                LanvivexAppProperties.IsAeraStore = false;
                LanvivexAppProperties.AreaStores = null;
            }

            #endregion
            // The login flag is set last, only after every returned field has been stored.
            LanvivexAppProperties.IsLogined = true;
            return true;
        }

        public async Task<bool> ApiWebVersion()
        {
            var req = await this.Post<GetWebVersionModel>(UrlWebVersion, new { }, false, true);
            if (!req.Item1)
            {
                return false;
            }
            this.WebVersion = req.Item2.WebVersion;
            return true;
        }
        public async Task<bool> DownloadLogoImage()
        {
            // A disabled logo or a missing file-center URL counts as success with nothing
            // downloaded.
            if (!LanvivexAppProperties.IsEnableLogo)
            {
                return true;
            }
            if (LanvivexAppProperties.FileCenterUrl.IsNullOrTrimEmpty())
            {
                return true;
            }     

            return await this.page.DownloadFileCenterFile(UrlLogo, LogoImageLocalFile);
        }

        private string GetDeviceInfo()
        {
            var platform = this.CommonLib.GetAppPlatform();
            var sVersion = this.CommonLib.GetBuildVersion();
            var device = this.CommonLib.GetDeviceModel();

            // Example: platform "android" gives "android@" plus the build version, "@", then the
            // device model.
            return platform + "@" + sVersion + "@" + device;
        }

        /// <summary>
        /// This and the similar properties below write through to LanvivexAppProperties, so every
        /// instance shares the values. They raise PropertyChanged on every set, with no equality
        /// check.
        /// </summary>
        public string Server
        {
            get { return LanvivexAppProperties.Server; }
            set
            {
                LanvivexAppProperties.Server = value;
                OnPropertyChanged(nameof(Server));
            }
        }
        public string Account
        {
            get { return LanvivexAppProperties.Account; }
            set
            {
                LanvivexAppProperties.Account = value;
                OnPropertyChanged(nameof(Account));
            }
        }

        public string CustId
        {
            get { return LanvivexAppProperties.CustId; }
            set
            {
                LanvivexAppProperties.CustId = value;
                OnPropertyChanged(nameof(CustId));
            }
        }

        public string LoginDeptId
        {
            get { return LanvivexAppProperties.LoginDeptId; }
            set
            {
                LanvivexAppProperties.LoginDeptId = value;
                OnPropertyChanged(nameof(LoginDeptId));
            }
        }
        public string Dept
        {
            get { return LanvivexAppProperties.Dept; }
            set
            {
                LanvivexAppProperties.Dept = value;
                OnPropertyChanged(nameof(Dept));
            }
        }

        public string DeptName
        {
            get { return LanvivexAppProperties.DeptName; }
            set
            {
                LanvivexAppProperties.DeptName = value;
                OnPropertyChanged(nameof(DeptName));
            }
        }

        public bool IsStorePickUpable
        {
            // A null stored flag reads as false.
            get { return LanvivexAppProperties.IsStorePickUpable.IsTrue(); }
            set
            {
                LanvivexAppProperties.IsStorePickUpable = value;
                OnPropertyChanged(nameof(IsStorePickUpable));
            }
        }

        public string Password
        {
            get { return LanvivexAppProperties.Password; }
            set
            {
                LanvivexAppProperties.Password = value;
                OnPropertyChanged(nameof(Password));
            }
        }

        /// <summary>
        /// Unlike the properties above, this value and IsPasswordChangable live only on this
        /// instance.
        /// </summary>
        private string _loginError;
        public string LoginError
        {
            get { return _loginError; }
            set
            {
                _loginError = value;
                OnPropertyChanged(nameof(LoginError));
            }
        }

        private bool? _isPasswordChangable;
        public bool? IsPasswordChangable
        {
            get { return _isPasswordChangable; }
            set
            {
                _isPasswordChangable = value;
                OnPropertyChanged(nameof(IsPasswordChangable));
            }
        }

        public string WebVersion
        {
            get { return LanvivexAppProperties.WebVersion; }
            set 
            {
                LanvivexAppProperties.WebVersion = value;
                OnPropertyChanged(nameof(WebVersion));
            }
        }

        //下拉式門市選單的清單
        public List<TextValueModel> Depts { get; set; }
        /// <summary>
        /// Pairs of form type and menu item, filled by PrepareValidateMenuItem and searched by the
        /// name-based RenderPackage.
        /// </summary>
        public List<Tuple<Type,MenuModel>> MenuItems { get; set; }
        public Wbp2001 Wbp2001Instance { get; set; }


        /// <summary>
        /// 找到營對的Form實例化型別
        /// </summary>
        /// <param name="menu"></param>
        /// <returns></returns>
        public static Type FindBillFormType(MenuModel menu)
        {
            // Takes the four characters after the first three of No. Example: No "XXX3007" gives
            // type name "App.GarbeVel.Lanvivex.Form.Wbp3007.Wbp3007". A No shorter than seven
            // characters throws. Type.GetType returns null when no such type is found.
            var formClassName = "Wbp" + menu.No.Substring(3,4);
            var typeName = "App.GarbeVel.Lanvivex.Form." + formClassName + "." + formClassName;
            return Type.GetType(typeName);
        }

        private void PrepareValidateMenuItem()
        {
            //登入交易種類清單
            MenuItems.Clear();
            foreach (var item in LoginResult.Menus)
            {
                foreach (var subItem in item.Bills)
                {
                    // Group heads are skipped, and so are bills with no matching form type.
                    // RenderPackage can therefore reach only forms that exist.
                    if(subItem.IsGroupHead==true) //群組選單讀過
                    {
                        continue;
                    }

                    var type = FindBillFormType(subItem);
                    if (type != null)
                    {
                        MenuItems.Add(new Tuple<Type, MenuModel>(type, subItem));
                    }
                }
            }
        }

        /// <summary>
        /// 計算與執行任務,並轉換到指定頁面
        /// </summary>
        /// <param name="type"></param>
        /// <param name="menuItem"></param>
        /// <param name="task"></param>
        /// <param name="k1mf100"></param>
        /// <param name="wantCloseToPage"></param>
        public async Task<bool> RenderPackage(Type type, MenuModel menuItem, string task = "",
            string k1mf100 = "", CloseToPage wantCloseToPage=CloseToPage.ToStart ,bool isRemoveBetweenRootAndCurrentPage=false)
        {
            try
            {
                // The form type needs a constructor taking the main page and the menu item. Any
                // exception from creating or rendering the form is shown as an alert and turns
                // into false.
                var formInstance = Activator.CreateInstance(type, new object[] { this.MainPageRef, menuItem }) as IBillForm;
                await formInstance.Render(task, k1mf100, wantCloseToPage,isRemoveBetweenRootAndCurrentPage);
                return true;
            }
            catch (Exception exe)
            {
                await this.MainPageRef.Alert(exe.Message);
                return false;
            }
        }

        public async Task<bool> RenderPackage(string name, string task = "", string k1mf100 = "", 
            CloseToPage wantCloseToPage = CloseToPage.ToStartPrior,bool isRemoveBetweenRootAndCurrentPage=false)
        {
            // Compares "WBP" plus No from index 3 against the upper-cased name; No itself is not
            // upper-cased. Example: No "XXX3007" matches a name of "wbp3007".
            var menu = this.MenuItems.Find(i => ("WBP" + i.Item2.No.Substring(3)) == name.ToUpper());
            if (menu != null)
            {
                return await this.RenderPackage(menu.Item1,menu.Item2, task,
                k1mf100, wantCloseToPage,isRemoveBetweenRootAndCurrentPage);
            }
            
            // An unknown name shows an alert, and this method returns the alert's result.
            return await this.Alert("not exists " + name);
        }


        /// <summary>
        /// 取得門市下拉視單
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GetWebPosLanvivexLoginStores(bool showLoading=false)
        {
            // Returns false with the stores unchanged when the customer ID is not displayed or is
            // blank.
            if (LanvivexAppProperties.IsDisplayCustId.IsFalsy())
            {
                return false;
            }
            if (CustId.IsNullOrTrimEmpty())
            {
                return false;
            }


            var r = await this.Post<LoginStoreModel>(UrlLoginStores, new { custNo = CustId }, showLoading);
            if (!r.Item1)
            {
                return false;
            }

            LoginStores = r.Item2.LoginStores;
            IsStorePickUpable = r.Item2.IsStorePickUpable.IsTrue()  && LoginStores.HasItem();
            return true;
        }  
        public async Task<bool> ShowSelectorStore()
        {
            // The store list is refreshed by whichever source applies: by customer ID when it is
            // displayed, otherwise by a host-status check.
            if (LanvivexAppProperties.IsDisplayCustId.IsTrue())
            {
                await this.GetWebPosLanvivexLoginStores(true);
            }
            else
            {
                await this.ApiCheckHostStatus(true, false);
            }

            if (!this.IsStorePickUpable || !LoginStores.HasItem())
            {
                return false;
            }

            var result= await this.MainPageRef.ShowSelector(LanvivexTranslate.Main.選擇門市, LoginStores);
            // On cancel the selector returns null, so LoginDeptId keeps its value, and true is
            // still returned.
            if (result != null)
            {
                this.LoginDeptId = result.Value;
            }
            return true;
        }
        
        public List<TextValueModel> LoginStores { get; set; }

        public async Task<bool> DoUpdatePassword(string oldpwd, string newpwd)
        {
            var reqResult = await this.UpdatePassword(oldpwd, newpwd);
            // A failed request, an empty body or a false Success each count as failure. In those
            // cases the stored password is left unchanged.
            if (!reqResult.Item1 || reqResult.Item2==null || !reqResult.Item2.Success)
            {
                return false;
            }
            // The stored password is updated so that later logins use the new one.
            this.Password = newpwd;
            await this.Alert(LanvivexTranslate.Main.變更密碼成功);
            return true;
        }

        private async Task<(bool,UpdatePassResultModel)> UpdatePassword(string oldpwd,string newpwd)
        {
            // Sends the account and current store from shared properties, not the store entered at
            // login.
            return await this.Post<UpdatePassResultModel>(UrlUpdatePassword, new {account= LanvivexAppProperties.Account, oldpwd=oldpwd ,newpwd=newpwd, dept= LanvivexAppProperties.Dept }, true, true);
        }
        public static bool IsReport(string no)
        {
            // A report has "5" as its first character or as the character at index 3. Example:
            // "XXX5001" is a report. A value not starting with "5" and shorter than three
            // characters throws.
            return no.StartsWith("5") || no.Substring(3).StartsWith("5");
        }


        /// <summary>
        /// 取得未確認的品檢項目
        /// </summary>
        /// <returns></returns>
        public async Task<bool> UpdateUnconfirmedQuality()
        {
            var r = await this.Post<GetUnconfirmedQualityResultModel>(UrlGetUnconfirmedQuality, new { dept=LanvivexAppProperties.Dept }, false, true);
            if (!r.Item1)
            {
                return false;
            }

            // The result is applied only while the menu view is shown. Otherwise it is dropped,
            // and true is still returned.
            if (this.MainPageRef.MainContent.Content is MenuView)
            {
                (this.MainPageRef.MainContent.Content as MenuView).UpdateMenuItems(r.Item2.UnconfirmedQuality);
            }
            return true;
        }


    }

    /// <summary>
    /// Response shape of the unconfirmed-quality call.
    /// </summary>
    public class GetUnconfirmedQualityResultModel
    {
        public List<TextValueModel> UnconfirmedQuality { get; set; }
    }

    /// <summary>
    /// Response shape of the web-version call.
    /// </summary>
    public class GetWebVersionModel
    {
        public string WebVersion { get; set; }
    }
}
