/*
 * Shows a two-pane view with a narrow group list beside a detail list and keeps the two in step in
 * both directions. Tapping a group scrolls the detail list to that group's first item. Scrolling
 * the detail list marks and reveals the group of the item that appeared, after a short delay. Both
 * directions call ChangeActiveGroup, which moves the active mark through each group's
 * ActivedValue. While a tap-driven scroll runs, appearing events are ignored. While the first
 * detail item is still on screen, only that item's appearance drives the group list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.BillListView
{
    public class BillCartListView<TDetail> : ContentView
        where TDetail : IBillWbik1dt
    {
        private ObservableCollection<ViewModels.CartGroupModel> _groups;

        private ObservableCollection<TDetail> _items;

        /// <summary>
        /// The latest detail item accepted by ItemAppearing. DelayScrollGroup compares against it,
        /// so when several items appear in quick succession, only the last one scheduled acts.
        /// </summary>
        private TDetail _appearingItem;

        public ListView GroupList { get; set; }
        public ListView DetailList { get; set; }
        /// <summary>
        /// Turned off for the duration of a tap-driven scroll, so the rows that ScrollTo brings
        /// into view do not move the active group away from the tapped one.
        /// </summary>
        public bool IsEnableDetailItemAppearing { get; set; }
        /// <summary>
        /// Set when the first detail item scrolls out of view and cleared when it reappears. Until
        /// it is set, appearances of other items are skipped.
        /// </summary>
        private bool IsFirstItemDisappeared;

        public BillCartListView(
            ObservableCollection<ViewModels.CartGroupModel> groups,
            ObservableCollection<TDetail> items,
            Func<DataTemplate> getDataTemplate)
        {
            _groups = groups;
            _items = items;
            IsFirstItemDisappeared = false;
            IsEnableDetailItemAppearing = true;

            this.GroupList = new ListView(ListViewCachingStrategy.RetainElement)
            {
                ItemsSource = this._groups,
                ItemTemplate = new DataTemplate(typeof(BillCartGroupViewCell)),
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                BackgroundColor = global::App.GarbeVel.Lanvivex.ViewHelper.GetBackGroudColor(),
                WidthRequest = 150,
                RowHeight = 70,
            };

            this.GroupList.ItemTapped += (object sender, ItemTappedEventArgs e) =>
            {
                var group = (ViewModels.CartGroupModel)e.Item;

                // Picks the first item in collection order whose GroupValue matches the group's
                // Value. A group with no matching item does nothing, and it does not become active
                // either.
                var item = this._items.FirstOrDefault(c => c.GroupValue == group.Value);
                if (item != null)
                {
                    this.IsEnableDetailItemAppearing = false; //減少後台讀取次數
                    // Appearing handling and touches stay off for 0.6 s while the jump happens.
                    // The timer callback returns false, so it runs once and then re-enables both.
                    this.DetailList.IsEnabled = false;

                    this.DetailList.ScrollTo(item, ScrollToPosition.Start, false);
                    Device.StartTimer(TimeSpan.FromSeconds(0.6), () =>
                    {
                        this.IsEnableDetailItemAppearing = true;
                        this.DetailList.IsEnabled = true;
                        return false;
                    });

                    // The group is marked active directly here because the appearing events that
                    // would otherwise do it are suppressed.
                    this.ChangeActiveGroup(group.Value);
                }

            };

            this.DetailList = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                ItemsSource = this._items,
                ItemTemplate = getDataTemplate(),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
                BackgroundColor = global::App.GarbeVel.Lanvivex.ViewHelper.GetBackGroudColor(),
                SeparatorVisibility = SeparatorVisibility.None,
            };

            // The first item's key is captured once, at construction. Any item with the same
            // K1dt001 is treated as the first item by both handlers below.
            var firstK1dt001 = _items.HasItem() ? _items[0].K1dt001 : string.Empty;

            this.DetailList.ItemTapped += (object sender, ItemTappedEventArgs e) =>
            {
                // Clearing the selection after each tap keeps the tapped row from staying
                // selected.
                this.DetailList.SelectedItem = null;
            };

            this.DetailList.ItemAppearing += (object sender, ItemVisibilityEventArgs e) =>
            {
                if (!this.IsEnableDetailItemAppearing)
                {
                    return;
                }
                var item = (TDetail)e.Item;
                var isExeced = false;
                //讓第一筆可以連動
                if (item.K1dt001 == firstK1dt001)
                {
                    this.IsFirstItemDisappeared = false;
                    isExeced = true;
                }

                //略過不是第一筆的資料
                if (!IsFirstItemDisappeared && !isExeced)
                {
                    return;
                }

                _appearingItem = item;

                // Rows appearing inside this 0.3 s window overwrite _appearingItem first, so only
                // the last scheduled call gets past the check in DelayScrollGroup.
                Device.StartTimer(TimeSpan.FromSeconds(0.3),
                    () => DelayScrollGroup(item));
            };

            this.DetailList.ItemDisappearing += (object s, ItemVisibilityEventArgs e) =>
            {
                var item = (TDetail)e.Item;
                //讓第一筆可以連動
                if (item.K1dt001 == firstK1dt001)
                {
                    this.IsFirstItemDisappeared = true;
                }
            };


            #region 1.3.0 For Data Binding

            var container = new StackLayout
            {
                Children =
                {
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        Spacing = 0,
                        Children =
                        {
                            this.GroupList,
                            this.DetailList
                        }
                    }
                }
            };
            #endregion


            Content = container;
        }

        /// <summary>
        /// Used as a one-shot timer callback, so it always returns false. It gives up when a
        /// different item has appeared since it was scheduled. The UI update reads _appearingItem
        /// again on the main thread.
        /// </summary>
        bool DelayScrollGroup(TDetail appearingItem)
        {
            if (_appearingItem != null && _appearingItem.K1dt001 != appearingItem.K1dt001)
            {
                return false;
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                var target = _appearingItem.GroupValue;
                // Groups are matched on Value against the item's GroupValue, the same key the tap
                // handler uses.
                var group = _groups.FirstOrDefault(c =>
                {
                    return c.Value == target;
                });

                if (group != null)
                {
                    this.ChangeActiveGroup(target);
                    // MakeVisible only scrolls the group list when the group is off screen,
                    // without animation.
                    this.GroupList.ScrollTo(
                        group,
                        ScrollToPosition.MakeVisible, false);
                }
                return;
            });

            return false;
        }

        /// <summary>
        /// A group counts as active when its ActivedValue equals its own Value. Example: groups A
        /// and B with B active and target "A": B.ActivedValue becomes "" and A.ActivedValue becomes
        /// "A". With an unknown target, the old group is cleared and no group becomes active.
        /// </summary>
        void ChangeActiveGroup(string target)
        {
            var oldValue = this._groups.FirstOrDefault(c => c.ActivedValue.IsNotNullAndTrimEmpty() && c.Value == c.ActivedValue);
            if (oldValue != null)
            {
                oldValue.ActivedValue = "";
            }

            var newValue = this._groups.FirstOrDefault(c => c.Value == target);
            if (newValue != null)
            {
                newValue.ActivedValue = newValue.Value;
            }
        }

    }
}
