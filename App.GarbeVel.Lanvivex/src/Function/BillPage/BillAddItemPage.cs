/*
 * Lists the detail items a bill form offers for adding, grouped by each item's GroupValue, and
 * lets the user confirm which of them go into the cart. In filter mode it shows only the items
 * that match a search text. Render reads TaskName to choose the mode, builds a BillCartListView
 * from BillForm.GetAddItemDetails(), and stacks it between a header row and a command bar. Render
 * must run before the page is shown, because it sets IsFilterResultMode, which the header and the
 * command bar read while they are built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using App.GarbeVel.Lanvivex.Function.BillListView;
using App.GarbeVel.Lanvivex.ViewModels;
using ViewHelper = App.GarbeVel.Lanvivex.ViewHelper;
using Winton.Core;
using Winton.Core.App;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;

namespace App.GarbeVel.Lanvivex.Function.BillPage
{
    public partial class BillAddItemPage<TBillForm, TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem> : LanvivexBaseContentPage
        where TBillForm : BillForm<TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem>
        where TResource : AppResourceModel
        where TMaster : IBillWbik1mf
        where TDetail : IBillWbik1dt
        where TInput : IBillInputModel<TMaster, TDetail>, new()
        where TOutput : IBillOutputModel<TMaster, TDetail>
        where TOnePageItem : IBillOnePageModel
    {
        /// <summary>
        /// Set by one of the Create methods or by the empty fallback in Render, and it must be
        /// non-null before Render sets its layout options.
        /// </summary>
        protected BillCartListView<TDetail> CartListView { get; set; }
        public TBillForm BillForm { get; set; }
        /// <summary>
        /// Filled only in normal mode; filtered results live only inside the list view, so confirm
        /// reads this collection only when not filtering.
        /// </summary>
        private ObservableCollection<TDetail> Items { get; set; }
        /// <summary>
        /// Filter mode is on only when this equals BillForm.TASK_CART_FILTER_RESULT; in that case
        /// TaskData is expected to carry the search text.
        /// </summary>
        protected string TaskName { get; set; }
        protected object TaskData { get; set; }
        private bool IsFilterResultMode { get; set; }
        /// <summary>
        /// Leaves TaskName null, so Render always takes the normal add-item path.
        /// </summary>
        public BillAddItemPage(TBillForm billForm)
        {
            this.InitPage(billForm);
        }
        public BillAddItemPage(TBillForm billForm, string taskName, object taskData)
        {
            this.InitPage(billForm);
            this.TaskName = taskName;
            this.TaskData = taskData;
        }
        private void InitPage(TBillForm billForm)
        {
            // Hides the platform navigation bar because the page draws its own header row with
            // back and search buttons.
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
            this.BillForm = billForm;
        }
        public override async Task<bool> Render()
        {
            this.IsFilterResultMode = this.TaskName.HasValue() && this.TaskName == this.BillForm.TASK_CART_FILTER_RESULT;
            if (this.IsFilterResultMode)
            {
                // A non-string or null TaskData gives q = null, which leads to the empty page with
                // the missing-condition message.
                string q = this.TaskData != null && this.TaskData is string ? this.TaskData.ToString() : null;
                // Upper-casing q here pairs with upper-casing K1dt002 in the filter, so matching
                // ignores case; for example "ab" matches "XABY". The early return skips the list
                // and command bar layout entirely.
                if (q.IsNoValue() || !this.CreateFilterResultChartList(q.ToUpper()))
                {
                    this.RenderFilterEmptyPage(q);
                    return true;
                }
            }
            else
            {
                if (!this.CreateAddItemResultChartList())
                {
                    // With no details, an empty list view is still built from the empty Items
                    // collection, so the layout below never gets a null view.
                    this.CartListView = new BillCartListView<TDetail>(new ObservableCollection<CartGroupModel>(), this.Items, this.GetDataTemplate);
                }
            }
            this.CartListView.VerticalOptions = LayoutOptions.FillAndExpand;
            StackLayout mainLayout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    this.GetPageHeaderRow(),
                    this.CartListView,
                    this.GetPageCommandBar()
                }
            };
            base.WrapperMainLayout(mainLayout);
            return true;
        }
        /// <summary>
        /// Subclasses must override this to supply the item row template; the base version throws
        /// when the list asks for it.
        /// </summary>
        protected virtual DataTemplate GetDataTemplate()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Copies every detail into Items and records each GroupValue. Distinct keeps first-seen
        /// order, so groups A, B, A yield titles A then B. Returns false when there are no details,
        /// leaving CartListView unset.
        /// </summary>
        private bool CreateAddItemResultChartList()
        {
            ObservableCollection<CartGroupModel> groupTitles = new ObservableCollection<CartGroupModel>();
            List<string> groups = new List<string>();
            this.Items = new ObservableCollection<TDetail>();
            foreach (TDetail item in this.BillForm.GetAddItemDetails())
            {
                this.Items.Add(item);
                groups.Add(item.GroupValue);
            }
            if (this.Items.IsNoItem())
            {
                return false;
            }
            // Each group uses its raw value as both the title and the key.
            groups.Distinct().ToList().ForEach(c =>
            {
                groupTitles.Add(new CartGroupModel
                {
                    Title = c,
                    Value = c
                });
            });
            this.CartListView = new BillCartListView<TDetail>(groupTitles, this.Items, this.GetDataTemplate);
            return true;
        }
        /// <summary>
        /// Works like the add-item builder but keeps only details whose K1dt002 contains q, and it
        /// never touches Items.
        /// </summary>
        private bool CreateFilterResultChartList(string q)
        {
            ObservableCollection<CartGroupModel> groupTitles = new ObservableCollection<CartGroupModel>();
            List<string> groups = new List<string>();
            ObservableCollection<TDetail> filterItems = new ObservableCollection<TDetail>();
            foreach (TDetail item in this.BillForm.GetAddItemDetails())
            {
                if (item.K1dt002.ToUpper().Contains(q))
                {
                    filterItems.Add(item);
                    groups.Add(item.GroupValue);
                }
            }
            if (filterItems.IsNoItem())
            {
                return false;
            }
            groups.Distinct().ToList().ForEach(c =>
            {
                groupTitles.Add(new CartGroupModel
                {
                    Title = c,
                    Value = c
                });
            });
            this.CartListView = new BillCartListView<TDetail>(groupTitles, filterItems, this.GetDataTemplate);
            return true;
        }
        private void RenderFilterEmptyPage(string q)
        {
            StackLayout mainLayout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    this.GetPageHeaderRow(),
                    new StackLayout {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children = {
                            new Label {
                                // A null or empty q selects the no-condition text; otherwise q is
                                // formatted into the no-match text.
                                Margin = new Thickness{ Top = 30 },
                                Text = q.IsNoValue() ? LanvivexTranslate.Common.沒有搜尋條件 : string.Format(LanvivexTranslate.Common.沒有符合Q的項目, q),
                                HorizontalOptions = LayoutOptions.Center
                            }
                        }
                    }
                }
            };
            base.WrapperMainLayout(mainLayout);
        }
        protected virtual View GetPageHeaderRow()
        {
            // Filter mode swaps the search action for a close-filter action.
            if (this.IsFilterResultMode)
            {
                return this.GetHeaderRow2(this, this.BillForm, this.OnCancelFilter);
            }
            return this.GetHeaderRow1(this, this.BillForm, this.OnSearch);
        }
        protected virtual View GetPageCommandBar()
        {
            // The confirm button closes the filter in filter mode. Otherwise it keeps the items
            // that BillForm.IsAddToCart accepts, in list order, and returns whatever AfterAddItems
            // returns. When there are no items, it passes an empty list.
            return ViewHelper.GetPageCommandBar2(this.BillForm.Resource, LanvivexTranslate.Common.確定, (param) =>
            {
                if (this.IsFilterResultMode)
                {
                    return this.DoCancelFilter();
                }
                List<TDetail> items = new List<TDetail>();
                if (this.Items.HasItem())
                {
                    foreach (var item in this.Items)
                    {
                        bool check = this.BillForm.IsAddToCart(item);
                        if (check)
                        {
                            items.Add(item);
                        }
                    }
                }
                return this.BillForm.AfterAddItems(items);
            }, null);
        }
        protected virtual async void OnSearch(object sender, EventArgs args)
        {
            // The filter page is rendered before it is pushed, so it already has its layout when
            // it appears.
            BillCartFilterPage<TBillForm, TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem> page = new BillCartFilterPage<TBillForm, TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem>(this.BillForm, "AddItemPage");
            await page.Render();
            await this.PushAsync(page);
        }
        protected virtual async void OnCancelFilter(object sender, EventArgs args)
        {
            await this.DoCancelFilter();
        }
        /// <summary>
        /// Shared by OnCancelFilter and the filter-mode confirm button; it needs at least two pages
        /// on the stack and returns true once the pop completes.
        /// </summary>
        protected virtual async Task<bool> DoCancelFilter()
        {
            // The page beneath the top one is removed directly and then PopAsync pops the top. Both
            // levels leave the stack in one step.
            var currentPage = base.Navigation.NavigationStack[base.Navigation.NavigationStack.Count - 2];
            this.Navigation.RemovePage(currentPage);
            await this.PopAsync();
            return true;
        }
        /// <summary>
        /// Builds the header with a search icon wired to onSearch; its back action is
        /// BillForm.PageBack.
        /// </summary>
        protected StackLayout GetHeaderRow1(IPageHelper page, object context, EventHandler onSearch)
        {
            return ViewHelper.GetHeaderRow1(page, this.BillForm.PageBack, onSearch, "icon_search.png", LanvivexTranslate.Common.新增商品);
        }
        /// <summary>
        /// Uses the same helper as the normal header, but the error icon triggers closing the
        /// filter.
        /// </summary>
        protected StackLayout GetHeaderRow2(IPageHelper page, object context, EventHandler onCloseFilter)
        {
            return ViewHelper.GetHeaderRow1(page, this.BillForm.PageBack, onCloseFilter, "icon_error.png", LanvivexTranslate.Common.新增商品);
        }
    }
}
