using App.GarbeVel.Lanvivex.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;


using Winton.Lanvivex.Service.Pcl;
using Winton.Apos.Service.Pcl;
using Winton.Apos.Model;
using Winton.Core.App;
using App.GarbeVel.Lanvivex.Form.Wbp2001;
using App.GarbeVel.Lanvivex.Components;
using Winton.Core;
using Winton.Core.Base;

namespace App.GarbeVel.Lanvivex.Form
{
    public class MenuView : ContentView
    {
        MainViewModel _viewModel;
        StackLayout _mainLayout;
        StackLayout _todoLayout;
        WuiBadge goNews;

        Wbp2001IndexToDoItem ToDoBlcok;

        private StackLayout _logoLayout { get; set; }
        private Image _logoImage { get; set; }

        public MenuView(MainViewModel model)
        {
            _viewModel = model;
            _mainLayout = new StackLayout();
            _mainLayout.Spacing = 0;
            _mainLayout.BindingContext = model;
            _mainLayout.Children.Add(GetHeader());
            _mainLayout.Children.Add(GetBody());
            Content = _mainLayout;
        }
        View GetHeader()
        {
            var goBack = ViewHelper.GetHeaderImageButton("icon_goleft.png", (s, e) =>
            {
                var prop = (Xamarin.Forms.Application.Current as App);
                prop.MasterDetail.IsPresented = true;
            });
            goBack.Margin = new Thickness(0, 10);
            // Each tap builds a new Wbp2001 page object to render the news.
            goNews = ViewHelper.GetHeaderBadgeButton("icon_news.png", async (s, e) => await new Wbp2001.Wbp2001(_viewModel.MainPageRef, null).RenderNews());
            // The badge is bound to the shared Wbp2001Instance rather than the view model, so its
            // unread count updates from there.
            goNews.SetBinding(WuiBadge.BadgeTextProperty, nameof(_viewModel.Wbp2001Instance.NewsUnReadCount));
            goNews.BindingContext = _viewModel.Wbp2001Instance;

            var title = ViewHelper.GetHeaderTitle(LanvivexAppProperties.DeptName);
            // The text set at creation is replaced by the binding to DeptName, so a store switch
            // updates the header.
            title.SetBinding(Label.TextProperty, nameof(_viewModel.DeptName));
            title.BindingContext = _viewModel;
            var menuRow = new StackLayout();
            menuRow.Children.Add(goBack);
            // Only area stores get a tappable title with a down arrow that switches the store.
            // Other stores see a plain title.
            if (LanvivexAppProperties.IsAeraStore)
            {

                var deptRow = new StackLayout { Orientation = StackOrientation.Horizontal };
                deptRow.HorizontalOptions = LayoutOptions.CenterAndExpand;
                title.HorizontalOptions = LayoutOptions.CenterAndExpand;
                deptRow.Children.Add(title);

                var anchor = ViewHelper.GetAnchorDownWhiteImageButton();
                anchor.HorizontalOptions = LayoutOptions.Center;
                deptRow.Children.Add(anchor);

                deptRow.OnTapped(async (stackLayout, e) =>
                {
                    await _viewModel.SwitchStore();
                });

                menuRow.Children.Add(deptRow);
            }
            else
            {
                menuRow.Children.Add(title);
            }
            menuRow.Children.Add(goNews);
            menuRow.StyleHeaderRow1();
            return menuRow;
        }

        View GetBody()
        {
            var body = new StackLayout();
            body.Padding = new Thickness(0, 0, 0, 4);

            // The field is assigned inline because AddLogo, called next, adds the image to
            // _logoLayout.
            body.Children.Add(_logoLayout = new StackLayout { BackgroundColor = Color.White, HorizontalOptions = LayoutOptions.FillAndExpand });
            AddLogo();

            // The to-do container sits between the logo and the tiles, so RenderTodoList can
            // refresh it later without reordering the body.
            body.Children.Add(_todoLayout = new StackLayout { Margin = new Thickness(0, 3, 0, 0) });
            RenderTodoList();

            AddMenuItems(body);
            // The whole body scrolls, while the header built separately stays fixed above it.
            var sv = new ScrollView { Content = body };
            return sv;
        }


        void AddLogo()
        {
            _logoImage = new Image
            {
                HeightRequest=80,
                Margin=new Thickness(0,6),
                Aspect = Aspect.AspectFit,
                IsVisible= _viewModel.HasLogoImage(),
            };
            _logoLayout.Children.Add(_logoImage);
            // Loading from the file before the download means a logo saved earlier appears at
            // once, without waiting for the network.
            LoadLogoFormFile();
            ReloadLogoImage();
        }

        void LoadLogoFormFile()
        {
            // The visibility is set on every call, so removing the logo hides the image even after
            // it was shown.
            if(!_viewModel.HasLogoImage())
            {
                _logoImage.IsVisible = false; 
                return;
            }
            _logoImage.IsVisible = true;
            var bs = _viewModel.CommonLib.ReadAllBytes(_viewModel.LogoImageLocalFile);
            // A null read keeps the previous source rather than clearing it.
            if (bs != null)
            {
                var ms = new System.IO.MemoryStream(bs);
                _logoImage.Source = ImageSource.FromStream(() => ms);
            }
        }

        /// <summary>
        /// This is async void, so callers cannot await it and its exceptions are not returned to
        /// them. The cached file is shown first, then shown again once the download finishes.
        /// </summary>
        public async void ReloadLogoImage()
        {
            if (LanvivexAppProperties.IsEnableLogo)
            {
                await _viewModel.DownloadLogoImage();
            }
            LoadLogoFormFile();
        }

        void RenderTodoList()
        {
            if (LanvivexAppProperties.UseTodo)
            {
                var item = _viewModel.Wbp2001Instance.RenderToDoItem(_viewModel);
                if (ToDoBlcok == null)
                {
                    ToDoBlcok = item;
                    _todoLayout.Children.Add(ToDoBlcok);
                }
                else
                {
                    // The first rendered block stays in the layout, and later refreshes only swap
                    // its message rows. Its children are copied to a list first, so the loop does
                    // not walk the collection it is moving views out of.
                    ToDoBlcok.MsgBlock.Children.Clear();
                    foreach (View v in item.MsgBlock.Children.ToList())
                        ToDoBlcok.MsgBlock.Children.Add(v);
                }
            }
            else
            {
                // When to-do is switched off, the block is dropped. If it is switched on again, a
                // fresh block is created and added.
                ToDoBlcok = null;
                _todoLayout.Children.Clear();
            }

        }
        /// <summary>
        /// Returns false when the to-do fetch fails, and the current list is then left as it was.
        /// When to-do is off, nothing is fetched and the list is cleared.
        /// </summary>
        public async Task<bool> AddTodoList()
        {
            if (LanvivexAppProperties.UseTodo)
            {
                if (!await _viewModel.Wbp2001Instance.GetTodoList(false))
                    return false;
            }
            RenderTodoList();
            return true;
        }

        List<MenuItem> MenuItems = new List<MenuItem>();
        void AddMenuItems(StackLayout main)
        {
            if (!_viewModel.LoginResult.Menus.HasItem())
                return;
            foreach (var headMenu in _viewModel.LoginResult.Menus)
            {
                var items = new List<Tuple<Type, MenuModel>>();
                foreach (var menuModel in headMenu.Bills)
                {
                    // Only entries whose IsGroupHead is falsy become tiles. Group heads are
                    // rendered as the coloured title, not as buttons.
                    if (!menuModel.IsGroupHead.IsFalsy())
                        continue;
                    var level = MainViewModel.FindBillFormType(menuModel);
                    items.Add(new Tuple<Type, MenuModel>(level, menuModel));
                }
                // A group with no tiles is skipped entirely, so no empty title is shown.
                if (items.Count > 0)
                {
                    AddGroupHead(main, headMenu, items);
                }
            }
        }
        View GetGroupHeadTitle(WebPosLanvivexAppMenuModel headModel)
        {
            var colors = "gree";           
            // GroupKey wins over GroupSno when both are set. Any other value, including null,
            // keeps the default "gree" images.
            switch (headModel.GroupKey ?? headModel.GroupSno)
            {
                case 1:
                     colors = "gree";
                    break;
                case 2:
                    colors = "blue";
                    break;
                case 3:
                    colors = "red";
                    break;
                case 4:
                    colors = "yellow";
                    break;
            }
            var row = new StackLayout();
            row.Orientation = StackOrientation.Horizontal;
            row.HorizontalOptions = LayoutOptions.CenterAndExpand;
            row.Padding = new Thickness(10);
            var leftImage = new Image
            {
                Source = new FileImageSource().File = $"{colors}_left.png",
                Aspect = Aspect.AspectFit,
                WidthRequest=60,
            };
            row.Children.Add(leftImage);
            var title = new Label
            {
                FontSize = 17,
                TextColor = ViewHelper.GetFontColor(),
                Text = headModel.GroupName
            };
            row.Children.Add(title);
            var rightImage = new Image
            {
                Source = new FileImageSource().File = $"{colors}_right.png",
                Aspect = Aspect.AspectFit,
                WidthRequest= 60,
            };
            row.Children.Add(rightImage);
            return new StackLayout { BackgroundColor = Color.White, Children = { row } };
        }

        View AddGroupHead(StackLayout main, WebPosLanvivexAppMenuModel headMenu, List<Tuple<Type, MenuModel>> items)
        {
            int cols = 2;
            var layout = new StackLayout() { Spacing = 0 };
            layout.Children.Add(GetGroupHeadTitle(headMenu));
            var grid = new Grid() { ColumnSpacing = 0, RowSpacing = 0 };
            CreateDefinitions(grid, cols, items.Count);
            for (int i=0;i< items.Count; i++)
            {
                var item = items[i];
                // The menu number must be at least three characters long, or Substring throws. The
                // first three characters are dropped, so "WBW3001" gives "3001" and the type name
                // "Wbp3001".
                string no = item.Item2.No.Substring(3);
                string typeName = "Wbp" + no; 
                // Tiles are placed left to right, then top to bottom. For example, index 3 lands
                // at row 1, column 1.
                var menuItem = AddItem(grid, i / cols, i % cols, item.Item2);
                var tap = new TapGestureRecognizer();
                tap.Tapped += ViewCoreHelper.SingleTapped(menuItem, async (s, e) =>
                {
                    // Each iteration declares its own item and typeName, so every handler opens
                    // its own tile.
                    await _viewModel.RenderPackage(item.Item1, item.Item2, typeName, "", CloseToPage.ToStart);
                });
                menuItem.GestureRecognizers.Add(tap);
            }
            // The grid always has two columns, so an odd count leaves the right cell of the last
            // row empty. That cell is filled with a blank frame so the border pattern stays even.
            // With 5 items, the blank goes in row 5 / 2 = 2, column 1. This test assumes cols is
            // 2.
            if (items.Count % 2 == 1)
                EmptyMenuItem.AddEmptyItem(grid, items.Count / cols, 1);

            layout.Children.Add(grid);
            layout.Margin = new Thickness(0, 4, 0, 4);
            main.Children.Add(layout);
            return layout;
        }

        private void CreateDefinitions(Grid grid, int cols, int menuCount)
        {
            // The row count rounds up, so a partly filled last row still gets a row. For example,
            // 5 items in 2 columns give Ceiling(2.5) = 3 rows, each 90 units high.
            int rowCount = (int)Math.Ceiling((double)menuCount / cols);
            var columns = new ColumnDefinitionCollection();
            var rows = new RowDefinitionCollection();
            for (int c = 0; c < cols; c++)
                columns.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            for (int r = 0; r < rowCount; r++)
                rows.Add(new RowDefinition { Height = 90 });
            grid.ColumnDefinitions = columns;
            grid.RowDefinitions = rows;
        }

        protected View AddItem(Grid grid, int row, int col, MenuModel menuModel)
        {
            var item = new MenuItem(menuModel);
            grid.Children.Add(item, col, row);
            // Every tile is remembered here so UpdateMenuItems can later set its badge count.
            MenuItems.Add(item);
            return item;
        }
        public void UpdateMenuItems(List<TextValueModel> qualities)
        {
            foreach (var menuItem in MenuItems)
            {
                // The plain WBW3001 and WBW3022 tiles are never updated here and keep whatever
                // count they already had. Their LIST tiles take the count reported under the plain
                // code instead.
                if (menuItem.MenuModel.No != "WBW3001" && menuItem.MenuModel.No != "WBW3022")
                {
                    string noValue = string.Empty;
                    switch (menuItem.MenuModel.No)
                    {
                        case "WBW3001LIST":
                            noValue = "WBW3001";
                            break;
                        case "WBW3022LIST":
                            noValue = "WBW3022";
                            break;
                        default:
                            noValue = menuItem.MenuModel.No;
                            break;
                    }
                    var quality = qualities.Find(menu => { return menu.Text == noValue; });
                    // A missing entry sets the count to 0, which hides the badge. A present entry
                    // must hold an integer string, or int.Parse throws and the remaining tiles are
                    // left unchanged.
                    menuItem.MenuModel.UnconfirmedQuality = quality != null ? int.Parse(quality.Value) : 0;
                }
            }
        }
        #region *** CLS EmptyMenuItem ***
        /// <summary>
        /// This is a blank frame styled like a tile, used to fill an unused grid cell.
        /// </summary>
        class EmptyMenuItem : WuiFrame
        {
            public EmptyMenuItem()
            {
                StyleMenuItem(this);
                Content = GetStackLayout();
            }
            public static View AddEmptyItem(Grid grid, int row, int col)
            {
                EmptyMenuItem item = new EmptyMenuItem();
                grid.Children.Add(item, col, row);
                return item;
            }
            /// <summary>
            /// This styling is shared by real and blank tiles so both draw identical borders.
            /// </summary>
            public static void StyleMenuItem(WuiFrame frame)
            {
                frame.BorderColor= Color.FromHex("#EBEFEF");
                frame.Padding = new Thickness(5);
                frame.Margin = new Thickness(0);
            }
            public static StackLayout GetStackLayout()
            {
                var layout = new StackLayout();
                layout.HorizontalOptions = LayoutOptions.Center;
                layout.VerticalOptions = LayoutOptions.Center;
                layout.Orientation = StackOrientation.Horizontal;
                layout.Spacing = 0;
                return layout;
            }
        }

        #endregion

        #region *** CLS MenuItem ***
        class MenuItem : WuiFrame
        {
            public MenuModel MenuModel { get; set; }
            public MenuItem(MenuModel menuModel)
            {
                MenuModel = menuModel;
                BindingContext = menuModel;
                EmptyMenuItem.StyleMenuItem(this);
                var layout = EmptyMenuItem.GetStackLayout();
                var title = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 17,
                    TextColor = ViewHelper.GetFontColor(),
                    Margin = new Thickness(15,4,0,0)
                };
                var binding = new Binding("Title");
                title.SetBinding(Label.TextProperty, binding);
                string no = MenuModel.No.Substring(3);
                string typeName = "Wbp" + no;
                string imgSrc= typeName.ToLower() + ".png";
                var image = new WuiBadge(new Image() { Source =  imgSrc });
                // The menu number is passed as the converter parameter. Report tiles never show a
                // badge, and a zero count shows an empty string.
                var ucBinding = new Binding("UnconfirmedQuality", BindingMode.Default, new UnconfirmedNoConverter(), MenuModel.No);
                image.SetBinding(WuiBadge.BadgeTextProperty, ucBinding);
                layout.Children.Add(image);
                layout.Children.Add(title);
                Content = layout;
            }
            class UnconfirmedVisibleConverter : IValueConverter
            {
                public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
                {
                    string no = (string)parameter; 
                    // The bound value must be a boxed int, or the cast throws.
                    int qty = (int)value;              
                    if (MainViewModel.IsReport(no) || qty == 0)
                        return false;
                    return true;
                }
                public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
                {
                    throw new NotSupportedException();
                }
            }
            class UnconfirmedNoConverter : IValueConverter
            {
                public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
                {
                    string no = (string)parameter;
                    int qty = (int)value;
                    if (MainViewModel.IsReport(no) || qty == 0)
                        return "";
                    return qty.ToString();
                }

                public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
                {
                    throw new NotSupportedException();
                }
            }
        }
        #endregion
    }
}
