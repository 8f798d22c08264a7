/*
 * Cart page for the Wbp3001 bill form, built on the shared cart page base, reading and writing
 * state held on the form's BillData. Both constructors call InitPage, so the promo and free order
 * lists are non-null once the page exists. When the sales forecast config is enabled, the header
 * gains a forecast button. Its handler either asks the user for a method and its parameters or
 * uses the configured method, then passes it to DoSalesForecast, which routes to the matching form
 * call. Row templates and the body height come from the checkout items and their earned free and
 * available promo order counts.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Winton.Apos.Service.Pcl;
using Winton.Core;
using Winton.Core.App;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.Components;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex2.Service.Form.Bill3001;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001
{
    public class Wbp3001CartPage : BillCartPage<Wbp3001, Wbp3001AppGetResourceOutputModel, Wbw3001Wbik1mf, Wbw3001Wbik1dt, Wbw3001InputModel, Wbw3001OutputModel, Wbp3001AppOnePageOutputModel>
    {
        public Wbp3001CartPage(Wbp3001 billForm) : base(billForm)
        {
            this.InitPage();
        }

        public Wbp3001CartPage(Wbp3001 billForm, string taskName, object taskData) : base(billForm, taskName, taskData)
        {
            this.InitPage();
        }

        /// <summary>
        /// Replaces a null PromoOrders or FreeOrders with an empty list; an existing list is left
        /// as it is, so its items survive.
        /// </summary>
        private void InitPage()
        {
            if (this.BillForm.BillData.PromoOrders == null)
            {
                this.BillForm.BillData.PromoOrders = new List<Wbw3001Wbik1dt>();
            }
            if (this.BillForm.BillData.FreeOrders == null)
            {
                this.BillForm.BillData.FreeOrders = new List<Wbw3001Wbik1dt>();
            }
        }

        /// <summary>
        /// The forecast header is used only when the config exists and IsEnable is true; a missing
        /// or disabled config falls back to the base header.
        /// </summary>
        protected override View GetCartPageHeaderRow()
        {
            if (this.BillForm.BillData.SalesForecastConfig != null && this.BillForm.BillData.SalesForecastConfig.IsEnable)
            {
                return GetSalesForecastHeaderRowBind();
            }
            return base.GetCartPageHeaderRow();
        }

        protected override View CustomCartViewTopRowLeftView()
        {
            // When the realtime text has a value it is shown as a plain label; otherwise the base
            // view is used.
            if (this.BillForm.BillData.RealtimeRqykdamntText.HasValue())
            {
                return new WLabel(new WLabelOption()
                {
                    Text = this.BillForm.BillData.RealtimeRqykdamntText
                });
            }
            else
            {
                return base.CustomCartViewTopRowLeftView();
            }
        }

        /// <summary>
        /// The container's binding context is the form, so the title label follows the form's Title
        /// property. Children in order are the back button, an image button with no icon and no
        /// handler, the title, the forecast text button and the search button.
        /// </summary>
        public StackLayout GetSalesForecastHeaderRowBind()
        {
            Label titleLabel = ViewHelper.GetHeaderTitle("");
            titleLabel.SetBinding(Label.TextProperty, "Title");

            var container = new StackLayout();
            container.BindingContext = this.BillForm;
            container.Children.Add(ViewHelper.GetHeaderBackButton(this, this.BillForm.PageBack));
            container.Children.Add(ViewHelper.GetHeaderImageButton("", null));

            container.Children.Add(titleLabel);
            container.Children.Add(ViewHelper.GetHeaderTextButton(LanvivexTranslate.Wbp3001.預測, OnSalesForecast));
            container.Children.Add(ViewHelper.GetHeaderImageButton("icon_search.png", OnSearch));
            container.StyleHeaderRow1();
            return container;
        }

        private async void OnSalesForecast(object sender, EventArgs args)
        {
            // With custom forecasting, the user picks from CustomForecastOptions. Cancelling this
            // selector or any later one returns without running a forecast.
            if (this.BillForm.BillData.SalesForecastConfig.IsCustomForecast)
            {
                var method = await this.BillForm.ShowSelector(LanvivexTranslate.Wbp3001.請選擇預測方式, this.BillForm.BillData.SalesForecastConfig.CustomForecastOptions, LanvivexTranslate.Wbp3001.取消);
                if (method == null || method.Value.IsNoValue())
                {
                    return;
                }
                // The selected Value must be an integer string that maps to a ForecastMethodEnum
                // member.
                var forecastMethod = (ForecastMethodEnum)Convert.ToInt32(method.Value);
                var config = new Wbp3001ForecastInputModel();
                switch (forecastMethod)
                {
                    case ForecastMethodEnum.ByWeek:
                    case ForecastMethodEnum.ByDay:
                    case ForecastMethodEnum.ByTimes:
                        // Offers counts 1 to 5. For example, picking "3" under ByWeek sends
                        // ForecastMethod set to ByWeek and ForecastCount set to 3.
                        var dtOptions = new List<TextValueModel>() {
                                    new TextValueModel("1", "1") ,
                                    new TextValueModel("2", "2") ,
                                    new TextValueModel("3", "3") ,
                                    new TextValueModel("4", "4") ,
                                    new TextValueModel("5", "5")
                                };
                        TextValueModel dtOption = await ShowSelector(LanvivexTranslate.Wbp3001.前幾次, dtOptions, LanvivexTranslate.Wbp3001.取消);
                        if (dtOption == null || dtOption.Value.IsNoValue())
                        {
                            return;
                        }
                        config.ForecastMethod = (int)forecastMethod;
                        config.ForecastCount = Convert.ToInt32(dtOption.Value);
                        break;
                    case ForecastMethodEnum.ByDayRange:
                        // With no stored range, the picker starts at three days before today and
                        // ends today.
                        if (this.BillForm.DefaultForecastStart == null)
                        {
                            this.BillForm.DefaultForecastStart = DateTime.Today.AddDays(-3);
                        }
                        if (this.BillForm.DefaultForecastEnd == null)
                        {
                            this.BillForm.DefaultForecastEnd = DateTime.Today;
                        }
                        (DateTime? start, DateTime? end) range = await ShowDateRangePicker(BillForm.DefaultForecastStart, this.BillForm.DefaultForecastEnd, LanvivexTranslate.Wbp3001.請選擇預測區間);
                        // A missing start or end is treated as a cancel.
                        if (range.start == null || range.end == null)
                        {
                            return;
                        }
                        config.ForecastMethod = (int)forecastMethod;
                        config.ForecastStart = range.start;
                        config.ForecastEnd = range.end;
                        // The picked range is stored on the form so the next range picker opens on
                        // it.
                        this.BillForm.DefaultForecastStart = range.start;
                        this.BillForm.DefaultForecastEnd = range.end;
                        break;
                    // Any other method leaves config blank; DoSalesForecast still routes by the
                    // method itself. For example, By10000 goes to DoSalesForecastByMethod and the
                    // config is ignored.
                    default:
                        break;
                }
                await DoSalesForecast(forecastMethod, config);
            }
            else
            {
                // Without custom forecasting, the configured method is used and no input model is
                // passed.
                await DoSalesForecast(this.BillForm.BillData.SalesForecastConfig.ForecastMethod);
            }
        }

        /// <summary>
        /// By10000 and ByReplenish call DoSalesForecastByMethod with the enum's int value. BySales
        /// and ByDayAvgSales only show an alert and report true. ByCoco calls DoSalesForecastCoco.
        /// A null or any other method falls through to StandardSalesForecast with the given input,
        /// which is null on the non-custom path.
        /// </summary>
        private async Task<bool> DoSalesForecast(ForecastMethodEnum? forecastMethod, Wbp3001ForecastInputModel input = null)
        {
            if (forecastMethod != null)
            {
                switch (forecastMethod)
                {
                    case ForecastMethodEnum.By10000:
                    case ForecastMethodEnum.ByReplenish:
                        return await this.BillForm.DoSalesForecastByMethod((int)forecastMethod);
                    case ForecastMethodEnum.BySales:
                    case ForecastMethodEnum.ByDayAvgSales:
                        await this.Alert(LanvivexTranslate.Wbp3001.尚未在APP上提供該預測功能);
                        return true;
                    case ForecastMethodEnum.ByCoco:
                        return await this.BillForm.DoSalesForecastCoco();
                    default:
                        break;
                }
            }
            return await this.BillForm.StandardSalesForecast(input);
        }

        protected override DataTemplate GetDataTemplate()
        {
            // The factory runs for each created cell, so GetQualityOptions is called once per
            // cell. Each cell gets this page, the form and its resources.
            return new DataTemplate(() =>
            {
                return new Wbp3001CartDetailViewCell(this, this.BillForm, this.BillForm.Resource, this.BillForm.GetQualityOptions());
            });
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            // Checkout cells are built the same way as the detail cells, with per-cell quality
            // options.
            return new DataTemplate(() =>
            {
                return new Wbp3001CartCheckoutViewCell(this, this.BillForm, this.BillForm.Resource, this.BillForm.GetQualityOptions());
            });
        }

        protected override double GetCartViewBodyHeight()
        {
            // Empty or missing checkout items give a height of 0.
            if (this.BillForm.CheckoutItems.IsNoItem())
            {
                return 0;
            }
            int ret = 0;
            // Each item adds 80, plus 45 for each earned free order when HasFree is true and 45
            // for each available promo order when HasPromo is true. Both counts are looked up by
            // K1dt001. For example, two items where one has 2 earned free orders give 80 + 80 + 90
            // = 250.
            foreach (var item in this.BillForm.CheckoutItems)
            {
                ret += 80;
                if (item.HasFree.IsTrue())
                {
                    int n = this.BillForm.GetEarnedFreeOrderNumbers(item.K1dt001);
                    if (n > 0)
                    {
                        ret += 45 * n;
                    }
                }
                if (item.HasPromo.IsTrue())
                {
                    int n = this.BillForm.GetAvailablePromoOrderNumbers(item.K1dt001);
                    if (n > 0)
                    {
                        ret += 45 * n;
                    }
                }
            }
            return ret;
        }

    }
}
