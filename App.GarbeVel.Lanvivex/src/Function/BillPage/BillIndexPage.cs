/*
 * Builds the index screen of a bill form: a header row, optional category tabs, a pull-to-refresh
 * list of one-page items and an empty-state panel. The page keeps the form passed to its
 * constructor and hands it all loading, filtering and navigation, through OnePage, CategoryChange,
 * ToBrowse, ToPreview and PageBack. After each load, the form's AfterOnePage event drives the
 * page: it ends the refresh spinner and shows either the list or the empty panel. NoDataView is
 * assigned only while Render builds the layout, so that handler relies on Render having finished.
 * Subclasses must supply the item template.
 */
using App.GarbeVel.Lanvivex.Function.BillListView;
using App.GarbeVel.Lanvivex.ViewModels;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Linq;
using Winton.Lanvivex2.Service;
using System;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl;
using Winton.Core;

namespace App.GarbeVel.Lanvivex.Function.BillPage
{
    /// <summary>
    /// The generic parameters only tie the page to one concrete BillForm type, so that BillForm and
    /// the list items are strongly typed.
    /// </summary>
    public class BillIndexPage<TBillForm, TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem> : LanvivexBaseContentPage
        where TBillForm : BillForm<TResource, TMaster,TDetail, TInput, TOutput, TOnePageItem>
        where TResource: AppResourceModel
        where TMaster: IBillWbik1mf
        where TDetail: IBillWbik1dt
        where TInput: IBillInputModel<TMaster, TDetail>, new()
        where TOutput: IBillOutputModel<TMaster, TDetail>
        where TOnePageItem : IBillOnePageModel
    {
        public TBillForm BillForm { get; set; }
        protected BillIndexListView<TOnePageItem> OnePageListView { get; set; }
        protected StackLayout NoDataView { get; set; }
        public BillIndexPage(TBillForm billForm)
        {
            // The page draws its own header with a back icon wired to BillForm.PageBack, so the
            // platform navigation bar is hidden.
            NavigationPage.SetHasNavigationBar(this, false);
            BillForm = billForm;
        }

        public override async Task<bool> Render()
        {
            // The list gets GetDataTemplate as its template source, and the base version throws,
            // so a subclass that does not override it fails here.
            OnePageListView = new BillIndexListView<TOnePageItem>(BillForm.OnePageItems, GetDataTemplate);

            // The starting visibility comes from the items loaded so far, and GetNoDataView gives
            // the empty panel the opposite value.
            OnePageListView.IsVisible = BillForm.OnePageItems.HasItem();
            OnePageListView.VerticalOptions = LayoutOptions.FillAndExpand;

            // Tapped items are cast to TOnePageItem, so the list must hold only that type.
            OnePageListView.ListInstance.ItemTapped += async (sender, e) => await OnOnePageListViewClicked((TOnePageItem)e.Item);

            // Pulling down reloads through the same OnePage(false) call that the period filter
            // buttons use.
            OnePageListView.ListInstance.RefreshCommand = new Command(async () => await BillForm.OnePage(false));
            // Each Render call subscribes another handler, so calling Render again on one form
            // makes these steps run more than once per load.
            BillForm.AfterOnePage += (item1, item2) =>
            {
                if (OnePageListView != null)
                {
                    OnePageListView.ListInstance.EndRefresh();
                }
                OnePageListView.IsVisible = BillForm.OnePageItems.HasItem(); 
                NoDataView.IsVisible = !OnePageListView.IsVisible;
            };

            // Children are stacked in order: header, category tabs, list, empty panel; the list
            // and the panel both fill and expand, and the handler keeps only one of them visible.
            var mainLayout = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = BackgroundColor,
                Children =
                {
                    GetPageHeaderRow(),
                    GetCategoryView(),
                    OnePageListView,
                    GetNoDataView()
                }
            };

            WrapperMainLayout(mainLayout);
            return true;
        }
        /// <summary>
        /// Every subclass must override this to say how a one-page item is drawn.
        /// </summary>
        protected virtual DataTemplate GetDataTemplate()
        {
            throw new NotImplementedException();
        }

        private async Task<bool> OnOnePageListViewClicked(TOnePageItem item)
        {
            // The form decides per item whether a tap opens the bill for browsing or in preview,
            // and K1mf100 is the key passed either way.
            if (BillForm.IsOnePageListViewClickToBrowse(item))
            {
                await BillForm.ToBrowse(false, item.K1mf100, true);
            }
            else
            {
                await BillForm.ToPreview(item.K1mf100, "");
            }
            
            return true;
        }

        protected virtual View GetPageHeaderRow()
        {
            var pageSetting = BillForm.GetPageSetting();
            object context = null;
            // With no custom title the header binds to the form itself; otherwise the title string
            // is wrapped in a ViewValue to serve as the binding context.
            if (pageSetting.CustomIndexPageTitle.IsNoValue())
            {
                context = BillForm;
            }
            else
            {
                context = new ViewValue<string>(pageSetting.CustomIndexPageTitle);
            }

            // Both header variants use OnFilter as the search action; the new-bill icon is added
            // only when IsNewable returns true.
            if (IsNewable())
            {
                return GetHeaderRow3(this, context, OnFilter, OnNew);
            }
            return GetHeaderRow2(this, context, OnFilter);
           
        }

        private View GetCategoryView()
        {
            // An empty ContentView fills the tab slot, so the main layout keeps the same children
            // whether or not there are categories.
            if (!BillForm.Resource.OnePageCategories.HasItem())
            {
                return new ContentView();
            }

            // Each category becomes a tab whose value is its Id as a string, for example Id 3
            // becomes "3".
            var items = BillForm.Resource.OnePageCategories.Select(c => new TextValueModel()
            {
                Text = c.Name,
                Value = c.Id.ToString()
            }).ToList();

            var wuiTabs = new WuiTabs(ViewHelper.GetMainColor(), ViewHelper.GetUnActiveColor(), 40)
            {
                ItemsSource = items,
            };

            wuiTabs.SelectedChanged += BillForm.CategoryChange;

            return wuiTabs;
        }
        private StackLayout GetNoDataView()
        {
            NoDataView = new StackLayout
            {
                Padding = new Thickness { Top = 80 },
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Starts as the inverse of the list's visibility, so on an empty first load only this
            // panel shows.
            NoDataView.IsVisible = !BillForm.OnePageItems.HasItem();
            
            var icon = new Image()
            {
                Source = new FileImageSource { File = "icon_nodata.png" }
            };
            NoDataView.Children.Add(icon);

            // The label text binds to the form's CurrentCategoryText through the format string, so
            // the message names the current category.
            var title = ViewHelper.GetLabel(LanvivexTranslate.Common.暫無資料, fieldColor: TextColorType.TEXT).Bind(Label.TextProperty, "CurrentCategoryText", stringFormat: LanvivexTranslate.Common.暫無0資料);
            title.BindingContext = BillForm;
            title.FontSize = ViewHelper.GetFontSize(18);
            title.HorizontalOptions = LayoutOptions.Center;
            NoDataView.Children.Add(title);
           
            return NoDataView;
        }

        /// <summary>
        /// Returning false in a subclass drops the new-bill icon from the header.
        /// </summary>
        protected virtual bool IsNewable()
        {
            return true;
        }

        private async void OnNew(object sender, EventArgs args)
        {
            await BillForm.ToBrowse(true);
        }

        /// <summary>
        /// Opens a 300-wide popup with four period buttons; choosing one sets Filter.K1mf003Type,
        /// closes the popup and reloads the list.
        /// </summary>
        private async void OnFilter(object sender, EventArgs args)
        {
            var component = new ContentView();
            var mainLayout = new StackLayout();

            var options = new PopupViewOption()
            {
                Component = component,
                VerticalOptions = LayoutOptions.Center,
            };
            
            var grid = new Grid();
            grid.RowSpacing = 20;
            grid.ColumnSpacing  = 20;
            var columnsColl = new ColumnDefinitionCollection();
            // Two equal star columns split the grid width evenly.
            for (var i=0;i<2 ;i++)
            {
                columnsColl.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            }

            var rowsColl = new RowDefinitionCollection();
            for (var i = 0; i < 2; i++)
            {
                rowsColl.Add(new RowDefinition { Height = 35 });
            }
            grid.ColumnDefinitions = columnsColl;
            grid.RowDefinitions = rowsColl;


            var weekButton = ViewHelper.GetFormCommonButton(LanvivexTranslate.Common.一周);
            var halfButton = ViewHelper.GetFormCommonButton(LanvivexTranslate.Common.半年);
            var monthButton = ViewHelper.GetFormCommonButton(LanvivexTranslate.Common.一月);
            var yearButton = ViewHelper.GetFormCommonButton(LanvivexTranslate.Common.一年);

            

            // The period is set before OnePage runs, so the reload uses the newly chosen period.
            weekButton.Clicked += async (s, e) => {
                BillForm.Filter.K1mf003Type = ViewModels.K1mf003Type.Week;
                options.CloseView(true);
                await BillForm.OnePage(false);
            };
            halfButton.Clicked += async (s, e) => {
                BillForm.Filter.K1mf003Type = ViewModels.K1mf003Type.HalfYear;
                options.CloseView(true);
                await BillForm.OnePage(false);
            };
            monthButton.Clicked += async (s, e) =>
            {
                BillForm.Filter.K1mf003Type = ViewModels.K1mf003Type.Month;
                options.CloseView(true);
                await BillForm.OnePage(false);
            }; 
            yearButton.Clicked += async (s, e) =>
            {
                BillForm.Filter.K1mf003Type = ViewModels.K1mf003Type.Year;
                options.CloseView(true);
                await BillForm.OnePage(false);
            };


            var selectparamager = BillForm.Filter.K1mf003Type;

            // The button for the current period is highlighted; any value not listed highlights
            // Month.
            switch (selectparamager)
            {
                case ViewModels.K1mf003Type.Week:
                    weekButton.StyleViewCellMainButton(true);
                    break;
                case ViewModels.K1mf003Type.Month:
                    monthButton.StyleViewCellMainButton(true);
                    break;
                case ViewModels.K1mf003Type.HalfYear:
                    halfButton.StyleViewCellMainButton(true);
                    break;
                case ViewModels.K1mf003Type.Year:
                    yearButton.StyleViewCellMainButton(true);
                    break;
                default:
                    monthButton.StyleViewCellMainButton(true);
                    break;

            }

            // Add takes column then row, so week and half-year fill the left column, and month and
            // year fill the right one.
            grid.Children.Add(weekButton, 0, 0);
            grid.Children.Add(halfButton, 0, 1);
            grid.Children.Add(monthButton, 1, 0);
            grid.Children.Add(yearButton, 1, 1);

            mainLayout.Children.Add(grid);

            component.Content = mainLayout;
            component.WidthRequest = 300;

            await base.PopupView(options);
        }

        /// <summary>
        /// Builds a header with only a back icon and a new-bill icon.
        /// </summary>
        protected StackLayout GetHeaderRow1(IPageHelper page, object context, EventHandler onNew)
        {
            return ViewHelper.GetHeaderRowBind1(page, context, BillForm.PageBack, onNew, "icon_new.png");
        }

        protected StackLayout GetHeaderRow2(IPageHelper page, object context, EventHandler onSearch)
        {
            return ViewHelper.GetHeaderRowBind1(page, context, BillForm.PageBack, onSearch, "icon_search.png");
            
        }

        protected StackLayout GetHeaderRow3(IPageHelper page, object context, EventHandler onSearch, EventHandler onNew)
        {
            return ViewHelper.GetHeaderRowBind2(page, context, BillForm.PageBack, onSearch , "icon_search.png", onNew, "icon_new.png");
            
        }

        /// <summary>
        /// Returning true stops the default back handling, so the hardware back button goes through
        /// the form's PageBack just like the header back icon.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            BillForm.PageBack(this, null);
            return true;
        }
    }
}
