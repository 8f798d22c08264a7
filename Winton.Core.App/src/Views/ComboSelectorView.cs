/*
 * Builds a page where the user either types a value or picks one from a list, and both paths hand
 * the resulting string to the option's OnConfirmed callback. The constructor assembles a header
 * bar, a text entry prefilled with the current value, and a confirm button. When the option has
 * items, it also adds a list title and a list. The header comes from the overridable GetHeader,
 * which combines GetHeaderLayout and GetCenterLayout with a cancel button that pops the page. The
 * finished stack is then passed to the base page's WrapperMainLayout.
 */
using System;
using System.Collections.Generic;
using Winton.Core.Base;
using Xamarin.Forms;

namespace Winton.Core.App.Views
{
    /// <summary>
    /// Settings for ComboSelectorView: the selectable items, the page and list titles, the
    /// prefilled entry text, and the callback that receives the typed or picked string.
    /// </summary>
    public class ComboSelectorOption
    {
        public List<string> Items { get; set; }
        public string Title { get; set; }
        public string ListTitle { get; set; }
        public string CurrentValue { get; set; }
        public Func<string, string> OnConfirmed { get; set; }
    }

    public class ComboSelectorListView : ListView
    {
        /// <summary>
        /// Binds the given list directly as ItemsSource, so each row shows the item string itself.
        /// </summary>
        public ComboSelectorListView(List<string> items) : base()
        {
            this.Margin = new Thickness(20, 4, 20, 0);
            this.SeparatorColor = Color.FromHex("#1a1a1a");
            this.HasUnevenRows = true;
            this.ItemsSource = items;
        }
    }


    public class ComboSelectorView : BaseContentPage
    {
        protected StackLayout MainLayout { set; get; }
        private ComboSelectorOption Option { get; set; }

        public ComboSelectorView(ComboSelectorOption option) : base()
        {
            this.Option = option;
            // A null option is replaced by one with an empty Items list, so the page shows only
            // the header, entry and button; CurrentValue then stays null and goes through
            // NullToStringEmpty.
            if (this.Option == null)
            {
                this.Option = new ComboSelectorOption { Items = new List<string>() };
            }

            this.MainLayout = new StackLayout();

            var headerLayout = this.GetHeader();

            var entry = new Entry()
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = this.Option.CurrentValue.NullToStringEmpty()
            };

            var btnConfirm = ViewCoreHelper.GetPrimaryButton
                (
                    TranslateCore.確定,
                    ""
                );

            // Sends the entry's current text to OnConfirmed, even when it is empty; this handler
            // does not close the page, and without a callback the tap does nothing.
            btnConfirm.Clicked += (s, e) =>
            {
                if (this.Option.OnConfirmed != null)
                {
                    this.Option.OnConfirmed(entry.Text);
                }
            };

            // The list title and list are added only when Items has entries; otherwise the stack
            // holds just the header, entry and confirm button.
            if (this.Option.Items.HasItem())
            {
                var listTitle = new Label()
                {
                    Text = this.Option.ListTitle,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    Margin = new Thickness(10, 10, 10, 0)

                };

                var list = this.GetList();

                this.MainLayout = new StackLayout
                {
                    Spacing = 0,
                    BackgroundColor = Color.White,
                    Children = { headerLayout, entry, btnConfirm, listTitle, list }
                };
            }
            else
            {
                this.MainLayout = new StackLayout
                {
                    Spacing = 0,
                    BackgroundColor = Color.White,
                    Children = { headerLayout, entry, btnConfirm }
                };
            }

            this.WrapperMainLayout(this.MainLayout);
        }

        /// <summary>
        /// Builds a horizontal bar with the cancel button first, the centered title next and a
        /// fixed 40 by 40 empty label last; it is virtual so a subclass can supply a different
        /// header.
        /// </summary>
        protected virtual View GetHeader()
        {
            var headerLayout = this.GetHeaderLayout();
            var tmpHeaderLayout = this.GetCenterLayout();

            var txtTile = new Label()
            {
                TextColor = Color.FromHex("#fff"),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = this.Option.Title
            };
            tmpHeaderLayout.Children.Add(txtTile);

            var btnCancel = ViewCoreHelper.GetNavButton(TranslateCore.取消, "");

            btnCancel.Clicked += async (s, e) =>
            {
                // PopAsync is awaited only when a Navigation is present, and the pop is animated.
                if (this.Navigation != null)
                {
                    await this.Navigation.PopAsync(true);
                }
            };

            var emptyLayout = new Label() //for 修正之用的元件
            {
                HeightRequest = 40,
                WidthRequest = 40
            };
            headerLayout.Children.Add(btnCancel);
            headerLayout.Children.Add(tmpHeaderLayout);
            headerLayout.Children.Add(emptyLayout);

            return headerLayout;
        }

        /// <summary>
        /// Creates the list and wires selection so that picking a row passes that row's string to
        /// OnConfirmed.
        /// </summary>
        protected ComboSelectorListView GetList()
        {
            var list = new ComboSelectorListView(this.Option.Items);
            list.ItemSelected += (s, e) =>
            {
                // Setting SelectedItem to null on the line below raises ItemSelected again with a
                // null item, and this return ends that second call.
                if (e.SelectedItem.IsNullOrDefaultValue())
                {
                    return;
                }

                var data = e.SelectedItem.ToString();
                // Clearing the selection lets the same row be tapped again and fire the callback
                // again.
                list.SelectedItem = null;
                if (this.Option.OnConfirmed != null)
                {
                    this.Option.OnConfirmed(data);
                }
            };

            return list;
        }

        /// <summary>
        /// Header bar is 40 high with a dark blue background, raised to 45 on Android.
        /// </summary>
        public StackLayout GetHeaderLayout()
        {
            var layout = new StackLayout();
            layout.VerticalOptions = LayoutOptions.Start;
            layout.Orientation = StackOrientation.Horizontal;
            layout.Padding = new Thickness(0);
            layout.HeightRequest = 40;
            layout.BackgroundColor = Color.FromHex("#1a237e");

            if (Device.RuntimePlatform == Device.Android)
            {
                layout.HeightRequest = 45;
            }

            return layout;
        }

        /// <summary>
        /// With CenterAndExpand, this stack takes the space left between the cancel button and the
        /// trailing empty label, and the title sits centered inside it.
        /// </summary>
        public StackLayout GetCenterLayout()
        {
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            return layout;
        }
    }
}
