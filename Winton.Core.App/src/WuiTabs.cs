/*
 * Horizontal strip of equally wide tabs, one per TextValueModel in ItemsSource, that tracks one
 * selected value. Assigning ItemsSource tears down and rebuilds every tab, then checks the first
 * one. When a tab turns checked, OnCheckedChanged unchecks tabs with other values and writes
 * SelectedValue. Writing SelectedValue, from code or a binding, checks the matching tab and raises
 * SelectedChanged. Tabs are matched by the model's Value string, not by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Winton.Core.App
{
    public class WuiTabs : ContentView
    {
        /// <summary>
        /// Tabs in ItemsSource order; each tab's position here is also its grid column.
        /// </summary>
        ObservableCollection<WuiTab> _tabs;
        Grid _mainLayout;
        Color _activeColor;
        Color _unactiveColor;
        double _height;
        /// <summary>
        /// The two colours are handed to every tab that is built; height sets the strip's single
        /// grid row.
        /// </summary>
        public WuiTabs(Color activeColor, Color unactiveColor, double height = 40)
        {
            _tabs = new ObservableCollection<WuiTab>();
            _activeColor = activeColor;
            _unactiveColor = unactiveColor;
            _height = height;
            _mainLayout = new Grid();
            _mainLayout.ColumnSpacing = 0;
            _mainLayout.RowSpacing = 0;
            Content = _mainLayout;
            BackgroundColor = Color.White;
        }
        
        //宣告一個BindableProperty 型態為IList<TextValueModel>，給ItemsSource使用
        public static BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
                                                                   typeof(IList<TextValueModel>), typeof(WuiTabs), default(IList<TextValueModel>), BindingMode.OneWay, null, OnItemsSourceChanged);

        /// <summary>
        /// 設定ItemsSource的值，同時建立行數、欄位數 與 各項子元素
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            
            // Handlers are detached before clearing so discarded tabs no longer write back into
            // this control.
            var wuiTabs = bindable as WuiTabs;
            foreach (var t in wuiTabs._tabs)
            {
                t.CheckedChanged -= wuiTabs.OnCheckedChanged;
            }
            wuiTabs._tabs.Clear();
            wuiTabs._mainLayout.Children.Clear();
            var columnDefinitions = new ColumnDefinitionCollection();
            var rowDefinitions = new RowDefinitionCollection();
            // A null ItemsSource is treated as empty: no columns, no tabs, nothing checked.
            foreach (var d in wuiTabs.ItemsSource ?? new List<TextValueModel>())
            {
                // A star width of 1 per item splits the width evenly, so 4 items each get a
                // quarter.
                columnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            }
            // Single row at the height given to the constructor, 40 by default.
            rowDefinitions.Add(new RowDefinition() { Height = new GridLength(wuiTabs._height) });
            wuiTabs._mainLayout.ColumnDefinitions = columnDefinitions;
            wuiTabs._mainLayout.RowDefinitions = rowDefinitions;
            var count = 0;
            foreach (var d in wuiTabs.ItemsSource ?? new List<TextValueModel>())
            {
                var tab = new WuiTab(d, wuiTabs._activeColor, wuiTabs._unactiveColor);
                tab.CheckedChanged += wuiTabs.OnCheckedChanged;
                wuiTabs._tabs.Add(tab);
                // count places each tab in the next column of row 0.
                wuiTabs._mainLayout.Children.Add(tab, count, 0);
                count++;
            }
            if (wuiTabs._tabs.Count > 0)
            {
                // A non-empty source starts with its first tab checked; an empty source leaves the
                // previous SelectedValue as it was.
                wuiTabs._tabs[0].Checked = true;
            }
        }

        /// <summary>
        /// Two-way by default; setting it runs OnSelectedValueChanged.
        /// </summary>
        public string SelectedValue
        {
            set
            {
                SetValue(SelectedValueProperty, value);
            }
            get
            {
                return (string)GetValue(SelectedValueProperty);
            }
        }
        public static BindableProperty SelectedValueProperty = BindableProperty.Create("SelectedIndex",
                                                                   typeof(string), typeof(WuiTabs), default(string), BindingMode.TwoWay, null, OnSelectedValueChanged);

        /// <summary>
        /// 設定SelectedIndex 的預設行為，同時觸發互動的按鈕
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        static void OnSelectedValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tabs = bindable as WuiTabs;
            if (tabs is null)
            {
                return;
            }
            // A null value unchecks every tab.
            if (newValue == null)
            {
                foreach (var v in tabs._tabs)
                {
                    v.Checked = false;
                }
            }
            else
            {
                // Matches by Equals against each model's Value, and the first tab with that value
                // is checked.
                var tab = tabs._tabs.FirstOrDefault((item) => newValue.Equals(item.Model.Value));
                if (tab == null)
                {
                    // An unmatched value is reported to SelectedChanged as null, while the stored
                    // property keeps the string that was set.
                    newValue = null;
                }
                else
                {
                    tab.Checked = true;
                }
            }
            // Raised after the tabs are updated, so handlers see the new checked state.
            if (tabs.SelectedChanged != null)
            {
                tabs.SelectedChanged(tabs, (string)newValue);
            }
        }
        /// <summary>
        /// 當么item 點擊時，將activecolor 設為checked， 其餘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCheckedChanged(object sender, bool e)
        {
            // Handler for every tab's CheckedChanged; e is that tab's new checked state.
            var view = sender as WuiTab;
            if (view is null)
            {
                return;
            }
            // When no tab is left checked, the selection is cleared, for example after unchecking
            // the only checked tab.
            var check = _tabs.Where((item) => item.Checked).Count();
            if (check == 0)
            {
                SelectedValue = null;
                return;
            }
            // An uncheck while another tab stays checked changes nothing here.
            if (!e)
            {
                return;
            }
            // Tabs are compared by Value, so every tab sharing the checked tab's value ends up
            // checked and all others unchecked.
            foreach (var v in _tabs)
            {
                if (v.Model.Value != view.Model.Value)
                {
                    v.Checked = false;
                }
                else
                {
                    v.Checked = true;
                }
            }
            // Writing SelectedValue runs OnSelectedValueChanged, which raises SelectedChanged with
            // this value.
            SelectedValue = view.Model.Value;
        }
        /// <summary>
        /// 將ItemsSource 與按鈕群 綁定
        /// </summary>
        /// <value>The items source.</value>
        public IList<TextValueModel> ItemsSource
        {
            // Setting a new list runs OnItemsSourceChanged and rebuilds all tabs.
            set { SetValue(ItemsSourceProperty, value); }
            get { return (IList<TextValueModel>)GetValue(ItemsSourceProperty); }
        }
        /// <summary>
        /// 當選項改變時發出訊息
        /// </summary>
        public event EventHandler<string> SelectedChanged;

    }

}
