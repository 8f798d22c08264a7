/*
 * Builds a Xamarin.Forms cart page for a bill form, made of a header row, a grouped item list and
 * a bottom checkout bar that shows the cart count and total. Render chooses between normal mode,
 * which lists all of BillForm.Items, and filter-result mode, chosen when TaskName equals the
 * filter task name and TaskData carries the search text. When the search text is empty or matches
 * nothing, Render shows a message page instead. Tapping the bar's cart info opens a half-page
 * popup of checkout items, and the popup's close callback is held in CloseHalfPage between opening
 * and closing. Subclasses must supply both row templates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using App.GarbeVel.Lanvivex.Components;
using App.GarbeVel.Lanvivex.Function.BillListView;
using App.GarbeVel.Lanvivex.ViewModels;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.BillPage
{
    public partial class BillCartPage<TBillForm, TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem> : LanvivexBaseContentPage
        where TBillForm : BillForm<TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem>
        where TResource : AppResourceModel
        where TMaster : IBillWbik1mf, IBillDisplayCommand
        where TDetail : IBillWbik1dt
        where TInput : IBillInputModel<TMaster, TDetail>, new()
        where TOutput : IBillOutputModel<TMaster, TDetail>
        where TOnePageItem : IBillOnePageModel
    {
        /// <summary>
        /// Set by Render, either from every item or from the filter matches; the checkout list's
        /// tap handler scrolls it, so Render must have built it before the half page is used.
        /// </summary>
        protected BillCartListView<TDetail> CartListView { get; set; }

        /// <summary>
        /// Close callback handed in by PopupHalfPageView when the half page is built; the handlers
        /// that call it set it back to null afterwards.
        /// </summary>
        Func<bool> CloseHalfPage { get; set; }

        /// <summary>
        /// Created by AddCartViewBody, so it stays null until a half page has been built.
        /// </summary>
        ListView CheckoutList { get; set; }

        /// <summary>
        /// Set only by the three-argument constructor; Render compares it with
        /// BillForm.TASK_CART_FILTER_RESULT.
        /// </summary>
        protected string TaskName { get; set; }

        /// <summary>
        /// In filter-result mode this is read as the search text; a value that is not a string
        /// counts as no search text.
        /// </summary>
        protected object TaskData { get; set; }

        public TBillForm BillForm { get; set; }

        /// <summary>
        /// Computed at the start of Render and later read by GetPageHeaderRow to pick the header's
        /// icon and handler.
        /// </summary>
        public bool IsFilterResultMode { get; set; }

        private BillFormPageSetting PageSetting { get; set; }

        /// <summary>
        /// Leaves TaskName null, so Render builds the normal cart list.
        /// </summary>
        public BillCartPage(TBillForm billForm)
        {
            InitPage(billForm);
        }

        public BillCartPage(TBillForm billForm, string taskName, object taskData)
        {
            InitPage(billForm);
            this.TaskName = taskName;
            this.TaskData = taskData;
        }
        
        private void InitPage(TBillForm billForm)
        {
            // The navigation bar is hidden because the page draws its own header row through
            // GetPageHeaderRow.
            NavigationPage.SetHasNavigationBar(this, false);
            this.BillForm = billForm;
            this.PageSetting = BillForm.GetPageSetting();
        }

        public override async Task<bool> Render()
        {
            // The HasValue check means a null or empty TaskName always selects normal mode.
            this.IsFilterResultMode = TaskName.HasValue() && this.TaskName == BillForm.TASK_CART_FILTER_RESULT;

            if (this.IsFilterResultMode)
            {
                string filterCondition = this.TaskData != null && this.TaskData is string ? this.TaskData.ToString() : null;

                // The search text is upper-cased once here, and each item name is upper-cased in
                // CreateFilterResultChartList, so "abc" matches an item named "xAbCy".
                if (filterCondition.IsNoValue() || !this.CreateFilterResultChartList(filterCondition.ToUpper()))
                {
                    // Returns before any checkout bar is built; CartListView is left unset in this
                    // branch.
                    RenderFilterEmptyPage(filterCondition);
                    return true;
                }
            }
            else
            {
                CartListView = new BillCartListView<TDetail>(BillForm.GroupTitles, BillForm.Items, this.GetDataTemplate);
            }

            CartListView.VerticalOptions = LayoutOptions.FillAndExpand;

            // Tapping the cart info part of this bar opens the checkout half page.
            var checkOutBar = CreateCheckOutBar(OnTappedShowCart);

            checkOutBar.VerticalOptions = LayoutOptions.End;

            // The list fills the space left between the header and the bar, which keeps the bar at
            // the bottom.
            var wrapper = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    GetPageHeaderRow(),
                    CartListView,
                    checkOutBar
                }
            };

            WrapperMainLayout(wrapper);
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
        /// Subclasses must override this to supply the checkout row template; the base version throws
        /// when the list asks for it.
        /// </summary>
        protected virtual DataTemplate GetCheckoutDataTemplate()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// When false, the cart badge is left out of the bar and OnTappedShowCart returns without
        /// opening anything.
        /// </summary>
        protected virtual bool IsDisplayCheckoutList()
        {
            return true;
        }

        /// <summary>
        /// Keeps the items whose K1dt002 contains q, which must already be upper-case, and builds
        /// group titles only from the matched items' GroupValue. For example, matches in groups A,
        /// B, A give the two titles A and B. Returns false when nothing matches, so Render shows
        /// the empty page.
        /// </summary>
        private bool CreateFilterResultChartList(string q)
        {
            var cartGroupTitles = new ObservableCollection<CartGroupModel>();
            var cartGroups = new List<string>();
            var matchedItems = new ObservableCollection<TDetail>();

            foreach(var one in BillForm.Items)
            {
                if (one.K1dt002.ToUpper().Contains(q))
                {
                    matchedItems.Add(one);
                    cartGroups.Add(one.GroupValue);
                }
            }

            if (matchedItems.IsNoItem())
            {
                return false;
            }

            // Each distinct group value becomes both the Title and the Value of its group header.
            cartGroups.Distinct().ToList().ForEach(c => {
                cartGroupTitles.Add(new CartGroupModel
                {
                    Title = c,
                    Value = c
                });
            });

            CartListView = new BillCartListView<TDetail>(cartGroupTitles, matchedItems, this.GetDataTemplate);

            return true;
        }

        /// <summary>
        /// A null or empty q shows the no-search-condition text; otherwise q is placed into the
        /// no-match format string.
        /// </summary>
        private void RenderFilterEmptyPage(string q)
        {
            var wrapper = new StackLayout()
            {
                Spacing = 0,
                Children =
                {
                    GetPageHeaderRow(),
                    new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children = {
                            new Label {
                                Margin = new Thickness { Top = 30},
                                Text = q.IsNoValue() ? LanvivexTranslate.Common.沒有搜尋條件 : string.Format(LanvivexTranslate.Common.沒有符合Q的項目 ,q),
                                HorizontalOptions = LayoutOptions.Center,
                            }
                        }
                    }
                }
            };

            WrapperMainLayout(wrapper);
        }

        protected virtual View GetPageHeaderRow()
        {
            // Filter mode gets a close icon wired to OnCancelFilter, while normal mode gets a
            // search icon wired to OnSearch.
            if (IsFilterResultMode)
            {
                return GetHeaderRow2(this, BillForm, OnCancelFilter);
            }
            else
            {
                return GetCartPageHeaderRow();
            }
        }

        protected virtual View GetCartPageHeaderRow()
        {
            return GetHeaderRow1(this, BillForm, OnSearch);
        }

        /// <summary>
        /// Called once for the main page and again for each half page. Every call refreshes the
        /// checkout totals first and builds new views, and through GetCheckoutButton it adds
        /// another PropertyChanged handler to the shared CheckOutModel.
        /// </summary>
        private StackLayout CreateCheckOutBar(EventHandler onTapped)
        {
            BillForm.RefreshCheckOut();

            var cartInfo = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(15, 0, 0, 0),
                Spacing = 10
            };

            if (IsDisplayCheckoutList())
            {
                cartInfo.Children.Add(GetCartView());
            }

            cartInfo.Children.Add(GetAmountLabel());

            // Only the count and total area reacts to onTapped; the order button has its own
            // Clicked handler.
            cartInfo.OnTapped(onTapped);

            return new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Padding = 0,
                HeightRequest = 55,
                BackgroundColor = Color.White,
                Children = {
                    cartInfo,
                    GetCheckoutButton()
                }
            }.WrapperBottomSafeArea();
        }

        private View GetCartView()
        {
            // The badge text is bound to CheckOutModel.Quality, so it follows changes in the cart
            // count.
            var badge = new WuiBadge(new Image { Source = new FileImageSource { File = "icon_shopping_cart.png" } });
            badge.BindingContext = BillForm.CheckOutModel;
            badge.SetBinding(WuiBadge.BadgeTextProperty, "Quality");

            var cartLayout = new RelativeLayout();
            // Places the badge in a fixed 50 by 50 box raised 10 units above the top of its
            // layout.
            cartLayout.Children.Add
            (
                badge,
                Constraint.RelativeToParent((RelativeLayout p) => { return 0; }),
                Constraint.RelativeToParent((RelativeLayout p) => { return -10; }),
                Constraint.RelativeToParent((RelativeLayout p) => { return 50; }),
                Constraint.RelativeToParent((RelativeLayout p) => { return 50; })
            );

            return new StackLayout
            {
                Children =
                {
                    cartLayout
                }
            };
        }

        private View GetAmountLabel()
        {
            var amountLabel = ViewHelper.GetLabel("", null, TextColorType.TEXT, 0);
            // Shows TotalAmount as the translated total label, a full-width colon and the money
            // format.
            amountLabel.SetBinding(Label.TextProperty, new Binding { Path = "TotalAmount", StringFormat = LanvivexTranslate.Common.合計 + "：" + ViewHelper.GetMoneyStringFormat() });
            amountLabel.BindingContext = BillForm.CheckOutModel;
            amountLabel.VerticalOptions = LayoutOptions.Center;
            amountLabel.TextColor = ViewHelper.GetErrorColor();
            // Whether the total is shown depends on the resource visibility of K1MF302.
            amountLabel.IsVisible = BillForm.Resource.IsVisible("K1MF302");

            return amountLabel;
        }

        private Button GetCheckoutButton()
        {
            var button = ViewHelper.GetCommandButton(LanvivexTranslate.Common.下單);

            // Sets the starting colour without the pulse animation.
            SetButtonColor(button, false);

            // Each time Quality changes, the button is recoloured and pulses to draw attention.
            BillForm.CheckOutModel.PropertyChanged += (s, e) => {
                if (e.PropertyName == "Quality")
                {
                    SetButtonColor(button, true);
                }
            };

            button.Clicked += async (sender, args) => {
                // Tapping the button does nothing while the cart count is zero or less.
                if (BillForm.CheckOutModel.Quality <= 0)
                {
                    return;
                }

                // Closes any open half page before going on to the confirm step.
                if (this.CloseHalfPage != null)
                {
                    this.CloseHalfPage();
                    this.CloseHalfPage = null;
                }
                await BillForm.ToConfirm();
            };

            return button;
        }

        /// <summary>
        /// Grey with the font colour when Quality is zero or less, and the main colour with white
        /// text otherwise. Because the method is async void, callers do not wait for the animation.
        /// </summary>
        private async void SetButtonColor(Button button, bool scale)
        {
            button.BackgroundColor = BillForm.CheckOutModel.Quality > 0 ? ViewHelper.GetMainColor() : Color.FromHex("#EEEEEE");
            button.TextColor = BillForm.CheckOutModel.Quality > 0 ? Color.White : ViewHelper.GetFontColor();

            if (scale)
            {
                // Grows the button to 1.4 times its size, then shrinks it back to normal size.
                await button.ScaleTo(1.4);
                await button.ScaleTo(1);
            }
        }

        /// <summary>
        /// Stacks the optional top row, the checkout list and a new checkout bar. Tapping that
        /// bar's cart info detaches the list's items and closes the half page.
        /// </summary>
        private View CreateHalfPageView()
        {
            var cartView = new StackLayout()
            {
                Spacing = 0,
                Padding = 0,
                BackgroundColor = ViewHelper.GetBackGroudColor(),
            };

            AddCartViewTopRow(cartView);

            AddCartViewBody(cartView);

            var checkoutBar = CreateCheckOutBar(async (o, e) => {
                CheckoutList.ItemsSource = null;

                this.CloseHalfPage();
                this.CloseHalfPage = null;
            });

            checkoutBar.VerticalOptions = LayoutOptions.End;

            cartView.Children.Add(checkoutBar);

            int styleHeight = 40;

            double bodyHeight = GetCartViewBodyHeight();

            double checkoutBarHeight = checkoutBar.HeightRequest;

            // The list part is capped at 400 units. With 8 checkout items, 8 × 70 = 560 is capped
            // to 400, so the height is 40 + 400 plus the bar's requested height.
            cartView.HeightRequest = styleHeight + checkoutBarHeight + (bodyHeight > 400 ? 400 : bodyHeight);

            return cartView;
        }

        /// <summary>
        /// When false, no top row is added, so there is neither a clear button nor a custom left
        /// view.
        /// </summary>
        protected virtual bool IsCartClearable()
        {
            return true;
        }

        private void AddCartViewTopRow(StackLayout wrapper)
        {
            if (!IsCartClearable())
            {
                return;
            }

            var topRow = new StackLayout
            {
                Padding = new Thickness(15, 10),
                Orientation = StackOrientation.Horizontal
            };

            // A subclass hook; a non-null view is placed at the left of the clear button.
            var customView = CustomCartViewTopRowLeftView();

            if (customView != null)
            {
                customView.HorizontalOptions = LayoutOptions.Start;

                topRow.Children.Add(customView);
            }


            var cartClearButton = ViewHelper.GetImageTextButton(GetCartRowClearButtonText(), "icon_delete.png", (s, e) => {
                BillForm.ClearCart();
            });

            cartClearButton.HorizontalOptions = LayoutOptions.EndAndExpand;

            topRow.Children.Add(cartClearButton);

            wrapper.Children.Add(topRow);
        }

        protected virtual View CustomCartViewTopRowLeftView()
        {
            return null;
        }

        private string GetCartRowClearButtonText()
        {
            // The bill id Wbw3001 gets the longer "clear shopping cart" label, and other bills get
            // plain "clear".
            if (this.BillForm.BillId == "Wbw3001")
            {
                return LanvivexTranslate.Common.清空購物車;
            }
            else
            {
                return LanvivexTranslate.Common.清空;
            }
        }

        /// <summary>
        /// Tapping a row clears its selection. When the page setting allows it, the tap also
        /// scrolls the main list to that item and closes the half page.
        /// </summary>
        protected virtual void AddCartViewBody(StackLayout wrapper)
        {
            this.CheckoutList = new ListView(ListViewCachingStrategy.RetainElement);

            this.CheckoutList.ItemsSource = BillForm.CheckoutItems;

            this.CheckoutList.ItemTemplate = GetCheckoutDataTemplate();

            CheckoutList.ItemTapped += (sender, e) => {
                this.CheckoutList.SelectedItem = null;
                if (BillForm.GetPageSetting().IsCheckoutListClickToScrollAndClose)
                {
                    // The cast relies on CheckoutItems holding TDetail objects that ScrollTo can
                    // find in the main list.
                    var item = (TDetail)e.Item;
                    CartListView.DetailList.ScrollTo(item, ScrollToPosition.Start, false);

                    if (this.CloseHalfPage != null)
                    {
                        this.CloseHalfPage();
                        this.CloseHalfPage = null;
                    }
                }
            };

            this.CheckoutList.HasUnevenRows = true;

            this.CheckoutList.BackgroundColor = ViewHelper.GetBackGroudColor();

            this.CheckoutList.SeparatorVisibility = SeparatorVisibility.None;

            this.CheckoutList.VerticalOptions = LayoutOptions.StartAndExpand;

            wrapper.Children.Add(this.CheckoutList);
        }

        protected virtual double GetCartViewBodyHeight()
        {
            // Assumes a row height of 70 per checkout item; override this if the checkout
            // template's rows differ.
            return BillForm.CheckoutItems.Count * 70;
        }

        protected virtual async void OnSearch(object sender, EventArgs args)
        {
            // The filter page is rendered before it is pushed, and the loader is started between
            // those two steps.
            var page = new BillCartFilterPage<TBillForm, TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem>(BillForm);

            await page.Render();

            (this as ILanvivexPageHelper).StartLoader();

            await this.PushAsync(page);
        }

        /// <summary>
        /// Starts the loader before changing the navigation stack.
        /// </summary>
        protected virtual async void OnCancelFilter(object sender, EventArgs args)
        {
            (this as ILanvivexPageHelper).StartLoader();

            // This removes the page under the top one (the search page), then pops the top, so the
            // app goes back two pages.
            this.Navigation.RemovePage(this.Navigation.NavigationStack[this.Navigation.NavigationStack.Count - 2]);

            await this.PopAsync();
        }

        /// <summary>
        /// Opens the half page only when the checkout list is enabled and, after
        /// BillForm.UpdateCheckoutList, holds at least one item.
        /// </summary>
        private async void OnTappedShowCart(object o, EventArgs e)
        {
            if (!IsDisplayCheckoutList())
            {
                return;
            }

            BillForm.UpdateCheckoutList();

            if (!BillForm.CheckoutItems.HasItem())
            {
                return;
            }

            // The builder stores the close callback before it creates the view, so the handlers in
            // the view can close the popup.
            await base.PopupHalfPageView((onClose) => {
                this.CloseHalfPage = onClose;
                return CreateHalfPageView();
            });
        }

        /// <summary>
        /// Same helper as GetHeaderRow2 except for the search icon; the back action is
        /// BillForm.PageBack.
        /// </summary>
        protected StackLayout GetHeaderRow1(IPageHelper page, object context, EventHandler onSearch)
        {
            return ViewHelper.GetHeaderRowBind1(page, context, BillForm.PageBack, onSearch, "icon_search.png");
        }

        protected StackLayout GetHeaderRow2(IPageHelper page, object context, EventHandler onCloseFilter)
        {
            return ViewHelper.GetHeaderRowBind1(page, context, BillForm.PageBack, onCloseFilter, "icon_error.png");
        }

        protected override bool OnBackButtonPressed()
        {
            // The hardware back button is routed to BillForm.PageBack, and returning true stops
            // the default pop.
            BillForm.PageBack(this, null);
            return true;
        }
    }
}
