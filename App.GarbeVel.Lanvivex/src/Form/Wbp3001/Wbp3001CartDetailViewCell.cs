/*
 * Builds and maintains one cart line cell for the Wbp3001 bill form in Xamarin.Forms. The
 * constructor calls Render once to create every view and to keep references to the rows, labels
 * and icons that change per item. SetExtendVisible then shows or hides those views for the bound
 * Wbw3001Wbik1dt item, and CustomPropertyChanged calls it whenever ShowLimiteInfo changes. The
 * limit-information area has two states: a collapsed InfoBar of icons and an expanded InfoBlock of
 * message rows. Taps on either area flip ShowLimiteInfo, and the expanded content is built by the
 * Create...Msg helpers and cached per K1dt001.
 */
using System;
using System.Linq;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex2.Service.Form.Bill3001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001
{
    public partial class Wbp3001CartDetailViewCell : BillCartDetailViewCell<Wbp3001, Wbp3001AppGetResourceOutputModel, 
        Wbw3001Wbik1mf, Wbw3001Wbik1dt, Wbw3001InputModel, Wbw3001OutputModel, Wbp3001AppOnePageOutputModel>
    {
        /// <summary>
        /// Holds the unit price and quantity row, which shares its slot with UnitReminderRow;
        /// SetExtendVisible shows only one of the two.
        /// </summary>
        View UnitQualityRow { get; set; }

        /// <summary>
        /// Stays null when Sys002 is disabled, and SetExtendVisible uses that null to leave both
        /// rows alone.
        /// </summary>
        View UnitReminderRow { get; set; }

        /// <summary>
        /// The collapsed bar of limit-info icons; the expanded view is InfoBlock, and at most one
        /// of the two is visible.
        /// </summary>
        StackLayout InfoBar { get; set; }

        StackLayout InfoBlock { get; set; }

        Image IconPric { get; set; }

        Image IconFree { get; set; }

        Image IconPromo { get; set; }

        Image IconBuyTogether { get; set; }

        /// <summary>
        /// Null when the resource hides Sys001, so every use checks for null first.
        /// </summary>
        Label Sys001TitleLabel { get; set; }

        /// <summary>
        /// Render runs inside the constructor, so InfoBar, InfoBlock and the icons are all set
        /// before SetExtendVisible can use them; Wrapper then becomes the cell's View.
        /// </summary>
        public Wbp3001CartDetailViewCell(IPageHelper page, Wbp3001 billform, Wbp3001AppGetResourceOutputModel res, QualityViewOptions options) :
            base(page, billform, res, options, false)
        {
            Render(Wrapper);
            View = Wrapper;
        }

        protected override void CustomPropertyChanged(System.ComponentModel.PropertyChangedEventArgs arg)
        {
            if (BindingContext == null)
            {
                return;
            }

            // Expanding or collapsing only sets ShowLimiteInfo; this handler applies the change.
            // It passes Context, so SetExtendVisible syncs the info area as on a rebind.
            if (arg.PropertyName == nameof(Wbw3001Wbik1dt.ShowLimiteInfo))
            {
                SetExtendVisible(BillCartChangeBy.Context, (Wbw3001Wbik1dt)BindingContext);
            }
        }

        /// <summary>
        /// Adds views to the wrapper in this order: the item row, the unit price and quantity row,
        /// the optional reminder row, then the limit-info bar and block.
        /// </summary>
        protected override void Render(StackLayout wrapper)
        {
            var row = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(row, Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);
            ViewHelper.AddItemRow1Small(row, Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);

            // The title label is kept in a field so SetExtendVisible can hide it per item, while
            // the value label binds to Sys001Text.
            if (Resource.IsVisible("Sys001"))
            {
                Sys001TitleLabel = ViewHelper.GetLabelSmall(Resource.GetName("Sys001"), LayoutOptions.Start, TextColorType.UNACTIVE, 1);
                Sys001TitleLabel.LineBreakMode = LineBreakMode.TailTruncation;

                var sys001Label = ViewHelper.GetLabelBindSmall("Sys001Text");
                sys001Label.LineBreakMode = LineBreakMode.TailTruncation;

                row.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { Sys001TitleLabel, sys001Label } });
            }

            var itemRow = ViewHelper.GetItemImageRows1(row, CurrentPage);

            // The tap on the item row is registered only when sales forecast is enabled, and it
            // ignores taps while the cell has no bound item.
            if (BillForm.Resource.IsEnableSalesForecast.IsTrue())
            {
                row.OnTapped(async (s, e) =>
                {
                    if (BindingContext == null)
                    {
                        return;
                    }

                    BillForm.DisplaySalesForecastData((Wbw3001Wbik1dt)BindingContext);
                });
            }

            wrapper.Children.Add(itemRow);

            UnitQualityRow = ViewHelper.GetItemRowUnitPriceQualityView(this, CurrentPage, Resource, Options);
            wrapper.Children.Add(UnitQualityRow);

            CreateReminderRow(wrapper);

            // K1dt101 is appended to row after itemRow has been built from it, so it lands after
            // the Sys001 line in that container.
            ViewHelper.AddItemRow1Small(row, Resource, "K1dt101", TextColorType.UNACTIVE, ViewFieldType.QUALITY, 1);
            CreateExtraInfoBlock(wrapper);
        }

        /// <summary>
        /// With Sys002 falsy no button is created, so UnitReminderRow stays null.
        /// </summary>
        void CreateReminderRow(StackLayout wrapper)
        {
            if (Resource.IsEnableSys002.IsFalsy())
            {
                return;
            }

            var button = new Button
            {
                Text = LanvivexTranslate.Wbp3001.到貨提醒,
                FontSize = 12,
                BorderColor = ViewHelper.GetErrorColor(),
                BorderWidth = 1,
                TextColor = ViewHelper.GetErrorColor(),
                BackgroundColor = Color.White,
                HeightRequest = 35,
                Padding = new Thickness(0),
                Margin = new Thickness(0)
            };
            button.Effects.Add(new ButtonPaddingEffect());
            button.Clicked += async (s, e) =>
            {
                if (BindingContext == null)
                {
                    return;
                }

                // The remind request uses the bound item's K1dt001, read when the button is
                // clicked, so a recycled cell acts on its current item.
                await BillForm.OnOrderableRemind(((Wbw3001Wbik1dt)BindingContext).K1dt001);
            };

            UnitReminderRow = ViewHelper.GetItemRowUnitPriceWhateverView(Resource, button);
            wrapper.Children.Add(UnitReminderRow);
        }

        /// <summary>
        /// Both the bar and the block are built once; a tap only flips ShowLimiteInfo, which raises
        /// CustomPropertyChanged to swap them, and ForceUpdateSize makes the list remeasure the
        /// cell's new height.
        /// </summary>
        void CreateExtraInfoBlock(StackLayout wrapper)
        {
            InfoBar = new StackLayout();
            InfoBar.StyleItemTapRow1();
            InfoBar.Orientation = StackOrientation.Vertical;
            InfoBar.Children.Add(ViewHelper.GetFrameLine());

            var infoBarLine = new StackLayout();
            infoBarLine.Orientation = StackOrientation.Horizontal;

            // The icons follow the same order as the message rows in InfoBlock: pric, free, promo,
            // buy together.
            IconPric = BillForm.CreateIcon("icon_pi.png");
            infoBarLine.Children.Add(IconPric);

            IconFree = BillForm.CreateIcon("icon_free.png");
            infoBarLine.Children.Add(IconFree);

            IconPromo = BillForm.CreateIcon("icon_hui.png");
            infoBarLine.Children.Add(IconPromo);

            IconBuyTogether = BillForm.CreateIcon("icon_pei.png");
            infoBarLine.Children.Add(IconBuyTogether);

            // The expanding blank label pushes the down-anchor button to the right edge.
            var space1 = new Label { HorizontalOptions = LayoutOptions.FillAndExpand };
            infoBarLine.Children.Add(space1);
            infoBarLine.Children.Add(ViewHelper.GetAnchorDownImageButton());

            InfoBar.Children.Add(infoBarLine);

            InfoBar.OnTapped((s, e) =>
            {
                ((Wbw3001Wbik1dt)BindingContext).ShowLimiteInfo = true;
                ForceUpdateSize();
            });

            wrapper.Children.Add(InfoBar);

            InfoBlock = new StackLayout();
            InfoBlock.StyleItemTapRow1();
            // The block starts hidden and empty; SetExtendVisible fills it when the item is
            // expanded.
            InfoBlock.IsVisible = false;

            InfoBlock.OnTapped((s, e) =>
            {
                ((Wbw3001Wbik1dt)BindingContext).ShowLimiteInfo = false;
                ForceUpdateSize();
            });

            wrapper.Children.Add(InfoBlock);
        }

        /// <summary>
        /// Adds nothing unless HasPric is set and the form finds a pric config for K1dt001.
        /// </summary>
        void CreatePricMsg(StackLayout row, Wbw3001Wbik1dt item)
        {
            if (item.HasPric.IsFalsy())
            {
                return;
            }

            var config = BillForm.FindPric(item.K1dt001);
            if (config == null)
            {
                return;
            }

            // The {K0IT005} placeholder is replaced with K1dt005; for example a template "Max
            // {K0IT005}" with K1dt005 "6" becomes "Max 6".
            row.Children.Add(CreateMsgRow("icon_pi.png",
                config.PricInfoTemplateShort.Replace("{K0IT005}", item.K1dt005)));
        }

        void CreateFreeMsg(StackLayout row, Wbw3001Wbik1dt item)
        {
            if (item.HasFree.IsFalsy())
            {
                return;
            }

            // Each free order gives one line of the message, joined with CRLF; without the flag or
            // with no orders, no row is added.
            var orders = BillForm.GetFreeOrders(item.K1dt001);
            if (orders.IsNoItem())
            {
                return;
            }

            row.Children.Add(CreateMsgRow("icon_free.png", String.Join("\r\n", orders.Select(c => c.FreeMsg))));
        }

        void CreatePromoMsg(StackLayout row, Wbw3001Wbik1dt item)
        {
            if (item.HasPromo.IsFalsy())
            {
                return;
            }

            // Follows the same rules as the free message, using each order's PromoMsg.
            var orders = BillForm.GetPromoOrders(item.K1dt001);
            if (orders.IsNoItem())
            {
                return;
            }

            row.Children.Add(CreateMsgRow("icon_hui.png", String.Join("\r\n", orders.Select(c => c.PromoMsg))));
        }

        void CreateBuyTogetherMsg(StackLayout row, Wbw3001Wbik1dt item)
        {
            if (item.HasBuyTogether.IsFalsy())
            {
                return;
            }

            // Unlike the other messages, this one is read straight from the item with no lookup on
            // the form.
            row.Children.Add(CreateMsgRow("icon_pei.png", item.BuyTogetherMsg));
        }

        /// <summary>
        /// The icon's top margin of 3 and its Start alignment keep it level with the first line of
        /// a multi-line label.
        /// </summary>
        StackLayout CreateMsgRow(string iconName, string msg)
        {
            var result = new StackLayout { Orientation = StackOrientation.Horizontal };
            var icon = BillForm.CreateIcon(iconName);
            icon.Margin = new Thickness(0, 3, 0, 0);
            icon.VerticalOptions = LayoutOptions.Start;
            result.Children.Add(icon);

            var label = ViewHelper.GetLabel(msg);
            label.HorizontalOptions = LayoutOptions.FillAndExpand;           
            result.Children.Add(label);
            return result;
        }

        /// <summary>
        /// Holds the K1dt001 of the item whose messages InfoBlock now shows; it is emptied whenever
        /// the block is not expanded, so the next expansion rebuilds the content.
        /// </summary>
        string LimiteInfoK1dt001 { get; set; }

        /// <summary>
        /// Returns true when InfoBar or InfoBlock changed visibility or the block was cleared, and
        /// false otherwise; with changeBy Other it syncs only the reminder and Sys001 views and
        /// returns false.
        /// </summary>
        protected override bool SetExtendVisible(BillCartChangeBy changeBy, Wbw3001Wbik1dt item)
        {
            if (UnitReminderRow != null) 
            {
                // Sys001 equal to 0 shows the reminder button in place of the unit price and
                // quantity row; for example, Sys001 of 5 shows the quantity row.
                UnitReminderRow.IsVisible = item.Sys001 == 0;
                UnitQualityRow.IsVisible = !UnitReminderRow.IsVisible;
            }

            if (Sys001TitleLabel != null)
            {
                Sys001TitleLabel.IsVisible = item.IsDisplaySys001Label.IsTrue();
            }

            if (changeBy == BillCartChangeBy.Other)
            {
                return false;
            }

            var result = false;

            // An item without limit info hides both the bar and the block.
            if (!item.HasLimiteInfo)
            {
                LimiteInfoK1dt001 = String.Empty;
                if (InfoBar.IsVisible)
                {
                    InfoBar.IsVisible = false;
                    result = true;
                }

                if (InfoBlock.IsVisible)
                {
                    InfoBlock.IsVisible = false;
                    result = true;
                }

                return result;
            }

            // In the collapsed state the bar is shown and the block is hidden and emptied, and
            // each icon appears only when its Has flag is true.
            if (!item.ShowLimiteInfo)
            {
                LimiteInfoK1dt001 = String.Empty;
                if (!InfoBar.IsVisible)
                {
                    InfoBar.IsVisible = true;
                    result = true;
                }

                if (InfoBlock.IsVisible)
                {
                    InfoBlock.IsVisible = false;
                    InfoBlock.Children.Clear();
                    result = true;
                }

                IconPric.IsVisible = item.HasPric.IsTrue();
                IconFree.IsVisible = item.HasFree.IsTrue();
                IconPromo.IsVisible = item.HasPromo.IsTrue();
                IconBuyTogether.IsVisible = item.HasBuyTogether.IsTrue();

                return result;
            }

            // In the expanded state the bar and all its icons are hidden and the block is shown.
            if (InfoBar.IsVisible)
            {
                InfoBar.IsVisible = false;
                result = true;
            }

            IconPric.IsVisible = false;
            IconFree.IsVisible = false;
            IconPromo.IsVisible = false;
            IconBuyTogether.IsVisible = false;

            if (!InfoBlock.IsVisible)
            {
                InfoBlock.IsVisible = true;
                result = true;
            }

            // Content is rebuilt only for a different item: a rebind of the same expanded item
            // keeps its rows, while re-expanding after a collapse rebuilds them because the cache
            // was emptied.
            if (item.K1dt001 != LimiteInfoK1dt001)
            {
                LimiteInfoK1dt001 = item.K1dt001;

                InfoBlock.Children.Clear();
                InfoBlock.Orientation = StackOrientation.Vertical;
                InfoBlock.Children.Add(ViewHelper.GetFrameLine());

                var infoBlockLine = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                var content = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Start
                };
                infoBlockLine.Children.Add(content);

                // This right-aligned column holds the up-anchor button beside the messages.
                var line = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Start
                };
                line.Children.Add(ViewHelper.GetAnchorUpImageButton());
                infoBlockLine.Children.Add(line);

                InfoBlock.Children.Add(infoBlockLine);

                // The message helpers fill content in the same order as the bar's icons, and each
                // one skips its row when it has nothing to show.
                CreatePricMsg(content, item);
                CreateFreeMsg(content, item);
                CreatePromoMsg(content, item);
                CreateBuyTogetherMsg(content, item);
            }

            return result;
        }
    }
}
