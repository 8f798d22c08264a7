/*
 * Builds the Xamarin.Forms pieces that pages assemble: fixed colors, number and money format
 * strings, header rows, bottom command bars, list views, divider lines, image and text buttons,
 * labels and entries bound to model fields, and tappable rows that open editors, selectors and
 * date pickers. Most factories create a view, apply a matching Style... extension and return it.
 * The Add... variants append that result to a given StackLayout, often followed by a divider from
 * GetRowFrameLine. Overloads that take an IAppResourceModel first ask whether the field is visible
 * and return null or add nothing when it is not; some also check IsEditable before wiring a tap.
 * Format helpers read the language and decimal-place settings from LanvivexAppProperties on every
 * call, so a changed setting only affects views or strings built afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.GarbeVel.Lanvivex.Converter;
using App.GarbeVel.Lanvivex.Components;
using App.GarbeVel.Lanvivex.Function.Views;
using Newtonsoft.Json.Linq;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Core.App.Views;
using Winton.Core.Base;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;
using static App.GarbeVel.Lanvivex.LanvivexTranslate;

namespace App.GarbeVel.Lanvivex
{
    /// <summary>
    /// Static, so it keeps no per-page state apart from Precision. Many members are extension
    /// methods on IPageHelper, StackLayout, IAppResourceModel or string, so they can be called
    /// either as plain static methods or in fluent form on those values.
    /// </summary>
    public static class ViewHelper
    {
        #region MISC

        /// <summary>
        /// Stored once through SetPrecision and only read by other code; it stays null until
        /// SetPrecision is called.
        /// </summary>
        public static PrecisionService Precision { get; private set; }

        /// <summary>
        /// Overwrites any earlier value without a null check, so passing null returns Precision to
        /// its unset state for every reader.
        /// </summary>
        public static void SetPrecision(PrecisionService precision) => Precision = precision;

        /// <summary>
        /// Returns the size unchanged, so every font size requested through here can later be
        /// scaled in one place.
        /// </summary>
        public static int GetFontSize(int size)
        {
            return size;
        }

        /// <summary>
        /// Returns a composite format, not a formatted date, meant for Binding.StringFormat or
        /// string.Format. The hyphens are literal in a custom format, so the result is year, month
        /// and day in that fixed order whatever the current culture.
        /// </summary>
        public static string GetDateStringFormat()
        {
            return @"{0:yyyy-MM-dd}";
        }
        /// <summary>
        /// The decimal overload GetQualityStringFormat(decimal?) uses the same Lpdt036 setting, so
        /// a bound value and a directly formatted one get the same decimals. CreateSummerizeK1mf303
        /// embeds this format between its own prefix and suffix text.
        /// </summary>
        public static string GetQualityStringFormat()
        {
            // Builds a composite format such as "{0:N2}" when the setting is 2; the doubled braces
            // produce the literal braces. This same format is used in Binding.StringFormat and
            // elsewhere.
            return $"{{0:N{LanvivexAppProperties.Lpdt036}}}";
        }

        /// <summary>
        /// Used as the prefix by the decimal money and unit-price overloads; the format-string
        /// methods repeat the same language test inline instead of calling this method.
        /// </summary>
        public static string GetDollarSign()
        {
            // Only the ZH-CN language, in any letter case, gets the yuan sign; every other
            // language gets "NT". The Localize value must not be null, or ToUpper throws.
            if (LanvivexAppProperties.Localize.ToUpper() == "ZH-CN")
            {
                return "￥";
            }

            return "NT";
        }

        /// <summary>
        /// These two return format strings for bindings, while the decimal overloads below format a
        /// value directly. Both must use the same sign and decimal-place settings so bound and
        /// computed prices match.
        /// </summary>
        public static string GetUnitPriceStringFormat()
        {
            // Same case-insensitive test as GetDollarSign. With Lpdt042 at 4, the ZH-CN branch
            // returns "￥{0:N4}", so a bound 12.5 shows as ￥12.5000.
            if (LanvivexAppProperties.Localize.ToUpper() == "ZH-CN")
            {
                return $"￥{{0:N{LanvivexAppProperties.Lpdt042}}}";
            }

            return $"NT{{0:N{LanvivexAppProperties.Lpdt042}}}";
        }

        /// <summary>
        /// Uses Lpdt043, the same setting as GetMoneyStringFormat(decimal?), so a bound amount and
        /// a directly formatted one show the same number of decimals.
        /// </summary>
        public static string GetMoneyStringFormat()
        {
            if (LanvivexAppProperties.Localize.ToUpper() == "ZH-CN")
            {
                return $"￥{{0:N{LanvivexAppProperties.Lpdt043}}}";
            }

            return $"NT{{0:N{LanvivexAppProperties.Lpdt043}}}";
        }

        /// <summary>
        /// A null amount shows as zero, for example "NT0.00" with two decimals, and never as blank.
        /// N formatting adds group separators from the current culture.
        /// </summary>
        public static string GetMoneyStringFormat(decimal? d)
        {
            // For d = 1234.5 with Lpdt043 at 2 and a culture that groups with commas, a non-ZH-CN
            // language yields "NT1,234.50".
            return GetDollarSign() + d.NullToZero().Value.ToString($"N{LanvivexAppProperties.Lpdt043}");
        }

        public static string GetQualityStringFormat(decimal? d)
        {
            // Has no currency prefix. N rounds to the given decimals, so with Lpdt036 at 0 the
            // value 3.6 formats as "4".
            return d.NullToZero().Value.ToString($"N{LanvivexAppProperties.Lpdt036}");
        }

        public static string GetUnitPriceStringFormat(decimal? d)
        {
            // Same shape as the money overload but uses Lpdt042, so unit prices can carry a
            // different number of decimals from totals.
            return GetDollarSign() + d.NullToZero().Value.ToString($"N{LanvivexAppProperties.Lpdt042}");
        }

        /// <summary>
        /// Each color helper parses a fixed hex string into a new Color on every call. GetListView1
        /// uses this background, and GetPageCommandButton chooses between GetMainColor and
        /// GetUnActiveColor.
        /// </summary>
        public static Color GetBackGroudColor()
        {
            return Color.FromHex("#EBEFEF");
        }

        public static Color GetFontColor()
        {
            return Color.FromHex("#24373b");
        }

        public static Color GetMainColor()
        {
            return Color.FromHex("#1ec55b");
        }

        public static Color GetMainColorDarker10()
        {
            return Color.FromHex("#05ac42");
        }

        public static Color GetLineColor()
        {
            return Color.FromHex("#DCDCDC");
        }

        public static Color GetLineColor2()
        {
            return Color.FromHex("#EEEEEE");
        }

        public static Color GetErrorColor()
        {
            return Color.FromHex("#FF1F4E");
        }

        public static Color GetUnActiveColor()
        {
            return Color.FromHex("#9AA2A1");
        }

        #endregion

        #region HEADER

        /// <summary>
        /// The bound header rows pass an empty string here and then bind Text to Title on the
        /// returned label.
        /// </summary>
        public static Label GetHeaderTitle(string text)
        {
            Label label = new Label { Text = text };

            label.StyleHeaderTitle1();

            return label;
        }

        /// <summary>
        /// Builds on GetImageButton, so StyleButton1 and the tap wiring happen first and
        /// StyleHeaderButton1 is applied last. Header rows pass an empty icon with a null handler
        /// to get spacers.
        /// </summary>
        public static Image GetHeaderImageButton(string icon, EventHandler even = null)
        {
            Image img = GetImageButton(icon, even);

            img.StyleHeaderButton1();

            return img;
        }

        /// <summary>
        /// The label is made white after GetLabel has applied its base style and TEXT color, so
        /// white replaces that color. The tap goes on the surrounding StackLayout, so the whole
        /// area responds, not just the text.
        /// </summary>
        public static StackLayout GetHeaderTextButton(string text, EventHandler even)
        {
            Label label = GetLabel(text);
            label.TextColor = Color.White;
            StackLayout st = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = {
                    label,
                }
            };
            st.OnTapped(even);
            st.VerticalOptions = LayoutOptions.Center;

            return st;
        }

        /// <summary>
        /// Always uses the fixed icon_goback.png. What happens on a tap depends entirely on the
        /// handler the caller passes in.
        /// </summary>
        public static Image GetHeaderBackButton(IPageHelper page, EventHandler even)
        {
            return GetHeaderImageButton("icon_goback.png", even);
        }

        /// <summary>
        /// The icon is wrapped in a WuiBadge, and the tap is attached to the badge rather than the
        /// inner image. Width and height are fixed at 35 by 30.
        /// </summary>
        public static WuiBadge GetHeaderBadgeButton(string icon, EventHandler even)
        {
            WuiBadge wuiSearchImage = new WuiBadge(new Image { Source = new FileImageSource { File = icon } })
            {
                Margin = new Thickness(0, 8),
                WidthRequest = 35,
                HeightRequest = 30,
            };
            // On devices whose status bar frame is taller than 20, the badge gets 10 of vertical
            // margin instead of 8 to line up with the taller header.
            if (DependencyService.Get<ICommonLib>().IsStatusBarFrameGreaterThan20())
            {
                wuiSearchImage.Margin = new Thickness(0, 10);
            }
            wuiSearchImage.OnTapped(even);
            return wuiSearchImage;
        }

        /// <summary>
        /// < back >title</ >
        /// </summary>
        public static StackLayout GetHeaderRow1(this IPageHelper page, EventHandler evenBack, EventHandler even, string icon, string title)
        {
            StackLayout rowHeader = new StackLayout();

            rowHeader.Children.Add(GetHeaderBackButton(page, evenBack));
            rowHeader.Children.Add(GetHeaderTitle(title));
            rowHeader.Children.Add(GetHeaderImageButton(icon, even));
            // Children keep the order in which they were added: back button, title, then the
            // action icon.
            rowHeader.StyleHeaderRow1();

            return rowHeader;
        }

        /// <summary>
        /// < back >title< icon1 icon2 >
        /// </summary>
        public static StackLayout GetHeaderRow2(IPageHelper page, EventHandler evenBack, EventHandler even1, string icon1, EventHandler even2, string icon2, string title)
        {
            StackLayout rowHeader = new StackLayout();

            rowHeader.Children.Add(GetHeaderBackButton(page, evenBack));
            // An empty, tapless image button is placed on the left to balance the two icons on the
            // right, which keeps the title centered. GetHeaderRowBind2 does the same.
            rowHeader.Children.Add(GetHeaderImageButton("", null));
            rowHeader.Children.Add(GetHeaderTitle(title));
            rowHeader.Children.Add(GetHeaderImageButton(icon1, even1));
            rowHeader.Children.Add(GetHeaderImageButton(icon2, even2));
            rowHeader.StyleHeaderRow1();

            return rowHeader;
        }

        /// <summary>
        /// < back >title
        /// </summary>
        public static StackLayout GetHeaderRow3(IPageHelper page, string title, EventHandler evenBack)
        {
            StackLayout row3 = new StackLayout();

            row3.Children.Add(GetHeaderBackButton(page, evenBack));
            row3.Children.Add(GetHeaderTitle(title));
            // This right-hand placeholder has the same width as the back button, so the title
            // stays centered.
            row3.Children.Add(GetHeaderImageButton("", null));
            row3.StyleHeaderRow1();

            return row3;
        }

        /// <summary>
        /// < back > title < add >
        /// </summary>
        public static StackLayout GetHeaderRow4(IPageHelper page, string title, EventHandler evenBack, string rightText, string rightIcon, Func<Task<bool>> even)
        {

            Label label = GetLabel(rightText);
            label.WidthRequest = 35;
            label.FontSize = 17;
            label.TextColor = Color.White;

            // A blank label with the same 35 width as the right text label balances the row so the
            // title stays centered.
            Label labelEmpty = GetLabel(" ");
            labelEmpty.WidthRequest = 35;
            labelEmpty.FontSize = 17;
            labelEmpty.TextColor = Color.White;

            // Made with a null handler because the shared action is attached to both the image and
            // the label just below.
            Image image = GetHeaderImageButton(rightIcon, null);

            // Both the text and the icon start the same action, so tapping either one works; the
            // icon is made with a null handler for this reason.
            label.OnTapped(even);
            image.OnTapped(even);

            // The final order is back, blank label, title, icon, text. The title therefore sits
            // between the blank 35-wide label and the right-hand icon.
            StackLayout row3 = new StackLayout();

            row3.Children.Add(GetHeaderBackButton(page, evenBack));
            row3.Children.Add(labelEmpty);
            row3.Children.Add(GetHeaderTitle(title));
            row3.Children.Add(image);
            row3.Children.Add(label);
            row3.StyleHeaderRow1();
            // Spacing is set after StyleHeaderRow1 so it overrides whatever spacing the style
            // applied.
            row3.Spacing = 0;

            return row3;
        }

        /// <summary>
        /// < back >{BindingContext.Title}< add >
        /// </summary>
        public static StackLayout GetHeaderRowBind1(IPageHelper page, object context, EventHandler evenBack, EventHandler even, string icon)
        {
            Label title = GetHeaderTitle("");
            // The title comes from a Title property on the given context rather than from a fixed
            // string. That context object must expose Title for text to appear.
            title.SetBinding(Label.TextProperty, "Title");

            // The title label becomes a child of this row and inherits its BindingContext, which
            // is how its Title binding resolves against context.
            StackLayout rowHeader = new StackLayout
            {
                BindingContext = context
            };

            rowHeader.Children.Add(GetHeaderBackButton(page, evenBack));
            rowHeader.Children.Add(title);
            rowHeader.Children.Add(GetHeaderImageButton(icon, even));
            rowHeader.StyleHeaderRow1();
            return rowHeader;
        }

        /// <summary>
        /// < back icon1 {Title} icon2>
        /// </summary>
        public static StackLayout GetHeaderRowBind2(IPageHelper page, object context, EventHandler evenBack, EventHandler even1, string icon1, EventHandler even2, string icon2)
        {
            // Combines the Title binding and inherited context of GetHeaderRowBind1 with the back,
            // spacer, title, two-icon layout of GetHeaderRow2.
            var title = GetHeaderTitle("");
            title.SetBinding(Label.TextProperty, "Title");


            StackLayout rowHeader = new StackLayout
            {
                BindingContext = context
            };

            rowHeader.Children.Add(GetHeaderBackButton(page, evenBack));
            rowHeader.Children.Add(GetHeaderImageButton("", null));
            rowHeader.Children.Add(title);
            rowHeader.Children.Add(GetHeaderImageButton(icon1, even1));
            rowHeader.Children.Add(GetHeaderImageButton(icon2, even2));
            rowHeader.StyleHeaderRow1();
            return rowHeader;
        }

        #endregion

        #region PAGE RELATIVE

        /// <summary>
        /// Margin and CornerRadius are zero and HorizontalOptions is End. In a command bar, buttons
        /// added after the expanding left area therefore line up at the right.
        /// </summary>
        public static Button GetCommandButton(string text)
        {
            var button = new Button
            {
                Text = text,
                FontSize = GetFontSize(15),
                Margin = 0,
                HorizontalOptions = LayoutOptions.End,
                CornerRadius = 0,
            };

            // Extra horizontal padding goes only on iOS, through an effect, because Button has no
            // padding property here.
            if (Device.RuntimePlatform == Device.iOS)
            {
                var paddingEffect = new ButtonPaddingEffect();
                paddingEffect.PaddingLeft = 35;
                paddingEffect.PaddingRight = 35;
                button.Effects.Add(paddingEffect);
            }
            return button;
        }

        /// <summary>
        /// saveType is captured by the click handler and passed back to onSave on every click, so
        /// several buttons can share one callback and still be told apart.
        /// </summary>
        public static Button GetPageCommandButton(string text, bool isMainColor, Func<bool, Task<bool>> onSave, bool saveType)
        {
            Button btn = GetCommandButton(text);
            btn.TextColor = Color.White;
            btn.BackgroundColor = isMainColor ? GetMainColor() : GetUnActiveColor();
            // The async lambda is an event handler, so the returned bool is discarded and an
            // exception thrown by onSave is not seen by the caller of this method.
            btn.Clicked += async (_, args) =>
            {
                await onSave(saveType);
            };

            return btn;
        }

        /// <summary>
        /// Builds an expanding left area, optionally holding leftView, then Common.保存 and, when the
        /// resource can confirm, Common.提交 on the right. Bottom safe-area space is added last.
        /// </summary>
        public static StackLayout GetPageCommandBar1(AppResourceModel resource, Func<bool, Task<bool>> onSave, View leftView = null)
        {
            StackLayout wrapper = new StackLayout();
            wrapper.StyleCommandBar1();

            // FillAndExpand takes the free width and pushes the End-aligned buttons to the right.
            // For that reason this area is added even when leftView is null.
            StackLayout left = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            if (leftView != null)
            {
                left.Children.Add(leftView);
            }

            wrapper.Children.Add(left);

            // The Save button only gets the main color when the resource cannot confirm. When
            // Submit is also shown, Save is drawn in the inactive color so Submit stands out as
            // the primary action.
            wrapper.Children.Add(GetPageCommandButton(Common.保存, resource.CanConfirm.IsFalsy(), onSave, false));

            if (resource.CanConfirm.IsTrue())
            {
                // Submit passes true to onSave and Save passes false, so one callback serves both
                // buttons and tells them apart by this flag.
                wrapper.Children.Add(GetPageCommandButton(Common.提交, true, onSave, true));
            }

            // Callers must use the returned layout, because it may be a new wrapper around this
            // bar rather than the bar itself.
            return WrapperBottomSafeArea(wrapper);
        }

        /// <summary>
        /// Shows one button with caller-given text, always in the main color, and onCommand always
        /// receives false.
        /// </summary>
        public static StackLayout GetPageCommandBar2(AppResourceModel resource, string title, Func<bool, Task<bool>> onCommand, View leftView = null)
        {
            StackLayout wrapper = new StackLayout();
            wrapper.StyleCommandBar1();

            StackLayout left = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            if (leftView != null)
            {
                left.Children.Add(leftView);
            }

            wrapper.Children.Add(left);

            wrapper.Children.Add(GetPageCommandButton(title, true, onCommand, false));

            return WrapperBottomSafeArea(wrapper);
        }

        /// <summary>
        /// Same layout as GetPageCommandBar1 but never adds the Common.提交 button. Common.保存 is
        /// always in the main color and passes false.
        /// </summary>
        public static StackLayout GetPageCommandBar3(AppResourceModel resource, Func<bool, Task<bool>> onSave, View leftView = null)
        {
            StackLayout wrapper = new StackLayout();
            wrapper.StyleCommandBar1();

            StackLayout left = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            if (leftView != null)
            {
                left.Children.Add(leftView);
            }

            wrapper.Children.Add(left);

            wrapper.Children.Add(GetPageCommandButton(Common.保存, true, onSave, false));

            return WrapperBottomSafeArea(wrapper);
        }

        public static StackLayout WrapperBottomSafeArea(this StackLayout wrapper)
        {
            // The bottom safety height is asked of the platform service each call. When it is zero
            // or negative the original wrapper is returned unchanged, so callers must not assume a
            // new container.
            var def_height = DependencyService.Get<ICommonLib>().BottomSafetyHeight();
            if (def_height <= 0) return wrapper;

            // Spacing is zero so the spacer sits directly under the bar; any spacing would be
            // added on top of the safe-area height.
            var safeWrapper = new StackLayout { Spacing = 0 };

            // The bar is added first and the spacer second, so the blank safe-area space lies
            // below the bar.
            safeWrapper.Children.Add(wrapper);
            safeWrapper.Children.Add(new StackLayout { HeightRequest = def_height });

            // The outer height is only fixed when the inner bar already asked for one; for example
            // a bar of 50 on a device with a 34 safe area gets an outer height of 84. Otherwise
            // both layouts size to their content.
            if (wrapper.HeightRequest > 0) safeWrapper.HeightRequest = wrapper.HeightRequest + def_height;

            return safeWrapper;
        }

        #endregion

        #region LIST VIEW

        public static ListView GetListView1()
        {
            // RecycleElement reuses cells, so a cell's content must come from bindings and not
            // from fixed values set when the cell is first built.
            var listview = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true,
                BackgroundColor = GetBackGroudColor(),
            };

            // After this handler runs, SelectedItem is null. Code that needs the tapped row should
            // read it from the event arguments rather than from SelectedItem.
            listview.ItemTapped += (sender, e) =>
            {
                // This handler is only attached to the list built here, so sender is that ListView
                // and the cast holds.
                var myListView = (ListView)sender;

                //Sets the seleted item back to null. It highlights the row when tapped and (without the code) it stays highlighted after being tapped, gray by default.
                myListView.SelectedItem = null;
            };

            return listview;
        }


        #endregion

        #region FRAME VIEW

        /// <summary>
        /// GetFrameLine uses StyleLine1 and sits above the body of the tap editor and selector
        /// rows. GetRowFrameLine uses StyleRowLine1 and is the divider added after rows throughout
        /// this class.
        /// </summary>
        public static Frame GetFrameLine()
        {
            var frameLine = new Frame();
            frameLine.StyleLine1();

            return frameLine;
        }

        public static Frame GetRowFrameLine()
        {
            var frameLine = new Frame();
            frameLine.StyleRowLine1();

            return frameLine;
        }

        /// <summary>
        /// Unlike the two Frame lines, this divider is an image, gree_line.png, stretched with
        /// Aspect.Fill to whatever size the zero-padding StackLayout gives it.
        /// </summary>
        public static View GetRowEndFrameLine()
        {
            var frameLine = new StackLayout
            {
                Padding = 0,
                Spacing = 0,
                Children =
                {
                    new Image {
                        Source = new FileImageSource { File = "gree_line.png" },
                        Aspect = Aspect.Fill,
                    }
                }
            };

            return frameLine;
        }

        #endregion

        #region IMAGE VIEW

        /// <summary>
        /// Every image button in this class is built here. OnTapped is called even when even is
        /// null, so whatever it does with a null handler applies to all of them.
        /// </summary>
        public static Image GetImageButton(string icon, EventHandler even = null)
        {
            var image = new Image { Source = new FileImageSource { File = icon } };

            image.StyleButton1();

            image.OnTapped(even);

            return image;
        }

        /// <summary>
        /// The image is made with a null handler and the tap is put on the surrounding StackLayout,
        /// so tapping either the icon or the text runs even.
        /// </summary>
        public static StackLayout GetImageTextButton(string text, string icon, EventHandler even)
        {
            var image = GetImageButton(icon, null);
            image.StyleTextButton1();

            Label label = GetLabel(text);

            StackLayout st = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = {
                    image,
                    label,
                }
            };
            st.OnTapped(even);

            return st;
        }

        /// <summary>
        /// Both form buttons only set Text and a style and attach no click handler, so callers must
        /// add their own.
        /// </summary>
        public static Button GetFormCommonButton(string text)
        {
            var btn = new Button { Text = text };
            btn.StyleViewCellCommonButton();
            return btn;
        }

        public static Button GetFormMainButton(string text)
        {
            var btn = new Button { Text = text };
            btn.StyleViewCellMainButton();
            return btn;
        }

        /// <summary>
        /// The 14 by 14 arrow aligns to the end of its row and is centered vertically. The anchor
        /// icons below use 12 by 12 with the same placement.
        /// </summary>
        public static Image GetPushArrowImageButton(EventHandler even = null)
        {
            var image = GetImageButton("icon_push.png", even);

            image.HorizontalOptions = LayoutOptions.End;
            image.VerticalOptions = LayoutOptions.Center;
            image.HeightRequest = 14;
            image.WidthRequest = 14;

            return image;
        }

        public static Image GetAnchorDownImageButton(EventHandler even = null)
        {
            var image = GetImageButton("icon_anchor_down.png", even);

            image.HorizontalOptions = LayoutOptions.End;
            image.VerticalOptions = LayoutOptions.Center;
            image.HeightRequest = 12;
            image.WidthRequest = 12;

            return image;
        }

        public static Image GetAnchorDownWhiteImageButton(EventHandler even = null)
        {
            var image = GetImageButton("icon_anchor_down_white.png", even);

            image.HorizontalOptions = LayoutOptions.End;
            image.VerticalOptions = LayoutOptions.Center;
            image.HeightRequest = 12;
            image.WidthRequest = 12;

            return image;
        }

        public static Image GetAnchorUpImageButton(EventHandler even = null)
        {
            var image = GetImageButton("icon_anchor_up.png", even);

            image.HorizontalOptions = LayoutOptions.End;
            image.VerticalOptions = LayoutOptions.Center;
            image.HeightRequest = 12;
            image.WidthRequest = 12;

            return image;
        }

        #endregion

        #region LABEL VIEW

        /// <summary>
        /// Style order matters: StyleBaseLabel sets the base look, StyleLabelColor applies
        /// fieldColor, and only then is the size reduced. If the styles leave 15 and minusFontSize
        /// is 1, the label ends at 14.
        /// </summary>
        public static Label GetLabel(string text,
            LayoutOptions? horizontalOptions = null,
            TextColorType fieldColor = TextColorType.TEXT,
            int minusFontSize = 0)
        {
            Label txt = new Label { Text = text };
            txt.StyleBaseLabel();
            txt.StyleLabelColor(fieldColor);
            // Font sizes shrink by a fixed amount from the style's base. The Small variants
            // default to 1 less.
            txt.FontSize = txt.FontSize - minusFontSize;

            // Null keeps whatever HorizontalOptions the styles set; a given value replaces it.
            if (horizontalOptions != null)
            {
                txt.HorizontalOptions = horizontalOptions.Value;
            }
            return txt;
        }

        /// <summary>
        /// As an extension on string, this can be called as "x".GetLabelSmall(). It differs from
        /// GetLabel only in its default minusFontSize of 1.
        /// </summary>
        public static Label GetLabelSmall(this string text,
            LayoutOptions? horizontalOptions = null,
            TextColorType fieldColor = TextColorType.TEXT,
            int minusFontSize = 1)
        {
            return GetLabel(text, horizontalOptions, fieldColor, minusFontSize);
        }

        /// <summary>
        /// Text starts empty. field, fieldType and converter go to StyleLabelFieldType, so the text
        /// shown comes from there and not from this method.
        /// </summary>
        public static Label GetLabelBind(string field,
            ViewFieldType fieldType = ViewFieldType.STRING,
            LayoutOptions? horizontalOptions = null,
            TextColorType fieldColor = TextColorType.TEXT,
            int minusFontSize = 0,
            IValueConverter converter = null)
        {
            var text = GetLabel("", horizontalOptions, fieldColor, minusFontSize);

            text.StyleLabelFieldType(field, fieldType, converter);

            return text;
        }

        public static Label GetLabelBindSmall(string field,
            ViewFieldType fieldType = ViewFieldType.STRING,
            LayoutOptions? horizontalOptions = null,
            TextColorType fieldColor = TextColorType.TEXT,
            int minusFontSize = 1,
            IValueConverter converter = null)
        {
            return GetLabelBind(field, fieldType, horizontalOptions, fieldColor, minusFontSize, converter);
        }

        public static Label GetLabelBind(IAppResourceModel resource, string field,
            ViewFieldType fieldType = ViewFieldType.STRING,
            LayoutOptions? horizontalOptions = null,
            TextColorType fieldColor = TextColorType.TEXT,
            int minusFontSize = 0,
            IValueConverter converter = null)
        {
            // Returns null when the field is hidden, so callers must check for null before adding
            // the label.
            if (!resource.IsVisible(field)) return null;
            return GetLabelBind(field, fieldType, horizontalOptions, fieldColor, minusFontSize, converter);
        }

        public static Label GetLabelBindSmall(IAppResourceModel resource, string field,
            ViewFieldType fieldType = ViewFieldType.STRING,
            LayoutOptions? horizontalOptions = null,
            TextColorType fieldColor = TextColorType.TEXT,
            int minusFontSize = 1,
            IValueConverter converter = null)
        {
            return GetLabelBind(resource, field, fieldType, horizontalOptions, fieldColor, minusFontSize, converter);
        }

        /// <summary>
        /// Defaults to one size smaller and the ERROR color, and binds as ViewFieldType.MONEY. Here
        /// minusFontSize comes before fieldColor, the reverse of GetLabel, so positional calls must
        /// follow this order.
        /// </summary>
        public static Label GetMoneyLabel(string field,
            LayoutOptions? horizontalOptions = null,
            int minusFontSize = 1,
            TextColorType fieldColor = TextColorType.ERROR)
        {
            return GetLabelBindSmall(field, ViewFieldType.MONEY, horizontalOptions, fieldColor, minusFontSize);
        }

        /// <summary>
        /// Hidden fields give null, as with the other resource overloads.
        /// GetCheckoutRowNameMoneyQualityView checks for that before adding the label.
        /// </summary>
        public static Label GetMoneyLabel(IAppResourceModel resource, string field,
            LayoutOptions? horizontalOptions = null,
            int minusFontSize = 1,
            TextColorType fieldColor = TextColorType.ERROR)
        {
            if (!resource.IsVisible(field)) return null;
            return GetMoneyLabel(field, horizontalOptions, minusFontSize, fieldColor);
        }

        public static Label GetUnitPriceLabel(IAppResourceModel resource, string field, LayoutOptions? horizontalOptions = null, TextColorType fieldColor = TextColorType.ERROR)
        {
            // Unit prices can be hidden for the whole resource. When they are, GetUnitPriceView
            // shows only the unit name, with no "/" separator.
            if (!resource.IsDisplayUnitPrice) return null;
            return GetLabelBindSmall(field, ViewFieldType.UNITPRICE, horizontalOptions, fieldColor);
        }

        /// <summary>
        /// Unit names use the ERROR color and the small size, so they match the unit price and the
        /// "/" separator placed next to them.
        /// </summary>
        public static Label GetUnitLabel(string field)
        {
            return GetLabelBindSmall(field, ViewFieldType.STRING, null, TextColorType.ERROR);
        }

        /// <summary>
        /// Always returns a layout, never null, so row builders add it without a check. Only the
        /// unit price part depends on the resource; the unit name is always added.
        /// </summary>
        public static StackLayout GetUnitPriceView(this IAppResourceModel resource, string unitField, string unitNameField)
        {
            var wrapper = new StackLayout();
            wrapper.StyleUnitPriceView1();

            var unitPriceLabel = GetUnitPriceLabel(resource, unitField);

            if (unitPriceLabel != null)
            {
                wrapper.Children.Add(unitPriceLabel);

                Label separator = GetLabelSmall("/", fieldColor: TextColorType.ERROR);
                wrapper.Children.Add(separator);
            }

            wrapper.Children.Add(GetUnitLabel(unitNameField));

            return wrapper;
        }

        /// <summary>
        /// Shows a small "x" followed by the field bound as QUALITY. There is no visibility check,
        /// so both labels are always present.
        /// </summary>
        public static StackLayout GetItemQualityView(string qualityField)
        {
            var wrapper = new StackLayout();
            wrapper.StyleItemQualityView1();

            wrapper.Children.Add(GetLabelSmall("x"));
            wrapper.Children.Add(GetLabelBindSmall(qualityField, ViewFieldType.QUALITY));

            return wrapper;
        }

        /// <summary>
        /// Follows the same steps as GetLabel for an Entry but has no font-size adjustment.
        /// </summary>
        public static Entry GetEntry(string text, LayoutOptions? horizontalOptions = null, TextColorType fieldColor = TextColorType.TEXT)
        {
            Entry txt = new Entry { Text = text };
            txt.StyleBaseEntry1();
            txt.StyleEntryColor(fieldColor);

            if (horizontalOptions != null)
            {
                txt.HorizontalOptions = horizontalOptions.Value;
            }
            return txt;
        }

        /// <summary>
        /// Text starts empty. StyleEntryFieldType receives field, fieldType and converter, so what
        /// the entry shows and edits comes from that call.
        /// </summary>
        public static Entry GetEntryBind(string field,
            ViewFieldType fieldType = ViewFieldType.STRING,
            LayoutOptions? horizontalOptions = null,
            TextColorType fieldColor = TextColorType.TEXT,
            IValueConverter converter = null
            )
        {
            var entry = GetEntry("", horizontalOptions, fieldColor);
            entry.StyleEntryFieldType(field, fieldType, converter);
            return entry;
        }

        public static Entry GetEntryBind(IAppResourceModel resource, string field,
            ViewFieldType fieldType = ViewFieldType.STRING,
            LayoutOptions? horizontalOptions = null,
            TextColorType fieldColor = TextColorType.TEXT,
            IValueConverter converter = null
            )
        {
            if (!resource.IsVisible(field)) return null;
            return GetEntryBind(field, fieldType, horizontalOptions, fieldColor, converter);
        }

        /// <summary>
        /// The resource overloads below take the display text from resource.GetName(field) instead
        /// of a literal string.
        /// </summary>
        public static Label GetFormNameLabel1(string text)
        {
            Label label = GetLabel(text);
            label.StyleFormNameLabel1();
            return label;
        }

        public static Label GetFormNameLabel1(IAppResourceModel resource, string field)
        {
            return GetFormNameLabel1(resource.GetName(field));
        }

        public static Label GetFormNameLabel2(string text)
        {
            Label label = GetLabel(text);
            label.StyleFormNameLabel2();
            return label;
        }

        public static Label GetFormNameLabel2(IAppResourceModel resource, string field)
        {
            return GetFormNameLabel2(resource.GetName(field));
        }

        /// <summary>
        /// Uses named arguments so horizontalOptions stays null, leaving alignment to the styles,
        /// including StyleFormValueLabel, which is applied last.
        /// </summary>
        public static Label GetFormValueLabel1(string field,
                ViewFieldType fieldType,
                TextColorType fieldColor = TextColorType.TEXT,
                int minusFontSize = 0,
                IValueConverter converter = null)
        {
            Label label = GetLabelBind(field, fieldType, fieldColor: fieldColor, minusFontSize: minusFontSize, converter: converter);

            label.StyleFormValueLabel();

            return label;
        }

        public static Label GetFormValueLabel1Small(this string field,
                ViewFieldType fieldType,
                TextColorType fieldColor = TextColorType.TEXT,
                int minusFontSize = 1,
                IValueConverter converter = null)
        {
            return GetFormValueLabel1(field, fieldType, fieldColor, minusFontSize, converter);
        }

        /// <summary>
        /// Defaults to the YMD type and MAIN color. The row style is applied first, then
        /// AddFieldLabel and AddBillStateLabel add their content in that order.
        /// </summary>
        public static StackLayout GetLabelStateRow(IAppResourceModel resource, string field, ViewFieldType fieldType = ViewFieldType.YMD, TextColorType fieldColor = TextColorType.MAIN)
        {
            StackLayout stateRow = new StackLayout();
            stateRow.StyleIndexFormRow1();

            stateRow.AddFieldLabel(resource, field, fieldType, fieldColor);
            stateRow.AddBillStateLabel();

            return stateRow;
        }

        public static void AddLabelStateRow(this StackLayout container, IAppResourceModel resource, string field, ViewFieldType fieldType = ViewFieldType.YMD, TextColorType fieldColor = TextColorType.MAIN)
        {
            var stateRow = GetLabelStateRow(resource, field, fieldType, fieldColor);
            // The row is added, together with its divider line, only when AddFieldLabel put
            // something into it. An empty state row is never added to the container.
            if (stateRow.Children.Count > 0)
            {
                container.Children.Add(stateRow);
                container.Children.Add(GetRowFrameLine());
            }
        }

        /// <summary>
        /// Passes the same name as both the displayed field and the visibility field.
        /// </summary>
        public static StackLayout GetIndexLabelRow(IAppResourceModel resource, string field, ViewFieldType fieldType = ViewFieldType.TEXT, TextColorType fieldColor = TextColorType.TEXT)
        {
            return GetIndexLabelRow(resource, field, field, fieldType, fieldColor);
        }

        /// <summary>
        /// The two-field overloads pass visibleField on to AddFieldLabel separately from field; the
        /// one-field overloads pass the same name twice.
        /// </summary>
        public static StackLayout GetIndexLabelRow(IAppResourceModel resource, string field, string visibleField, ViewFieldType fieldType = ViewFieldType.TEXT, TextColorType fieldColor = TextColorType.TEXT)
        {
            var labelRow = new StackLayout();
            labelRow.StyleIndexFormRow1();

            // Returns null when AddFieldLabel reports nothing was added, so the Add... callers
            // skip both the row and its divider.
            if (!labelRow.AddFieldLabel(resource, field, visibleField, fieldType, fieldColor)) return null;

            return labelRow;
        }

        public static void AddIndexLabelRow(this StackLayout container, IAppResourceModel resource, string field, ViewFieldType fieldType = ViewFieldType.TEXT, bool addRowFrameLine = true, TextColorType fieldColor = TextColorType.TEXT)
        {
            AddIndexLabelRow(container, resource, field, field, fieldType, addRowFrameLine, fieldColor);
        }

        /// <summary>
        /// The divider is only ever added together with a row. Passing addRowFrameLine = false lets
        /// the caller place its own divider or none at all.
        /// </summary>
        public static void AddIndexLabelRow(this StackLayout container, IAppResourceModel resource, string field, string visibleField, ViewFieldType fieldType = ViewFieldType.TEXT, bool addRowFrameLine = true, TextColorType fieldColor = TextColorType.TEXT)
        {
            var labelRow = GetIndexLabelRow(resource, field, visibleField, fieldType, fieldColor);
            if (labelRow != null)
            {
                container.Children.Add(labelRow);

                if (addRowFrameLine)
                {
                    container.Children.Add(GetRowFrameLine());
                }
            }
        }

        /// <summary>
        /// With prefixText "P" and Lpdt036 at 2, the StringFormat becomes "P{0:N2}" followed by
        /// Common.件商品. The format is built once here, so a later change to Lpdt036 does not affect
        /// this label.
        /// </summary>
        public static Label CreateSummerizeK1mf303(IAppResourceModel resource, string prefixText, TextColorType fieldColor = TextColorType.TEXT)
        {
            var label = GetLabel("", LayoutOptions.StartAndExpand, fieldColor);
            label.SetBinding(Label.TextProperty, new Binding
            {
                Path = "K1mf303",
                StringFormat = prefixText + ViewHelper.GetQualityStringFormat() + Common.件商品,
            });
            return label;
        }

        public static void AddSummerizeK1mf302(StackLayout layout, IAppResourceModel resource, string title = null, TextColorType fieldColor = TextColorType.TEXT)
        {
            if (resource.IsVisible("K1mf302"))
            {
                // A missing title falls back to the shared total wording. The money label is only
                // added when K1mf302 is visible.
                if (title.IsNoValue()) title = Common.合計;
                // Uses the full-width colon, the same one AddSummerizeRow3 appends to its name.
                layout.Children.Add(GetLabel(title + "：", LayoutOptions.End, fieldColor));
                layout.Children.Add(GetMoneyLabel("K1mf302", LayoutOptions.End));
            }
        }

        /// <summary>
        /// The row holds the K1mf303 count label first, then the total name and money when K1mf302
        /// is visible. UNACTIVE is the default color here.
        /// </summary>
        public static StackLayout GetSummerizeRow1(IAppResourceModel resource, string prefixText, TextColorType fieldColor = TextColorType.UNACTIVE)
        {
            StackLayout box = new StackLayout();

            box.StyleIndexFormRow1();

            box.Children.Add(CreateSummerizeK1mf303(resource, prefixText, fieldColor));
            AddSummerizeK1mf302(box, resource, fieldColor: fieldColor);
            return box;
        }

        /// <summary>
        /// Has the same content in TEXT color. StyleDetailSummerizeRow2 runs after
        /// StyleIndexFormRow1, so where both set a property, the later value stays.
        /// </summary>
        public static StackLayout GetSummerizeRow2(IAppResourceModel resource, string prefixText)
        {
            StackLayout box = GetSummerizeRow1(resource, prefixText, TextColorType.TEXT);

            box.StyleDetailSummerizeRow2();

            return box;
        }

        /// <summary>
        /// Unlike AddSummerizeK1mf302, this has no visibility check and takes any money field. The
        /// name label is truncated at its tail so the amount keeps its space.
        /// </summary>
        public static void AddSummerizeRow3(StackLayout wrapper, IAppResourceModel resource, string field, TextColorType fieldColor = TextColorType.TEXT, ViewFieldType fieldType = ViewFieldType.TEXT)
        {
            var box = new StackLayout();
            box.StyleDetailSummerizeRow2();

            // An empty expanding label pushes the name and amount to the right edge.
            box.Children.Add(new Label { HorizontalOptions = LayoutOptions.StartAndExpand });

            Label label = GetLabel(resource.GetName(field) + "：", LayoutOptions.End, fieldColor);
            // GetLabel always creates a label, so this fallback is only a guard. The name comes
            // from resource.GetName with a full-width colon appended.
            if (label == null)
            {
                label = new Label();
            }

            label.LineBreakMode = LineBreakMode.TailTruncation;
            box.Children.Add(label);

            var moneyLabel = GetMoneyLabel(field, LayoutOptions.End);
            if (moneyLabel != null)
            {
                box.Children.Add(moneyLabel);
            }

            wrapper.Children.Add(box);
        }

        #endregion

        #region PREVIEW

        /// <summary>
        /// Preview rows use StylePreviewFormRow1 and AddFieldLabel2. A false result gives null, the
        /// same contract as GetIndexLabelRow.
        /// </summary>
        public static StackLayout GetPreviewLabelRow(IAppResourceModel resource, string field, ViewFieldType fieldType = ViewFieldType.TEXT, TextColorType fieldColor = TextColorType.TEXT)
        {
            var labelRow = new StackLayout();
            labelRow.StylePreviewFormRow1();

            if (!labelRow.AddFieldLabel2(resource, field, fieldType, fieldColor)) return null;

            return labelRow;
        }

        /// <summary>
        /// Follows the same steps as AddIndexLabelRow: nothing is added for a null row, and the
        /// divider only follows a row when addRowFrameLine is true.
        /// </summary>
        public static void AddPreviewLabelRow(this StackLayout container, IAppResourceModel resource, string field,
            ViewFieldType fieldType = ViewFieldType.TEXT, bool addRowFrameLine = true, TextColorType fieldColor = TextColorType.TEXT)
        {
            var labelRow = GetPreviewLabelRow(resource, field, fieldType, fieldColor);
            if (labelRow != null)
            {
                container.Children.Add(labelRow);

                if (addRowFrameLine)
                {
                    container.Children.Add(GetRowFrameLine());
                }
            }
        }

        #endregion

        #region  FORM VIEW

        /// <summary>
        /// Returns the row and its name label as a tuple so callers can change the label later. The
        /// label expands, so anything added after it is pushed to the end.
        /// </summary>
        public static (StackLayout, Label) GetFormRow(string title)
        {
            var rowView = new StackLayout();
            rowView.StyleFormRow1();

            var nameLabel = GetFormNameLabel1(title);
            nameLabel.HorizontalOptions = LayoutOptions.StartAndExpand;

            rowView.Children.Add(nameLabel);

            return (rowView, nameLabel);
        }

        public static (StackLayout, Label) GetFormRow(string title, EventHandler even)
        {
            var rowView_nameLabel = GetFormRow(title);
            // The arrow is created without its own handler; the tap is taken by the whole row.
            // With a null handler the row shows the arrow but does not respond.
            rowView_nameLabel.Item1.Children.Add(GetPushArrowImageButton(null));

            if (even != null)
                rowView_nameLabel.Item1.OnTapped(even);
            return rowView_nameLabel;
        }

        /// <summary>
        /// Only the name label is returned; the row itself is already in the container, followed by
        /// its divider.
        /// </summary>
        public static Label AddFormRow(StackLayout container, string title, EventHandler even)
        {
            var rowView_nameLabel = GetFormRow(title, even);

            container.Children.Add(rowView_nameLabel.Item1);
            container.Children.Add(GetRowFrameLine());

            return rowView_nameLabel.Item2;
        }

        /// <summary>
        /// Checked is set in the initializer, before the CheckedChanged handler is attached, so
        /// setting the initial state never calls onCheckedChanged.
        /// </summary>
        public static (StackLayout, Label) GetFormSwitcherRow(string title, bool switcherValue, Action<bool> onCheckedChanged)
        {
            var rowView = new StackLayout();
            rowView.StyleFormRow1();

            var nameLabel = GetFormNameLabel1(title);
            nameLabel.HorizontalOptions = LayoutOptions.StartAndExpand;

            rowView.Children.Add(nameLabel);

            // The switch is an image checkbox that swaps between the on and off icons.
            // onCheckedChanged receives the new checked state.
            var turnImg = new WuiCheckBox("icon_turn_on.png", "icon_turn_off.png") { Checked = switcherValue };
            turnImg.image.HorizontalOptions = LayoutOptions.End;
            turnImg.image.WidthRequest = 40;

            turnImg.CheckedChanged += (s, e) =>
            {
                onCheckedChanged(e);
            };

            rowView.Children.Add(turnImg);
            return (rowView, nameLabel);
        }

        public static Label AddFormSwitcherRow(StackLayout container, string title, bool switcherValue, Action<bool> onCheckedChanged)
        {
            var rowView_nameLabel = GetFormSwitcherRow(title, switcherValue, onCheckedChanged);

            container.Children.Add(rowView_nameLabel.Item1);
            container.Children.Add(GetRowFrameLine());

            return rowView_nameLabel.Item2;
        }
        #endregion

        #region  ITEM VIEW

        /// <summary>
        /// Cart cells leave 10 below each white card. The preview container below is the same
        /// except that it leaves only 2.
        /// </summary>
        public static StackLayout GetCartDetailViewCellContainer()
        {
            return new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(14, 8, 14, 5),
                Margin = new Thickness(0, 0, 0, 10),
                BackgroundColor = Color.White
            };
        }

        public static StackLayout GetPreviewListViewCellContainer()
        {
            return new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(14, 8, 14, 5),
                Margin = new Thickness(0, 0, 0, 2),
                BackgroundColor = Color.White
            };
        }

        /// <summary>
        /// The ProductPictureView comes first and rightPart second, with 15 between them in a
        /// horizontal row.
        /// </summary>
        public static StackLayout GetItemImageRows1(View rightPart, IPageHelper page)
        {
            var rows = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 15,
            };

            rows.Children.Add(new ProductPictureView(page));
            rows.Children.Add(rightPart);

            return rows;
        }

        public static void AddItemImageRows1(this StackLayout wrapper, View rightPart, IPageHelper page)
        {
            wrapper.Children.Add(GetItemImageRows1(rightPart, page));
        }


        public static StackLayout GetItemRowContainer1()
        {
            StackLayout row = new StackLayout();
            row.StyleItemRowContainer1();
            return row;
        }

        public static StackLayout GetItemTapRowContainer1()
        {
            StackLayout row = new StackLayout();
            row.StyleItemTapRowContainer1();
            return row;
        }

        /// <summary>
        /// Hidden fields add nothing, because the resource overload of GetLabelBind returns null
        /// for them. Long text is cut at the end rather than wrapping.
        /// </summary>
        public static void AddItemRow1(this StackLayout wrapper, IAppResourceModel resource, string field,
            TextColorType fieldColor = TextColorType.TEXT,
            ViewFieldType fieldType = ViewFieldType.TEXT,
            int minusFontSize = 0)
        {
            var text = GetLabelBind(resource, field, fieldType, fieldColor: fieldColor, minusFontSize: minusFontSize);

            if (text == null) return;

            text.LineBreakMode = LineBreakMode.TailTruncation;

            wrapper.Children.Add(text);
        }

        public static void AddItemRow1Small(this StackLayout wrapper, IAppResourceModel resource, string field,
            TextColorType fieldColor = TextColorType.TEXT,
            ViewFieldType fieldType = ViewFieldType.TEXT,
            int minusFontSize = 1)
        {
            AddItemRow1(wrapper, resource, field, fieldColor, fieldType, minusFontSize);
        }

        public static void AddItemRow1(StackLayout wrapper, string field,
            TextColorType fieldColor = TextColorType.TEXT,
            ViewFieldType fieldType = ViewFieldType.TEXT,
            int minusFontSize = 0)
        {
            var text = GetLabelBind(field, fieldType, fieldColor: fieldColor, minusFontSize: minusFontSize);

            if (text == null) return;

            text.LineBreakMode = LineBreakMode.TailTruncation;

            wrapper.Children.Add(text);
        }

        public static void AddItemRow1Small(this StackLayout wrapper, string field,
            TextColorType fieldColor = TextColorType.TEXT,
            ViewFieldType fieldType = ViewFieldType.TEXT,
            int minusFontSize = 1)
        {
            AddItemRow1(wrapper, field, fieldColor, fieldType, minusFontSize);
        }

        /// <summary>
        /// The product label expands from the start and pushes the unit price view to the right.
        /// That view is always added; when the resource hides unit prices it shows only the unit
        /// name.
        /// </summary>
        public static void AddItemRowLabelAndUnitPrice(StackLayout wrapper, IAppResourceModel resource, string field, string unitField, string unitNameField, TextColorType fieldColor = TextColorType.TEXT, ViewFieldType fieldType = ViewFieldType.TEXT)
        {
            var row = new StackLayout();
            row.StyleItemRow1();

            var product = GetLabelBind(field, fieldType, horizontalOptions: LayoutOptions.StartAndExpand, fieldColor: fieldColor);
            if (product == null)
            {
                product = new Label();
            }
            product.LineBreakMode = LineBreakMode.TailTruncation;
            row.Children.Add(product);

            row.Children.Add(GetUnitPriceView(resource, unitField, unitNameField));

            wrapper.Children.Add(row);
        }

        public static void AddItemRowUnitPriceAndQuality(this StackLayout wrapper, IAppResourceModel resource, string unitField, string unitNameField, string qualityField)
        {
            wrapper.Children.Add(GetItemRowUnitPriceAndQuality(resource, unitField, unitNameField, qualityField));
        }

        /// <summary>
        /// Puts the unit price view and the quality view side by side in one StyleItemRow1 row. The
        /// Add... variant above only appends this row.
        /// </summary>
        public static StackLayout GetItemRowUnitPriceAndQuality(IAppResourceModel resource, string unitField, string unitNameField, string qualityField)
        {
            var row = new StackLayout();
            row.StyleItemRow1();

            row.Children.Add(GetUnitPriceView(resource, unitField, unitNameField));

            row.Children.Add(GetItemQualityView(qualityField));

            return row;
        }

        public static void AddItemRowEmptyAndQuality(StackLayout wrapper, IAppResourceModel resource, string unitNameField, string qualityField)
        {
            wrapper.Children.Add(GetItemRowEmptyAndQuality(resource, unitNameField, qualityField));
        }

        /// <summary>
        /// The unit name label expands from the start, so the quality view sits at the end of the
        /// row.
        /// </summary>
        public static StackLayout GetItemRowEmptyAndQuality(IAppResourceModel resource, string unitNameField, string qualityField)
        {
            var row = new StackLayout();
            row.StyleItemRow1();

            var unit = GetUnitLabel(unitNameField);
            unit.HorizontalOptions = LayoutOptions.StartAndExpand;

            row.Children.Add(unit);
            row.Children.Add(GetItemQualityView(qualityField));

            return row;
        }

        /// <summary>
        /// Same layout as AddItemRowLabelAndUnitPrice, but the right side is the moneyField amount,
        /// in the ERROR color and small size, aligned to the end.
        /// </summary>
        public static void AddItemRowLabelAndMoney(StackLayout wrapper, IAppResourceModel resource, string field, string moneyField, TextColorType fieldColor = TextColorType.TEXT, ViewFieldType fieldType = ViewFieldType.TEXT)
        {
            var row = new StackLayout();
            row.StyleItemRow1();

            var product = GetLabelBind(field, fieldType, horizontalOptions: LayoutOptions.StartAndExpand, fieldColor: fieldColor);
            if (product == null)
            {
                product = new Label();
            }
            product.LineBreakMode = LineBreakMode.TailTruncation;
            row.Children.Add(product);

            var moneyLabel = GetMoneyLabel(moneyField, horizontalOptions: LayoutOptions.End);
            if (moneyLabel != null)
            {
                row.Children.Add(moneyLabel);
            }

            wrapper.Children.Add(row);
        }

        public static StackLayout GetItemRowUnitPriceWhateverView(IAppResourceModel resource, View whatever)
        {
            var qualityView = new StackLayout();
            qualityView.StyleItemQualityView2();
            // This overload is fixed to the K1dt201 unit price and K1dt005 unit name fields; use
            // the other overload to choose the fields.
            qualityView.Children.Add(GetUnitPriceView(resource, "K1dt201", "K1dt005"));
            qualityView.Children.Add(whatever);

            return qualityView;
        }

        public static StackLayout GetItemRowUnitPriceWhateverView(IAppResourceModel resource, View whatever, string unitPriceField, string unitField)
        {
            var qualityView = new StackLayout();
            qualityView.StyleItemQualityView2();
            qualityView.Children.Add(GetUnitPriceView(resource, unitPriceField, unitField));
            qualityView.Children.Add(whatever);

            return qualityView;
        }

        /// <summary>
        /// Builds a QualityView tied to the given cell and page, and places it after the K1dt201 /
        /// K1dt005 unit price view.
        /// </summary>
        public static StackLayout GetItemRowUnitPriceQualityView(ViewCell cell, IPageHelper page, IAppResourceModel resource, QualityViewOptions options)
        {
            return GetItemRowUnitPriceWhateverView(resource, new QualityView(cell, page, resource, options));
        }

        public static void AddItemRowUnitPriceQualityView(this StackLayout wrapper, ViewCell cell, IPageHelper page, IAppResourceModel resource, QualityViewOptions options)
        {
            var qualityView = GetItemRowUnitPriceQualityView(cell, page, resource, options);

            wrapper.Children.Add(qualityView);
        }

        public static StackLayout GetItemTapRow(string field, ViewFieldType fieldType, string placeholder)
        {
            var row = new StackLayout();
            row.StyleItemTapRow1();

            // The converter shows the placeholder when the bound value is empty. A second binding
            // on the same path grays the text in that case, so both bindings must stay on the same
            // field.
            var label = GetFormValueLabel1(field, fieldType, converter: new SelectorPlaceholderConverter(placeholder));
            label.SetBinding(Label.TextColorProperty, new Binding
            {
                Path = field,
                Converter = new SelectorPlaceholderTextColorConverter(),
            });

            row.Children.Add(label);
            row.Children.Add(GetAnchorDownImageButton(null));

            return row;
        }

        public static StackLayout GetItemTapRow(IAppResourceModel resource, string field, ViewFieldType fieldType, EventHandler onTapped, string placeholder = null)
        {
            if (!resource.IsVisible(field)) return null;
            // The placeholder defaults to the "please enter" wording followed by the field's
            // display name.
            if (placeholder == null) placeholder = string.Format(Common.請輸入 + "{0}", resource.GetName(field));

            // The three-argument GetItemTapRow always builds a row, so row is set from here on.
            var row = GetItemTapRow(field, fieldType, placeholder);

            // Hidden fields give null. Visible but read-only fields get a row that shows the value
            // but ignores taps.
            if (resource.IsEditable(field))
            {
                row.OnTapped(onTapped);
            }

            return row;
        }

        public static StackLayout GetItemTapEditorRow(IPageHelper page, IAppResourceModel resource, string field, Func<string> getValue, Func<string, bool> onConfirm, string placeholder = null)
        {
            // The push happens inside an async tap handler, so this method returns long before any
            // editor opens. onConfirm is handed to EditorPage together with the field's display
            // name.
            var body = GetItemTapRow(resource, field, ViewFieldType.TEXT, async (s, e) =>
              {
                  await page.PushAsync(new EditorPage(resource.GetName(field), getValue(), onConfirm));
              }, placeholder);

            // Null here means the field is hidden, so no container is built for it.
            if (body == null) return null;

            // The container gets a top line first and the row second, which separates each tap row
            // from what lies above it.
            var wrapper = GetItemTapRowContainer1();

            wrapper.Children.Add(GetFrameLine());
            wrapper.Children.Add(body);

            return wrapper;
        }

        public static StackLayout GetItemTapSelectorRow(IPageHelper page, IAppResourceModel resource, string textField, string valueField, List<TextValueModel> options, Func<TextValueModel, bool> onSelected, string selectOptionTitle = null)
        {
            // Visibility and editability are checked on the value field, but the row displays and
            // names the text field; both fields must be set up in the resource.
            if (!resource.IsVisible(valueField)) return null;

            if (selectOptionTitle == null) selectOptionTitle = string.Format(Common.請選擇 + "{0}", resource.GetName(textField));

            var body = GetItemTapRow(textField, ViewFieldType.STRING, selectOptionTitle);

            if (body == null) return null;

            if (resource.IsEditable(valueField))
            {
                // The selector title is the same text the row shows as its placeholder. options is
                // captured by reference, so the list as it is at tap time is what gets shown.
                body.OnTapped(async (s, e) =>
                {
                    var selected = await page.ShowSelector(selectOptionTitle, options);
                    // A cancelled selector returns null, and in that case onSelected is not
                    // called.
                    if (selected != null)
                    {
                        onSelected(selected);
                    }
                });
            }

            var wrapper = GetItemTapRowContainer1();

            wrapper.Children.Add(GetFrameLine());
            wrapper.Children.Add(body);

            return wrapper;
        }

        #endregion


        #region BILL CHECKOUT VIEW

        /// <summary>
        /// Checkout cells use a white background with padding 15 by 10 and leave 15 below each
        /// cell.
        /// </summary>
        public static StackLayout GetCheckoutViewCellContainer()
        {
            return new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(15, 10),
                Margin = new Thickness(0, 0, 0, 15),
                BackgroundColor = Color.White
            };
        }

        /// <summary>
        /// The product name is bound to K1dt002 without a visibility check, is truncated and
        /// expands, and is followed by the QualityView on the same row.
        /// </summary>
        public static void AddCheckoutRowNameQualityView(StackLayout wrapper, ViewCell cell, IPageHelper page, IAppResourceModel resource, QualityViewOptions options)
        {
            var row = new StackLayout();
            row.StyleItemQualityView2();

            var product = GetLabelBind("K1dt002");
            product.LineBreakMode = LineBreakMode.TailTruncation;
            product.HorizontalOptions = LayoutOptions.StartAndExpand;

            row.Children.Add(product);

            row.Children.Add(new QualityView(cell, page, resource, options));

            wrapper.Children.Add(row);
        }

        /// <summary>
        /// The K1dt202 amount is placed between the name and the QualityView, and only when the
        /// resource shows that field.
        /// </summary>
        public static StackLayout GetCheckoutRowNameMoneyQualityView(ViewCell cell, IPageHelper page, IAppResourceModel resource, QualityViewOptions options)
        {
            var row = new StackLayout();
            row.StyleItemQualityView2();

            var product = GetLabelBind("K1dt002");
            product.LineBreakMode = LineBreakMode.TailTruncation;
            product.HorizontalOptions = LayoutOptions.StartAndExpand;

            row.Children.Add(product);

            var moneyLabel = GetMoneyLabel(resource, "K1dt202", horizontalOptions: LayoutOptions.End);
            if (moneyLabel != null)
            {
                row.Children.Add(moneyLabel);
            }

            row.Children.Add(new QualityView(cell, page, resource, options));

            return row;
        }

        public static void AddCheckoutRowNameMoneyQualityView(this StackLayout wrapper, ViewCell cell, IPageHelper page, IAppResourceModel resource, QualityViewOptions options)
        {
            var row = GetCheckoutRowNameMoneyQualityView(cell, page, resource, options);

            wrapper.Children.Add(row);
        }
        #endregion

        #region Editable Row

        /// <summary>
        /// Each selector row is followed by a divider, and hidden fields add neither. The two
        /// methods differ only in which EditableRowEntrySelector class they create.
        /// </summary>
        public static void AddEditableRowSelector1(StackLayout wrapper, IPageHelper page, IAppResourceModel resource, EditableRowEntrySelector1Options option, ViewFieldType fieldType = ViewFieldType.STRING)
        {
            if (!resource.IsVisible(option.Field)) return;

            wrapper.Children.Add(new EditableRowEntrySelector1(page, resource, option, fieldType));
            wrapper.Children.Add(GetRowFrameLine());
        }

        public static void AddEditableRowSelector2(StackLayout wrapper, IPageHelper page, IAppResourceModel resource, EditableRowEntrySelector1Options option, ViewFieldType fieldType = ViewFieldType.STRING)
        {
            if (!resource.IsVisible(option.Field)) return;

            wrapper.Children.Add(new EditableRowEntrySelector2(page, resource, option, fieldType));
            wrapper.Children.Add(GetRowFrameLine());
        }

        /// <summary>
        /// The row is the name label, then the value label with its placeholder and color bindings
        /// as in GetItemTapRow, then the arrow. Taps are only wired when the field is editable.
        /// </summary>
        public static StackLayout GetEditableTapRow(IAppResourceModel resource, string field, ViewFieldType fieldType, EventHandler onTapped, string placeholder = null)
        {
            if (!resource.IsVisible(field)) return null;

            StackLayout row = new StackLayout();
            row.StyleEditableRow1();

            row.Children.Add(GetFormNameLabel1(resource, field));

            if (placeholder == null) placeholder = string.Format(Common.請輸入 + "{0}", resource.GetName(field));

            var label = GetFormValueLabel1(field, fieldType, converter: new SelectorPlaceholderConverter(placeholder));
            label.SetBinding(Label.TextColorProperty, new Binding
            {
                Path = field,
                Converter = new SelectorPlaceholderTextColorConverter(),
            });
            row.Children.Add(label);

            row.Children.Add(GetPushArrowImageButton(null));

            if (resource.IsEditable(field))
            {
                row.OnTapped(onTapped);
            }

            return row;
        }

        /// <summary>
        /// getValue is read when the row is tapped, so the picker opens on the current date rather
        /// than the date at build time.
        /// </summary>
        public static void AddEditableDateRow(StackLayout wrapper, IPageHelper page, IAppResourceModel resource, string field, Func<DateTime?> getValue, Func<DateTime?, bool> onConfirm, string placeholder = null)
        {
            var row = GetEditableTapRow(resource, field, ViewFieldType.YMD, async (s, e) =>
             {
                 var selected = await page.ShowDatePicker(getValue());

                 // onConfirm is called even when the picker returns null, so it must accept null,
                 // for example to clear the date on cancel.
                 onConfirm(selected);

             }, placeholder);

            if (row != null)
            {
                wrapper.Children.Add(row);
                wrapper.Children.Add(GetRowFrameLine());
            }
        }

        /// <summary>
        /// Here placeholder is a required parameter placed before getValue, unlike
        /// AddEditableDateRow, where it comes last and is optional.
        /// </summary>
        public static void AddEditableEditorRow(StackLayout wrapper, IPageHelper page, IAppResourceModel resource, string field, string placeholder, Func<string> getValue, Func<string, bool> onConfirm)
        {
            var row = GetEditableTapRow(resource, field, ViewFieldType.TEXT, async (s, e) =>
            {
                // getValue is read when the row is tapped, not when it is built, so the editor
                // opens with the current value.
                await page.PushAsync(new EditorPage(resource.GetName(field), getValue(), onConfirm));
            }, placeholder);

            if (row != null)
            {
                wrapper.Children.Add(row);
                wrapper.Children.Add(GetRowFrameLine());
            }
        }
        #endregion

        #region MISC

        /// <summary>
        /// The display name comes from def.GetFieldName(field), a JObject definition, instead of
        /// from the resource model.
        /// </summary>
        public static Label GetFormNameLabel2(JObject def, string field, int? labelWidth = null)
        {
            var label = GetFormNameLabel2(def.GetFieldName(field));
            if (labelWidth != null)
            {
                // The width is only set when one is given; otherwise the style's width stays in
                // place.
                label.WidthRequest = (double)labelWidth;
            }
            return label;
        }

        /// <summary>
        /// A call with only a string resolves to the one-parameter GetFormNameLabel2, because C#
        /// prefers a candidate that needs no omitted optional arguments, so there is no recursion
        /// here.
        /// </summary>
        public static Label GetFormNameLabel2(string text, int? labelWidth = null)
        {
            var label = GetFormNameLabel2(text);
            if (labelWidth != null)
            {
                label.WidthRequest = (double)labelWidth;
            }
            return label;
        }



        /// <summary>
        /// Attaches a swipe recognizer for one direction, Right by default. Calling it again on the
        /// same view adds another recognizer, so the handler would fire once per call.
        /// </summary>
        public static void AddSwipeDirection(View view, EventHandler even, SwipeDirection direction = SwipeDirection.Right)
        {
            SwipeGestureRecognizer recognizer = new SwipeGestureRecognizer { Direction = direction };
            // As UI may stuck, provide time for Ripple effect of OnTapped gesture
            recognizer.Swiped += (s, e) =>
             {
                 // The handler runs once, 0.1 s after the swipe, because the timer callback
                 // returns false; this leaves time for the tap ripple effect to finish before the
                 // UI is changed.
                 Device.StartTimer(TimeSpan.FromSeconds(0.1), () =>
                 {
                     even(s, e);
                     return false;
                 });
             };
            // The recognizer is added alongside any existing gesture recognizers on the view, so
            // taps and other gestures keep working.
            view.GestureRecognizers.Add(recognizer);
        }
        #endregion
    }
}
