/*
 * Runs a bill-entry flow as an abstract, generic view model. It first loads a resource model from
 * the server, then opens a one-page list, cart, confirm or preview page, each created by
 * reflection from BillId. Each step posts to an endpoint under ApiRoot and, on success, fills
 * shared state that the pages bind to: Resource, OnePageItems, BillData with its Header, Items,
 * GroupTitles and CheckoutItems. Render must run first, because it loads Resource and records
 * StartedPage, StartedTask and WantCloseToPage, which Close and PageBack later read to decide
 * where the user goes after a save, confirm or delete. Subclasses supply cart rules through the
 * abstract members and change single steps through the virtual hooks.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex2.Service;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    /// <summary>
    /// 開單模組
    /// <TResource>資恎模型</TResource>
    /// <TMaster>主檔模型</TMaster>
    /// <TDetail>明細模型</TDetail>
    /// <TInput>輸入模型</TInput>
    /// <TOutput>輸出模型</TOutput>
    /// <TOnePageItem>快覽清冊模型</TOnePageItem>
    /// </summary>
    public abstract partial class BillForm<TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem> : LanvivexViewModel, IBillForm
        where TResource : AppResourceModel
        where TMaster : IBillWbik1mf
        where TDetail : IBillWbik1dt
        where TInput : IBillInputModel<TMaster, TDetail>, new()
        where TOutput : IBillOutputModel<TMaster, TDetail>
        where TOnePageItem : IBillOnePageModel
    {
        #region 宣告

        /// <summary>
        /// Backing field for CurrentCategory. It stays null until InitResource sets it, and
        /// InitResource sets it to 0 when the resource lists no categories.
        /// </summary>
        private int? _currentCategory;
        private string _currentCategoryText;

        #endregion 宣告   ok

        /// <summary>
        /// Only creates empty collections, the filter and the common library. Nothing is fetched
        /// here, because Render loads the resource later.
        /// </summary>
        public BillForm(IPageHelper pageRef, MenuModel menuModel, string billId, string apiRoot) : base(pageRef, menuModel)
        {
            // BillId must have at least 7 characters, because GetPageType cuts characters 3 to 6
            // out of it to find every page type.
            BillId = billId;
            ApiRoot = apiRoot;

            Filter = new BillFilter();
            OnePageItems = new ObservableCollection<TOnePageItem>();
            GroupTitles = new ObservableCollection<CartGroupModel>();
            Items = new ObservableCollection<TDetail>();
            CheckoutItems = new ObservableCollection<TDetail>();
            CheckOutModel = new BillCartCheckOutModel();
            // Resolved through the Xamarin.Forms DependencyService, so an ICommonLib
            // implementation must be registered for the platform.
            CommLib = DependencyService.Get<ICommonLib>();

            // Called last, so an override already sees BillId, ApiRoot and every collection set.
            AfterConstructor();
        }
        /// <summary>
        /// Hook for subclasses; the base does nothing.
        /// </summary>
        protected virtual void AfterConstructor() { }

        #region 頁面設定

        /// <summary>
        /// 取得頁面設定
        /// </summary>
        public virtual BillFormPageSetting GetPageSetting()
        {
            // Subclasses override this to change page layout options; the base returns the library
            // default.
            return BillFormPageSetting.Default();
        }

        #endregion

        #region 頁面渲染 ok

        /// <summary>
        /// 開起首頁面
        /// </summary>
        /// <param name="task">啟動開單功能的命令</param>
        /// <param name="isRemoveBetweenRootAndCurrentPage"> 是否清除輸入畫面與開始單據畫面的中間的頁面，完成開單後只留有開始單據畫面和確認畫面。
        /// (有時會有在開始的功能到輸入畫面之間開了私一頁面，這時就要設定isRemoveBetweenRootAndCurrentPage為true)
        /// </param>
        public virtual async Task<bool> Render(string task = "", string k1mf100 = "",
            CloseToPage wantCloseToPage = CloseToPage.ToStart, bool isRemoveBetweenRootAndCurrentPage = false)
        {
            // Stored before any page opens, because Close and PageBack compare it later to choose
            // where to return.
            this.StartedTask = task;
            (bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName) result = (false, null, null);

            // Resource is loaded before any branch runs, because InitResource sets
            // CurrentCategory, which the default one-page filter reads. If the request fails,
            // nothing is rendered.
            if (!await GetResource())
            {
                return false;
            }

            // Task names are matched in upper case, so "Wbp3001List" and "WBP3001LIST" take the
            // same branch.
            switch (task.ToUpper())
            {
                case "WBP3001":
                case "WBP3022":
                    // Starts a new bill in the cart. Closing later returns to the matching list
                    // page instead of the start page, whatever the caller passed.
                    result = await ToBrowse(true);
                    wantCloseToPage = CloseToPage.ToSelfIndexPage;
                    break;

                case "WBP3001LIST":
                case "WBP3022LIST":
                    result = await ToOnePage();
                    break;

                case BillFormOptions.TASK_CLOSE_TO_WBP3023_INDEX:
                    // Opens the given bill for editing. Close and PageBack later re-render the
                    // Wbp3023 list, because this task started the form.
                    result = await ToBrowse(false, k1mf100);
                    break;

                default:
                    if (task.StartsWith(BillFormOptions.TASK_START_PRIVIEW) && k1mf100.IsNotNullAndTrimEmpty())
                    {
                        // The command is the text left after the preview prefix is removed from
                        // the task name.
                        string command = task.Replace(BillFormOptions.TASK_START_PRIVIEW, "");
                        // The list is first narrowed to this single bill, so that ToPreview can
                        // find its one-page item in OnePageItems for the preview title and
                        // timelines.
                        await OnePage(false, new OnePageFilter() { K1mf100Start = k1mf100, K1mf100End = k1mf100 });
                        result = await ToPreview(k1mf100, command);
                    }
                    else
                    {
                        // Any other task, including the empty default, opens the one-page list.
                        result = await ToOnePage();
                    }
                    break;
            }

            // A start page set while browsing (Wbp3001's object picker browses again) is kept.
            this.StartedPage = result.startPage ?? this.StartedPage;
            this.StartedPageName = result.pageName;
            // Saved for Close. The WBP3001 and WBP3022 branches replace the caller's value with
            // ToSelfIndexPage.
            this.WantCloseToPage = wantCloseToPage;

            if (isRemoveBetweenRootAndCurrentPage && StartedPage != null)
            {
                // Only done when a start page is known, so a failed render leaves the navigation
                // stack as it was.
                page.RemoveBetweenRootAndCurrentPage();
            }

            return result.isRenderSuccess;
        }

        private Type GetPageType(string page)
        {
            // Builds a type name such as "App.GarbeVel.Lanvivex.Form.WbpNNNN.WbpNNNNIndexPage" from
            // characters 3 to 6 of BillId plus the page suffix. BillId must be at least 7
            // characters long, or Substring throws. Type.GetType returns null when no such type
            // exists in this assembly.
            string formClassName = "Wbp" + BillId.Substring(3, 4);
            // Example: BillId "ABC1234" with page "CartPage" looks up
            // "App.GarbeVel.Lanvivex.Form.Wbp1234.Wbp1234CartPage".
            return Type.GetType("App.GarbeVel.Lanvivex.Form." + formClassName + "." + formClassName + page);
        }

        private LanvivexBaseContentPage GetPage(string page)
        {
            // The page type must have a constructor that takes this view model as its only
            // argument. When the type is not found or not a LanvivexBaseContentPage, the result is null
            // or CreateInstance throws.
            return Activator.CreateInstance(GetPageType(page), this) as LanvivexBaseContentPage;
        }

        /// <summary>
        /// Needs a page constructor that takes the view model, a task name and task data;
        /// RenderFilterResult opens pages this way.
        /// </summary>
        private LanvivexBaseContentPage GetPage(string page, string taskName, object taskData)
        {
            return Activator.CreateInstance(GetPageType(page), this, taskName, taskData) as LanvivexBaseContentPage;
        }

        /// <summary>
        /// 渲然葉面
        /// </summary>
        private async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> RenderPage(string page)
        {
            var instance = GetPage(page);
            // The page renders its content before it is pushed, so it appears already filled.
            await instance.Render();
            await PushAsync(instance);
            // The page suffix is returned as the page name, which Render stores in
            // StartedPageName.
            return (true, instance, page);
        }

        private async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> RenderPage(string page, string taskName, object taskData)
        {
            var instance = GetPage(page, taskName, taskData);
            await instance.Render();
            await PushAsync(instance);
            return (true, instance, page);
        }

        #endregion

        #region 取得資源

        /// <summary>
        /// 取得資源
        /// </summary>
        private async Task<bool> GetResource()
        {
            (bool result, TResource data) responsed = await Post<TResource>(ApiGetResource, new { });
            // When the request fails, Resource keeps its earlier value and InitResource does not
            // run.
            if (responsed.result == false)
                return false;

            this.Resource = responsed.data;
            InitResource();
            return true;
        }

        /// <summary>
        /// 初始化資源
        /// </summary>
        private void InitResource()
        {
            Title = Resource.Title;
            // Example: categories with ids 5 and 7 select 5, and an empty or missing list selects
            // 0. The CurrentCategory setter also looks the id up in Resource, so Resource must
            // already be assigned.
            CurrentCategory = Resource.OnePageCategories.HasItem() ? Resource.OnePageCategories[0].Id : 0;

            // Copies the precision settings into app-wide properties and into ViewHelper, so every
            // view formats numbers with this resource's precision.
            CachePrecision();


            // Runs after Title, category and precision are set, so overrides can rely on all of
            // them.
            AfterInitResource(Resource);
        }

        private void CachePrecision()
        {
            // The values are read through null-conditional access but cast to int below, so all
            // four precision settings must be present.
            LanvivexAppProperties.Lpdt036 = Resource?.PrecisionSetting?.Lpdt036;
            LanvivexAppProperties.Lpdt042 = Resource?.PrecisionSetting?.Lpdt042;
            LanvivexAppProperties.Lpdt043 = Resource?.PrecisionSetting?.Lpdt043;
            LanvivexAppProperties.Lpdt044 = Resource?.PrecisionSetting?.Lpdt044;

            //精度轉換
            ViewHelper.SetPrecision(new PrecisionService()
            {
                Lpdt036 = (int)LanvivexAppProperties.Lpdt036,
                Lpdt042 = (int)LanvivexAppProperties.Lpdt042,
                Lpdt043 = (int)LanvivexAppProperties.Lpdt043,
                Lpdt044 = (int)LanvivexAppProperties.Lpdt044,
            });
        }
        
        /// <summary>
        /// Hook for subclasses; the base does nothing.
        /// </summary>
        protected virtual void AfterInitResource(IAppResourceModel resource) { }
        #endregion

        #region 開始快覽

        /// <summary>
        /// 開起快覽頁面
        /// </summary>
        public async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> ToOnePage()
        {
            // Fetches the list with the default filter before any page is built. When the request
            // fails, RenderOnePage opens nothing.
            var result = await OnePage();
            return await RenderOnePage(result);
        }

        protected virtual async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> RenderOnePage((bool isContinue, ResponsePagination<TOnePageItem> data) result)
        {
            if (!result.isContinue)
            {
                // A failed list request pushes no page and leaves StartedPage to Render's
                // fallback.
                return (false, null, null);
            }
            (bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName) renderResult = await RenderPage("IndexPage");

            return renderResult;
        }

        /// <summary>
        /// 取得預設的篩選條件
        /// </summary>
        private OnePageFilter GetDefaultFilter()
        {
            // Sets only the current category and the K1mf003 start from the filter; all other
            // bounds stay unset.
            return new OnePageFilter()
            {
                Category = this.CurrentCategory,
                K1mf003Start = Filter.GetK1mf003Start()
            };
        }

        /// <summary>
        /// 快覽
        /// </summary>
        public async Task<(bool isContinue, ResponsePagination<TOnePageItem> data)> OnePage(bool showLoading = true, OnePageFilter filter = null)
        {
            // A null filter means the default one. Render's preview branch passes a filter limited
            // to a single K1mf100.
            if (filter == null)
            {
                filter = GetDefaultFilter();
            }

            (bool isContinue, ResponsePagination<TOnePageItem> data) result = await Post<ResponsePagination<TOnePageItem>>(ApiOnePage, filter, showLoading);
            // On failure the previous OnePageItems are kept.
            if (!result.isContinue)
            {
                return result;
            }

            // The same collection instance is cleared and refilled, so views bound to OnePageItems
            // see the new rows.
            OnePageItems.Clear();
            if (result.data.Data.HasItem())
            {
                foreach (var item in result.data.Data)
                {
                    OnePageItems.Add(item);
                }
            }

            // Raised only after the list is refilled, with the same tuple that is returned to the
            // caller.
            AfterOnePage?.Invoke(this, result);
            return result;
        }

        /// <summary>
        /// 整理一頁快覽的資料後、渲染joblist列表前呼叫的方法
        /// </summary>
        public EventHandler<(bool isContinue, ResponsePagination<TOnePageItem> data)> AfterOnePage { get; set; }


        /// <summary>
        /// 是否joblist上按編輯按鈕要到瀏覽頁，否則到預覽頁。
        /// </summary>
        public virtual bool IsOnePageListViewClickToBrowse(IBillStatus item)
        {
            // Bill states 0 and 10 open the cart for editing; every other state opens the preview.
            return item.BillState == 0
                || item.BillState == 10;
        }

        /// <summary>
        /// 是否joblist上按編輯按鈕要到瀏覽頁，否則到預覽頁。注意：ConfirmFlag = 2 或 ConfirmFlag = 10時要到瀏覽頁
        /// </summary>
        public bool IsOnePageListViewClickToBrowse(TOnePageItem item)
        {
            // The item is passed on as IBillStatus, so one-page models are expected to implement
            // that interface.
            return IsOnePageListViewClickToBrowse(item as IBillStatus);
        }


        /// <summary>
        /// 當在一覽畫面點選編輯時
        /// </summary>
        public virtual async Task<bool> OnOnePageListViewEditClicked(IBillWbik1mf item, IBillStatus status)
        {
            //未確認或暫存要到編輯畫面
            if (IsOnePageListViewClickToBrowse(status))
            {
                // Passes isNew false, so Browse calls the Edit endpoint for this bill.
                await ToBrowse(false, item.K1mf100);
            }
            else//已確認要到預試畫面
            {
                // Any other state goes to the preview, with the 編輯 command as the preview command.
                await ToPreview(item.K1mf100, LanvivexTranslate.Common.編輯);
            }

            return true;
        }

        #endregion

        #region 開始輸入

        /// <summary>
        /// 開起瀏覽頁面流程
        /// </summary>
        /// <param name="isNew">是否新增</param>
        /// <param name="k1mf100">單別單號</param>
        public async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> ToBrowse(bool isNew, string k1mf100 = null, bool canToPreview = false, Func<TInput, TInput> customBrowseInput = null)
        {
            // Both are set first, because Browse reads them to build its request and to choose
            // between the New and Edit endpoints.
            this.IsNew = isNew;
            this.K1mf100 = k1mf100;

            var result = await Browse(customBrowseInput);
            return await RenderBrowse(result, canToPreview);
        }

        /// <summary>
        /// Receives the raw browse result; a subclass can override this to open a different page.
        /// </summary>
        protected virtual async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> RenderBrowse((PostAsyncResult result, TOutput data) result, bool canToPreview)
        {
            if (result.result.IsContinue)
            {
                return await RenderPage("CartPage");
            }

            // Example: editing bill "A01" with canToPreview true, when the Edit request is
            // refused, shows "A01" in the preview instead. New bills never fall back to the
            // preview.
            if (IsNew == false && canToPreview)
            {
                return await ToPreview(K1mf100);
            }

            return (false, null, null);
        }

        /// <summary>
        /// 開始輸入
        /// </summary>
        public async Task<(PostAsyncResult result, TOutput data)> Browse(Func<TInput, TInput> customBrowseInput = null)
        {
            // The new() constraint on TInput makes this parameterless creation possible.
            TInput input = new TInput();
            input.K1mf100 = this.K1mf100;

            if (customBrowseInput != null)
            {
                // The hook may return a different object, and whatever it returns is sent.
                input = customBrowseInput(input);
            }

            (PostAsyncResult result, TOutput data) result = await Post<TOutput>(IsNew ? ApiNew : ApiEdit, input, true);
            if (result.result.IsContinue == false)
            {
                // When the server refuses input with the 輸入前先確認 code and still sends bill data,
                // the subclass hook gets to handle it. The failed result is returned either way.
                if (result.result.ResponseCode == LanvivexResponseCode.輸入前先確認 && result.data != null)
                {
                    //輸入前有弱控或自訂訊息，又導致無法輸入時的處理
                    var flag = await CustomBrowseNotConfinue(result.result, result.data);
                }

                // On failure nothing is cleared, so Items and GroupTitles still hold the previous
                // bill.
                return result;
            }

            CachePrecision();
            //轉換精度
            result.data.SetPrecision();
            // BillData is set before SetBill runs, because Header reads BillData.Master.
            this.SetBillData(result.data);
            // Both lists are rebuilt for every browse, so no detail from an earlier bill remains.
            GroupTitles.Clear();
            Items.Clear();

            //處理主檔
            foreach (var item in result.data.Detail)
            {
                // A group title is added for each GroupValue the first time one of its details is
                // seen, so the groups keep the order of the details.
                if (!GroupTitles.Any(f => f.Value == item.GroupValue))
                {
                    GroupTitles.Add(new CartGroupModel() { Value = item.GroupValue, Title = item.GroupDesc });
                }

                // Every detail is added, whatever its group; GroupTitles only records which groups
                // exist.
                Items.Add(item);
            }
            this.SetBill(result.data);

            //預設選取
            if (this.IsNew)
            {
                // A subclass-supplied selection method takes priority. Otherwise, when setting 5
                // is on, each new item is preset with the quantity from GetQuality, and K1dt106 is
                // mirrored from K1dt105.
                foreach (var item in Items)
                {
                    // The hook is asked once per item. When it returns an action, setting 5 and
                    // GetQuality are not used for that item.
                    Action<TDetail> setSelectedMethod = GetDefaultItemSelectedMethod();
                    if (setSelectedMethod != null)
                    {
                        setSelectedMethod(item);
                    }
                    else
                    {
                        if (Resource.GetSetting5())
                        {
                            // Example: with setting 5 on and GetQuality giving 2, both K1dt105 and
                            // K1dt106 become 2.
                            item.K1dt105 = Resource.GetQuality(item, item.K1dt104);
                            item.K1dt106 = item.K1dt105;
                        }
                    }
                }
            }

            // Computed after the defaults above are set, so preselected items appear in the
            // checkout list and totals if IsAddToCart accepts them.
            UpdateCheckoutList();
            RefreshCheckOut();
            if (this.IsNew)
            {
                // A fresh token is made on every browse of a new bill, once Header is available
                // from BillData.
                BillCreate();
            }

            var customFlag = await CustomAfterBrowse();
            if (customFlag == false)
            {
                return (result.result, result.data);
            }

            return result;
        }

        /// <summary>
        /// 渲染瀏覽畫面時，API回傳不繼續時要做的事請於此實作
        /// </summary>
        protected virtual async Task<bool> CustomBrowseNotConfinue(PostAsyncResult result, TOutput data)
        {
            // The base does nothing and returns true.
            return true;
        }

        /// <summary>
        /// 執行開始輸入(handelr(ProcessStart))時，要進行額外調整
        /// </summary>
        protected virtual async Task<bool> CustomAfterBrowse()
        {
            return true;
        }

        /// <summary>
        /// 保存開始輸入取得的單據資料
        /// </summary>
        protected virtual void SetBillData(TOutput data)
        {
            // Header, SetBill, GetAddItemDetails and the confirm page all read the bill through
            // BillData.
            BillData = data;
        }

        /// <summary>
        /// 帶入伺服器算出的單據合計：數量 K1mf303 與金額 K1mf302
        /// </summary>
        protected virtual void SetBill(TOutput data)
        {
            // Leaves Header unchanged when no bill is loaded or the server sent no master.
            if (Header == null || data.Master == null)
                return;

            Header.K1mf302 = data.Master.K1mf302;
            Header.K1mf303 = data.Master.K1mf303;
        }

        /// <summary>
        /// 新單預設選取明細的方法，null 表示沒有，改依設定5帶入數量
        /// </summary>
        protected virtual Action<TDetail> GetDefaultItemSelectedMethod()
        {
            return null;
        }

        /// <summary>
        /// 新單：給單據新的 Token (K1mf800)，重複送出同一張新單時伺服器只會存成一張
        /// </summary>
        protected virtual void BillCreate()
        {
            // Does nothing when no bill is loaded.
            if (Header != null)
            {
                Header.K1mf800 = Guid.NewGuid();
            }
        }


        #endregion

        #region 購物車操作

        /// <summary>
        /// 數量輸入的設定
        /// </summary>
        public abstract QualityViewOptions GetQualityOptions();

        /// <summary>
        /// 明細是否在購物車中
        /// </summary>
        public abstract bool IsAddToCart(TDetail item);

        /// <summary>
        /// 清空購物車
        /// </summary>
        public abstract void ClearCart();

        /// <summary>
        /// 明細不在購物車中時移出結算清單
        /// </summary>
        public abstract void CheckRemoveFromCheckoutList(TDetail item);

        /// <summary>
        /// 可新增到購物車的明細：單據隱藏群組中尚未在購物車明細裡的項目
        /// </summary>
        public virtual List<TDetail> GetAddItemDetails()
        {
            var details = new List<TDetail>();
            // Returns an empty list when no bill is loaded or the bill has no group details.
            if (BillData == null || !BillData.GroupDetail.HasItem())
                return details;

            // Only scans groups whose title value is the Hidden common group and that hold
            // details.
            foreach (var group in BillData.GroupDetail.Where(c => c.GroupTitleValue == AppGroupDetailModel.CommonGroup.Hidden && c.Detail.HasItem()))
            {
                // Details are compared by K1dt001. Example: hidden details 1, 2 and 3, with 2
                // already in Items, give 1 and 3.
                details.AddRange(group.Detail.Where(c => !Items.Any(w => w.K1dt001 == c.K1dt001)));
            }

            return details;
        }

        /// <summary>
        /// 重新整理結算區
        /// </summary>
        public virtual void RefreshCheckOut()
        {
            //結算區
            var quality = 0;
            decimal fee = 0;
            if (Items.HasItem())
            {
                // Example: three items of which IsAddToCart accepts two, with K1dt202 100 and
                // null, give Quality 2 and TotalAmount 100, because a null amount counts as zero.
                foreach (var item in Items)
                {
                    if (IsAddToCart(item))
                    {
                        //異動筆數
                        quality++;
                        //異動總金額
                        fee += item.K1dt202.NullToZero().Value;
                    }
                }
            }

            // The totals are written onto the CheckOutModel instance created in the constructor.
            CheckOutModel.Quality = quality;
            CheckOutModel.TotalAmount = fee;
        }

        /// <summary>
        /// 整理結算清單
        /// </summary>
        public virtual void UpdateCheckoutList()
        {
            // Rebuilt in the order of Items and holds only the details IsAddToCart accepts; an
            // empty Items leaves it empty.
            CheckoutItems.Clear();
            if (Items.HasItem())
            {
                foreach (var item in Items)
                {
                    if (IsAddToCart(item))
                    {
                        CheckoutItems.Add(item);
                    }
                }
            }
        }

        #endregion

        #region 開始確認

        /// <summary>
        /// 開啟確認頁面流程
        /// </summary>
        public async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> ToConfirm()
        {
            // The cart is checked on the server before the confirm page opens. A refused check
            // opens no page, so the user stays on the cart.
            var result = await ValidateCart();

            return await RenderConfirm(result);
        }

        /// <summary>
        /// Subclasses can override this to open a different page after validation.
        /// </summary>
        protected virtual async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> RenderConfirm((PostAsyncResult result, TOutput data) result)
        {
            if (result.result.IsContinue == false)
            {
                return (false, null, null);
            }

            return await RenderPage("ConfirmPage");
        }

        /// <summary>
        /// 檢查購物清單
        /// </summary>
        private async Task<(PostAsyncResult result, TOutput data)> ValidateCart()
        {
            TInput input = new TInput();
            // Rebuilds CheckoutItems and fills the request from Header and K1mf100.
            input = GetValidateCartInput(input);
            (PostAsyncResult result, TOutput data) result = await Post<TOutput>(ApiValidateCart, input);

            if (result.result.IsContinue == false)
            {
                return result;
            }

            // Only on success are the server totals copied onto Header. After that, the subclass
            // hook can adjust or replace the result.
            this.SetBill(result.data);
            return await AfterValidateCart(result);
        }

        /// <summary>
        /// 檢查購物清單與存檔送出的單據：表頭與結算清單中的明細
        /// </summary>
        protected virtual TInput GetValidateCartInput(TInput input)
        {
            // Refreshed first, so the request carries the current cart even if the list was not
            // rebuilt after the last change.
            UpdateCheckoutList();
            input.K1mf100 = K1mf100;
            // The BillCreate token goes with every validate and save request; it is null when no
            // bill is loaded.
            input.K1mf800 = Header == null ? null : Header.K1mf800;
            input.Master = Header;
            input.Detail = CheckoutItems.ToList();
            return input;
        }

        /// <summary>
        /// 檢查購物清單後的處理
        /// </summary>
        protected virtual async Task<(PostAsyncResult result, TOutput data)> AfterValidateCart((PostAsyncResult result, TOutput data) result)
        {
            // The base returns the result unchanged.
            return result;
        }

        #endregion

        #region 開啟預覽頁面

        /// <summary>
        /// 開啟預覽頁流程
        /// </summary>
        public async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> ToPreview(string k1mf100, string previewFromCommand = "")
        {
            // Previewing marks the bill as existing, so a later Save picks the Update endpoints.
            IsNew = false;
            K1mf100 = k1mf100;
            // Looked up before the request. When the bill is not in OnePageItems this is the
            // default value, which GetTitle and GetPreviewTimelines then receive.
            PreviewOnePageItem = GetPreviewOnePageItem(k1mf100);

            // PreviewItem2 returns this value for the lower command bar of the preview.
            PreviewFromCommand = previewFromCommand;
            var result = await Preview(k1mf100, previewFromCommand);
            return await RenderPreview(result);
        }

        protected TOnePageItem GetPreviewOnePageItem(string k1mf100)
        {
            // Matches K1mf100 exactly and returns the first match.
            return OnePageItems.FirstOrDefault(f => f.K1mf100 == k1mf100);
        }

        public virtual List<TimelineEvent> GetPreviewTimelines()
        {
            return TimelineService.GetStandards(PreviewOnePageItem);
        }

        /// <summary>
        /// Subclasses can override this to open a different page for the preview.
        /// </summary>
        protected virtual async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> RenderPreview((PostAsyncResult result, TOutput data) result)
        {
            if (result.result.IsContinue == false)
            {
                return (false, null, null);
            }

            return await RenderPage("PreviewPage");
        }

        protected virtual async Task<(PostAsyncResult result, TOutput data)> Preview(string k1mf100, string previewFromCommand = "")
        {
            (PostAsyncResult result, TOutput data) result = await Post<TOutput>(ApiPreview, new BillInputModel() { K1mf100 = k1mf100 });
            if (result.result.IsContinue == false)
            {
                return result;
            }

            // Only BillData changes; Items, GroupTitles and the checkout list keep their earlier
            // contents.
            BillData = result.data;

            return result;
        }

        #endregion

        #region 存檔

        /// <summary>
        /// 存擋
        /// </summary>
        /// <param name="isCommit">是否確認</param>
        public async Task<bool> Save(bool isCommit)
        {
            // Picks one of four endpoints. Example: an existing bill saved with isCommit true
            // posts to UpdateAndConfirm.
            string api = string.Empty;
            if (IsNew)
            {
                api = isCommit ? ApiCreateAndConfirm : ApiCreate;
            }
            else
            {
                api = isCommit ? ApiUpdateAndConfirm : ApiUpdate;
            }

            TInput input = new TInput();
            // By default the save request is built the same way as the cart check, from Header and
            // CheckoutItems.
            input = GetSaveInput(input);

            var result = await Post<AppCUDOutputModel>(api, input);
            // AfterSave is async void and is not awaited, so its navigation may still be running
            // after Save returns.
            AfterSave(result);

            return true;
        }

        protected virtual async Task<bool> OnSaveCustomUserResponse(UserResponse userResponse)
        {
            // The base does nothing and returns true.
            return true;
        }

        /// <summary>
        /// Handles the save result and closes the form on success, or on a commit failure after
        /// save.
        /// </summary>
        protected virtual async void AfterSave((PostAsyncResult result, AppCUDOutputModel data) result)
        {
            if (result.result.IsContinue == false)
            {
                // Only customized user responses are handled; any other failure ends here without
                // navigation.
                if (result.data != null && result.data.UserResponse != null && result.data.UserResponse.IsCustomized())
                {
                    // A CONFIRM_FAILED flag shows the saved-but-not-committed message and closes
                    // the form. Other customized responses go to the subclass hook.
                    if (IsResponseConfirmFailed(result.data.UserResponse))
                    {
                        await ShowConfirmFailedMsg(result.data.UserResponse);
                        await Close();
                    }
                    else
                    {
                        await OnSaveCustomUserResponse(result.data.UserResponse);
                    }
                }

                return;
            }
            else
            {
                // On success the subclass hook runs before the form closes.
                await CustomAfterSave();
                await Close();
            }
        }

        /// <summary>
        /// 儲存成後的額外操作
        /// </summary>
        protected virtual async Task CustomAfterSave()
        {

        }

        /// <summary>
        /// Overrides can send different data on save than on cart validation; the base sends the
        /// same data.
        /// </summary>
        protected virtual TInput GetSaveInput(TInput input)
        {
          return GetValidateCartInput(input);
        }


        #endregion

        #region 刪除

        /// <summary>
        /// 刪除
        /// </summary>
        public async Task<bool> Destroy(string k1mf100)
        {
            // Nothing is posted unless the user accepts the prompt, and false is returned on
            // cancel.
            var confirm = await MsgYesNo(LanvivexTranslate.Common.確定刪除資料);
            if (confirm)
            {
                var input = new BillInputModel() { K1mf100 = k1mf100 };
                (PostAsyncResult result, AppCUDOutputModel data) result = await Post<AppCUDOutputModel>(ApiDestroy, input);
                AfterDestroy(result);
                // Returns the server outcome, while AfterDestroy closes the form only on success.
                return result.result.IsContinue;
            }

            return false;
        }

        /// <summary>
        /// Leaves the page open when the delete was refused.
        /// </summary>
        protected virtual async void AfterDestroy((PostAsyncResult result, AppCUDOutputModel data) result)
        {
            if (result.result.IsContinue == false)
                return;

            await Close();
        }

        #endregion

        #region 確認

        /// <summary>
        /// 確認
        /// </summary>
        public async Task<bool> Confirm(string k1mf100)
        {
            // Posts with no prompt. On success, AfterConfirm closes the form.
            var input = new BillInputModel() { K1mf100 = k1mf100 };
            (PostAsyncResult result, AppCUDOutputModel data) result = await Post<AppCUDOutputModel>(ApiConfirm, input);
            AfterConfirm(result);

            return result.result.IsContinue;
        }

        protected virtual async void AfterConfirm((PostAsyncResult result, AppCUDOutputModel data) result)
        {
            if (result.result.IsContinue == false)
            {
                // A failed confirm closes the form only when the customized response carries
                // CONFIRM_FAILED; other failures leave the page open.
                if (result.data != null && result.data.UserResponse != null && result.data.UserResponse.IsCustomized()
                    && IsResponseConfirmFailed(result.data.UserResponse))
                {
                    await ShowConfirmFailedMsg(result.data.UserResponse);
                    await Close();
                }

                return;
            }
            
            await Close();
        }

        private bool IsResponseConfirmFailed(UserResponse userResponse)
        {
            // Compared case-sensitively with the exact flag text.
            return userResponse.ResponseFlag == "CONFIRM_FAILED";
        }

        protected async Task ShowConfirmFailedMsg(UserResponse userResponse)
        {
            // Example: with a server Msg "X", the alert shows the standard text, a line break,
            // then "X". Without CustomData or Msg, only the standard text is shown.
            string msg = LanvivexTranslate.Common.儲存成功但提交失敗;
            if (userResponse.CustomData != null)
            {
                // CustomData is turned into a string and parsed into SaveConfirmFailedModel. A
                // null string skips the parsing.
                SaveConfirmFailedModel model = userResponse.CustomData.ToString()?.ToModel<SaveConfirmFailedModel>();
                if (model != null && model.Msg.HasValue())
                {
                    msg += "\r\n" + model.Msg;
                }
            }
            

            await Alert(msg);
        }
        #endregion

        /// <summary>
        /// 關閉單據視窗
        /// </summary>
        protected async Task Close()
        {
            if (StartedPage == null)
            {
                //由內依直接呼叫OnePage()開啟簡報時，離開表單時會回到首頁
                await page.PopToRootAsync();
                return;
            }

            // The started task is compared in upper case, as in Render.
            if (StartedTask?.ToUpper() == BillFormOptions.TASK_CLOSE_TO_WBP3023_INDEX)
            {
                //由Wbp3101的一覽畫面的新增時
                await Render("Wbp3023", "", CloseToPage.ToStart,true);
            }
            else
            {
                switch (WantCloseToPage)
                {
                    case CloseToPage.ToSelfIndexPage:
                        // Example: a form started by "Wbp3001" re-renders "Wbp3001List". Any other
                        // task, such as "Wbp3022", re-renders "Wbp3022List", and Render then
                        // removes the pages in between.
                        string wbp = StartedTask.ToUpper() == "WBP3001" ? "Wbp3001List" : "Wbp3022List";
                        await Render(wbp, "", CloseToPage.ToStart, true);
                        break;

                    default:
                        // ToStartPrior passes true; ToStart and every other value pass false.
                        await CloseToStartPage(WantCloseToPage == CloseToPage.ToStartPrior);
                        break;
                }
            }
        }

        /// <summary>
        /// Pages above StartedPage are removed, and toPrior is passed on unchanged to RemoveToPage.
        /// </summary>
        private async Task CloseToStartPage(bool toPrior)
        {
            await page.RemoveToPage(page, StartedPage, toPrior);

            // If the page reached is this form's IndexPage type, the list is reloaded, so saved,
            // confirmed or deleted bills show their new state.
            if (page.GetCurrentPage().GetType() == GetPageType("IndexPage"))
            {
                await OnePage();
            }
        }

        public async void PageBack(object sender, EventArgs e)
        {
            // When the start page is showing and the form was started by the Wbp3023 task, the
            // list is re-rendered instead; otherwise the top page is popped.
            if (page.GetCurrentPage() == StartedPage)
            {
                if (StartedTask?.ToUpper() == BillFormOptions.TASK_CLOSE_TO_WBP3023_INDEX)
                {
                    await Render("Wbp3023", "", CloseToPage.ToStart, true);
                    return;
                }
            }

            await PopAsync();
        }

        #region 組API路徑 ok

        /// <summary>
        /// Every endpoint is ApiRoot plus a fixed segment. Example: an ApiRoot of R gives
        /// R/Resource.
        /// </summary>
        private string ApiGetResource => $"{ApiRoot}/Resource";
        private string ApiOnePage => $"{ApiRoot}/OnePage";
        private string ApiNew => $"{ApiRoot}/New";
        private string ApiEdit => $"{ApiRoot}/Edit";

        private string ApiValidateCart => $"{ApiRoot}/ValidateCart";

        private string ApiCreate => $"{ApiRoot}/Create";
        private string ApiCreateAndConfirm => $"{ApiRoot}/CreateAndConfirm";
        private string ApiUpdate => $"{ApiRoot}/Update";
        private string ApiUpdateAndConfirm => $"{ApiRoot}/UpdateAndConfirm";
        /// <summary>
        /// Protected, unlike the other endpoints, so subclasses can post to the preview endpoint.
        /// </summary>
        protected string ApiPreview => $"{ApiRoot}/Preview";
        private string ApiConfirm => $"{ApiRoot}/Confirm";
        private string ApiDestroy => $"{ApiRoot}/Destroy";

        #endregion

        #region 宣告 ok

        /// <summary>
        /// 開單功能Id
        /// </summary>
        public string BillId { get; set; }

        /// <summary>
        /// API根路徑
        /// </summary>
        public string ApiRoot { get; set; }

        #region 開單時會使用到的屬性

        /// <summary>
        /// 是否新增
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// 單別單號
        /// </summary>
        public string K1mf100 { get; set; }

        /// <summary>
        /// 預覽畫面要的執行的指令，例如審核或刪除單據等
        /// </summary>
        public string PreviewFromCommand { get; set; }

        #endregion

        /// <summary>
        /// 通用功能
        /// </summary>
        public ICommonLib CommLib { get; set; }

        #region 頁面資源

        /// <summary>
        /// 開單資源資訊
        /// </summary>
        public TResource Resource { get; set; }

        #endregion

        #region 篩選

        /// <summary>
        /// 篩選條件
        /// </summary>
        public BillFilter Filter { get; set; }

        #endregion

        #region 快覽

        #region 屬性

        /// <summary>
        /// 目前類別
        /// </summary>
        public int? CurrentCategory
        {
            get { return _currentCategory; }
            set
            {
                _currentCategory = value;
              
                // Raised before the text changes, so listeners see the new id first.
                OnPropertyChanged("CurrentCategory");
                
                // Resource must be assigned before this setter runs. Example: a category with Id 3
                // named A gives text A, while Id 0 or an id not in the list gives an empty text.
                var current = Resource.OnePageCategories.Find(f => f.Id == _currentCategory);
                CurrentCategoryText = current == null || current.Id == 0 ? "" : current.Name;

            }
        }

        public string CurrentCategoryText
        {
            get { return _currentCategoryText; }
            set
            {
                // Raised whenever the setter runs, including when the value is unchanged.
                _currentCategoryText = value;
                OnPropertyChanged("CurrentCategoryText");
                
            }
        }

        /// <summary>
        /// 切換類別
        /// </summary>
        public async void CategoryChange(object sender, string e)
        {
            // A non-numeric value is ignored, leaving the category and the list unchanged.
            if (int.TryParse(e, out int category))
            {
                CurrentCategory = category;
                // Reloads the list with the default filter, which reads the new category.
                await OnePage();
            }
        }
        #endregion

        /// <summary>
        /// 快覽列表
        /// </summary>
        public ObservableCollection<TOnePageItem> OnePageItems { get; set; }

        #endregion

        #region 輸入

        #region  屬性

        /// <summary>
        /// 加入購物車的項目群組名稱
        /// </summary>
        public ObservableCollection<CartGroupModel> GroupTitles { get; set; }

        /// <summary>
        /// 加入購物車的項目內容
        /// </summary>
        public ObservableCollection<TDetail> Items { get; set; }

        /// <summary>
        /// 結算區的項目內容
        /// </summary>
        public ObservableCollection<TDetail> CheckoutItems { get; set; }

        /// <summary>
        /// 結算區的總額、總件數異動
        /// </summary>
        public BillCartCheckOutModel CheckOutModel { get; set; }

        #endregion



        #endregion

        #region 確認

        /// <summary>
        /// Set by Browse through SetBillData and by Preview; it stays null until one of them
        /// succeeds.
        /// </summary>
        public TOutput BillData { get; set; }

        /// <summary>
        /// 單據表頭 (確認頁編輯的欄位)
        /// </summary>
        public TMaster Header => BillData == null ? default(TMaster) : BillData.Master;
        #endregion

        #region 預覽

        #region 屬性

        /// <summary>
        /// 由預覽點選的項目
        /// </summary>
        public TOnePageItem PreviewOnePageItem { get; set; }

        /// <summary>
        /// 預覽畫面上方指令列的指令，預設沒有
        /// </summary>
        public string PreviewItem1 { get; set; }

        /// <summary>
        /// 預覽畫面下方指令列的指令：進入預覽的指令
        /// </summary>
        public string PreviewItem2 => PreviewFromCommand;

        /// <summary>
        /// 目前頁面的導覽
        /// </summary>
        public INavigation CurrentNavigation => page.GetCurrentPage().Navigation;

        /// <summary>
        /// 預覽畫面的單據標題：單號與單據狀態
        /// </summary>
        public virtual View GetTitle()
        {
            // Example: K1mf100 "A01" with no preview item gives "A01", because the state name is
            // null and the trailing space is trimmed.
            var title = ViewHelper.GetLabel((K1mf100 + " " + ((IBillStatus)PreviewOnePageItem)?.BillStateName).Trim(), LayoutOptions.Center, TextColorType.TEXT);
            title.Margin = new Thickness(15, 8);
            return title;
        }

        #endregion

        #endregion

        #region 開始單據相關

        /// <summary>
        /// 開始單據頁面
        /// </summary>
        protected LanvivexBaseContentPage StartedPage { get; set; }

        /// <summary>
        /// 開始單據頁面名稱，可能為IndexPage(開始快覽)、CartPage(開始輸入)等
        /// </summary>
        protected string StartedPageName { get; set; }

        /// <summary>
        /// 由哪個動作開始單據
        /// </summary>
        protected string StartedTask { get; set; }

        /// <summary>
        /// 關閉單據要回到哪個頁面
        /// </summary>
        protected CloseToPage WantCloseToPage { get; set; }
        #endregion

        #endregion

        public virtual async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> RenderFilterResult(string q,string filterResultPageName)
        {
            // An empty page name falls back to CartPage.
            if (filterResultPageName.IsNoValue())
            {
                filterResultPageName = "CartPage";
            }
            // The query q reaches the page as task data, with TASK_CART_FILTER_RESULT as the task
            // name.
            return await RenderPage(filterResultPageName, TASK_CART_FILTER_RESULT, q);
        }

        #region 顯示指定行數的內容

        /// <summary>
        /// The task name that RenderFilterResult hands to the pages it opens.
        /// </summary>
        public readonly string TASK_CART_FILTER_RESULT = "filter result";
        #endregion

        #region 集合

        public virtual async Task<(bool isRenderSuccess, LanvivexBaseContentPage startPage, string pageName)> RenderAddItemPage()
        {
            // Opens the page through the constructor that takes only the view model.
            return await RenderPage("AddItemPage");
        }

        public virtual async Task<bool> AfterAddItems(List<TDetail> items)
        {
            if (items.HasItem())
            {
                // Example: Items [A1(g1), A2(g1), B1(g2)] plus new [A3(g1), C1(g3)] gives [A1, A2,
                // A3, B1, C1], and a g3 title is added.
                var groups = items.Select(c => c.GroupValue).Distinct().ToList();
                var existGroups = new List<string>();
                var newGroups = new List<string>();

                foreach (var group in groups)
                {
                    var exist = GroupTitles.FirstOrDefault(c => c.Value == group);
                    if (exist == null)
                    {
                        newGroups.Add(group);
                    }
                    else
                    {
                        existGroups.Add(group);
                    }
                }

                foreach (var group in existGroups)
                {
                    // Each new item of an existing group is placed right after that group's last
                    // item, keeping the order given.
                    var preInsertLastItem = Items.LastOrDefault(c => c.GroupValue == group);
                    var preInsertIndex = Items.IndexOf(preInsertLastItem);

                    foreach (var item in items.Where(c => c.GroupValue == group))
                    {
                        preInsertIndex++;
                        Items.Insert(preInsertIndex, item);
                    }
                }

                // New groups are appended at the end, and their group value is also used as the
                // title.
                foreach (var group in newGroups)
                {
                    foreach (var item in items.Where(c => c.GroupValue == group))
                    {
                        Items.Add(item);
                    }

                    GroupTitles.Add(new CartGroupModel() { Title = group, Value = group });
                }

                // Only the totals are recomputed here; the checkout list is rebuilt by
                // UpdateCheckoutList when the cart is validated.
                RefreshCheckOut();
            }

            // The page is popped even when items is null or empty.
            await PopAsync();
            return true;
        }

        #endregion

    }
}
