/*
 * Builds a cart search page: a header row with a back button, a text entry and a tappable search
 * label, above a block of past search keywords kept in LanvivexAppProperties.CartSearchKeyWords.
 * Render builds the header first, which creates the Q entry, then the history block, which creates
 * KeyWordContainer through CreateKeyWordBoard. Both the search label and each keyword tag go
 * through Search, which moves the term to the front of the stored list, asks BillForm to render
 * the results, and then rebuilds the keyword tags. Clearing history stores an empty list and
 * rebuilds the board.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;
using Winton.Apos.Service.Pcl;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.BillPage
{
    /// <summary>
    /// The type parameters only serve to type BillForm; this page calls just its RenderFilterResult
    /// and PageBack members.
    /// </summary>
    public class BillCartFilterPage<TBillForm, TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem> : LanvivexBaseContentPage
        where TBillForm : BillForm<TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem>
        where TResource : AppResourceModel
        where TMaster : IBillWbik1mf
        where TDetail : IBillWbik1dt
        where TInput : IBillInputModel<TMaster, TDetail>, new()
        where TOutput : IBillOutputModel<TMaster, TDetail>
        where TOnePageItem : IBillOnePageModel
    {
        public TBillForm BillForm { get; set; }

        #region binding items

        /// <summary>
        /// Stays null until GetPageHeaderRow assigns it, and the search label's tap handler reads
        /// its Text.
        /// </summary>
        private Entry Q { get; set; }

        #endregion

        #region container view

        /// <summary>
        /// Created on the first CreateKeyWordBoard call and then reused, so the instance already
        /// added to the history block stays in the layout; later rebuilds only swap its children.
        /// </summary>
        private RepeatableWrapLayout KeyWordContainer { get; set; }

        #endregion

        /// <summary>
        /// filterResultPageName may be null and is passed unchanged to BillForm.RenderFilterResult
        /// on every search.
        /// </summary>
        public BillCartFilterPage(TBillForm billForm, string filterResultPageName = null)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BillForm = billForm;
            FilterResultPageName = filterResultPageName;
        }

        /// <summary>
        /// Header comes before the history block, matching the top-to-bottom order on screen.
        /// </summary>
        public override async Task<bool> Render()
        {
            var mainLayout = new StackLayout { Spacing = 0, BackgroundColor = Color.White };
            mainLayout.Children.Add(GetPageHeaderRow()); // 標題列
            mainLayout.Children.Add(GetHistoryBlock()); // 搜尋歷史紀錄列
            WrapperMainLayout(mainLayout);
            return true;
        }

        #region 搜尋

        private string FilterResultPageName { get; set; }

        #region 搜尋

        /// <summary>
        /// Remove followed by Insert(0) keeps each term once, most recent first: with
        /// ["a","b","c"], searching "b" gives ["b","a","c"] and searching "d" gives
        /// ["d","b","a","c"].
        /// </summary>
        private async Task Search(string q)
        {
            // 搜尋歷史關鍵字
            var keyWords = LanvivexAppProperties.CartSearchKeyWords;
            keyWords.Remove(q);
            keyWords.Insert(0, q);
            // The reordered list is written back through the property setter so the stored history
            // matches it.
            LanvivexAppProperties.CartSearchKeyWords = keyWords;
            await BillForm.RenderFilterResult(q, FilterResultPageName);
            // Runs only after RenderFilterResult completes, so the tags show the new order when
            // control returns to this page.
            CreateKeyWordBoard();
        }

        #endregion

        #endregion

        #region common view

        protected View GetPageHeaderRow()
        {
            // 搜尋按鈕
            var searchTextView = ViewHelper.GetLabel(LanvivexTranslate.Common.搜尋, LayoutOptions.End,
                TextColorType.TEXT);
            searchTextView.TextColor = Color.White;
            searchTextView.OnTapped(async (sender, e) =>
            {
                // A null entry text becomes an empty string, so the check below does not need a
                // separate null case.
                var q = Q.Text.NullToStringEmpty();
                // With no usable input, the user gets an alert and nothing is added to history or
                // searched.
                if (q.IsNoValue())
                {
                    await Alert(LanvivexTranslate.Common.請輸入搜尋條件);
                    return;
                }

                await Search(q);
            });

            // 輸入框
            var searchImage = new Image
            {
                Source = new FileImageSource { File = "icon_search.png" },
                HeightRequest = 17,
                WidthRequest = 17,
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness { Left = 15 }
            };
            Q = new Entry
            {
                Placeholder = LanvivexTranslate.Common.搜尋商品品牌名稱,
                PlaceholderColor = Color.White,
                TextColor = Color.White,
                FontSize = 15,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Q.Effects.Add(LanvivexEffect.GetNoBorderEffect());
            Q.VerticalOptions = LayoutOptions.Start;
            var searchBox = new Frame
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0,0,0,3),
                HasShadow = false,
                BackgroundColor = ViewHelper.GetMainColorDarker10(),
                CornerRadius = 10,
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        searchImage,
                        Q
                    }
                }
            };

            // 標題列
            var headerRow = new StackLayout
            {
                Children =
                {
                    ViewHelper.GetHeaderBackButton(this, BillForm.PageBack), // 返回按鈕
                    searchBox,
                    searchTextView
                }
            };
            headerRow.StyleHeaderRow1();
            return headerRow;
        }

        #endregion

        #region keyword

        public View GetHistoryBlock()
        {
            var titleRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            titleRow.VerticalOptions = LayoutOptions.Start;
            titleRow.Margin = new Thickness(0, 10);
            titleRow.Children.Add(new Label
            {
                Text = LanvivexTranslate.Common.搜尋歷史,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = ViewHelper.GetMainColor(),
                FontSize = 15
            });
            // This empty label expands to fill the row, pushing the clear-history control to the
            // right edge.
            titleRow.Children.Add(new Label { HorizontalOptions = LayoutOptions.FillAndExpand });
            var clearHistoryText = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                Children =
                {
                    new Image
                    {
                        Source = new FileImageSource { File = "icon_delete.png" },
                        HeightRequest = 15,
                        WidthRequest = 15,
                        Margin = new Thickness{Right = 5}
                    },
                    new Label
                    {
                        Text = LanvivexTranslate.Common.清空歷史,
                        TextColor = ViewHelper.GetUnActiveColor(),
                        FontSize = 15
                    }
                }
            };
            // Replaces the stored history with a new empty list, then rebuilds the board so the
            // tags disappear at once.
            clearHistoryText.OnTapped((s, e) =>
            {
                // 清空搜尋紀錄
                LanvivexAppProperties.CartSearchKeyWords = new List<string>();
                CreateKeyWordBoard();
            });
            titleRow.Children.Add(clearHistoryText);

            // 搜尋歷史
            CreateKeyWordBoard();
            var result = new StackLayout{ Spacing = 0};
            result.Margin = new Thickness {Top = 15, Left = 10, Right = 10, Bottom = 15};
            result.Children.Add(titleRow);
            // KeyWordContainer is non-null here because the CreateKeyWordBoard call above creates
            // it on its first run.
            result.Children.Add(KeyWordContainer);
            return result;
        }

        /// <summary>
        /// Reads the stored keywords on each call and adds one tag per entry in list order, so the
        /// most recent search appears first.
        /// </summary>
        public void CreateKeyWordBoard()
        {
            if (KeyWordContainer == null)
            {
                KeyWordContainer = new RepeatableWrapLayout();
                KeyWordContainer.Margin = new Thickness{Left = 10, Right = 10, Top = 10};
                KeyWordContainer.Spacing = 8;
                KeyWordContainer.VerticalOptions = LayoutOptions.FillAndExpand;
            }
            else
            {
                KeyWordContainer.Children.Clear();
            }

            var keyWords = LanvivexAppProperties.CartSearchKeyWords;
            // With no stored keywords, the container is left empty but stays in the layout, ready
            // for the next rebuild.
            if (keyWords.IsNoItem())
            {
                return;
            }

            foreach (var keyWord in keyWords)
            {
                KeyWordContainer.Children.Add(CreateKeyWord(keyWord));
            }
        }

        /// <summary>
        /// Creates one tappable tag for a keyword; the history block shows one per stored term.
        /// </summary>
        public View CreateKeyWord(string word)
        {
            var tagFrame = new Frame
            {
                Padding = new Thickness(10, 5),
                Margin = new Thickness(0, 0),
                HasShadow = false,
                BackgroundColor = Color.White,
                CornerRadius = 10,
                BorderColor = ViewHelper.GetUnActiveColor()

            };
            tagFrame.Content = new Label{ Text = word, TextColor = ViewHelper.GetUnActiveColor(), FontSize = 15 };
            // The handler captures this tag's word, so tapping it searches again with that exact
            // term. That moves the term to the front of the history and rebuilds the board, which
            // replaces this tag.
            tagFrame.OnTapped(async (s, e) =>
            {
                await Search(word);
            });

            return tagFrame;
        }

        #endregion
    }
}
