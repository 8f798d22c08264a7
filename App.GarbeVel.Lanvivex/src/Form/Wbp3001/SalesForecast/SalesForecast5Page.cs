/*
 * Builds a sales forecast page that loads a master record and grouped detail rows from a New or an
 * Edit endpoint, then lets the user edit date ranges, amounts and a Wyrq201 multiplier on the
 * master. A changed date field posts the master back to refresh its amounts, and a changed master
 * Wyrq201 is pushed into the detail rows, which recomputes their Wyrq101 and Wyrq102. Confirming
 * calls the reforecast endpoint, copies its detail figures into the screen rows and stores cloned
 * copies in ConfirmedMaster and ConfirmedWbiwyrqs. RestoreData copies that stored data back when
 * the page is reactivated, and GetSalesForecastResult, UpdateK1dt102 and ShowItemData read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.GarbeVel.Lanvivex.Components;
using App.GarbeVel.Lanvivex.Function;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001.SalesForecast
{
    /// <summary>
    /// The page keeps two copies of the data: the live Screen* objects bound to the views, and the
    /// Confirmed* copies that change only on an Edit load or a successful confirm.
    /// </summary>
    public class SalesForecast5Page : LanvivexBaseContentPage, ISalesForecastOperation1
    {
        /// <summary>
        /// Options from the caller. The constructor fills Editable, Browse reads the keys and
        /// DefaultK1dt102s, and OnConfirm invokes its callback.
        /// </summary>
        SalesForecastOperation1Option Option { get; set; }
        /// <summary>
        /// The server response from Browse. Its WbiwyrqDef, Title, Kamf154, Aqxs001s and
        /// IsEnableSys001 drive layout and pricing, so it must be set before GetMaster or SetRq102
        /// runs.
        /// </summary>
        SalesForecast5Output Output { get; set; }
        /// <summary>
        /// The master as of the last confirm or Edit load. On a new forecast it stays null until
        /// OnConfirm succeeds, and while it is null RestoreData skips the master copy.
        /// </summary>
        SalesForecast5Wbiwyrq ConfirmedMaster { get; set; }
        /// <summary>
        /// The detail rows that match ConfirmedMaster. GetSalesForecastResult treats null as empty,
        /// and UpdateK1dt102 does nothing while this list has no items.
        /// </summary>
        List<SalesForecast5Wbiwyrq> ConfirmedWbiwyrqs { get; set; }
        /// <summary>
        /// The live master bound to the master panel. Edits land here first and reach
        /// ConfirmedMaster only through SetConfirmedData.
        /// </summary>
        SalesForecast5Wbiwyrq ScreenMaster { get; set; }
        /// <summary>
        /// The live detail rows from Browse. Reforecast, master Wyrq201 changes and RestoreData
        /// rewrite them.
        /// </summary>
        FormGroupedDetailModel<SalesForecast5Wbiwyrq> ScreenGroupDetail { get; set; }

        /// <summary>
        /// Browse uses this when Option.K1mf800 has no value, and ApiEdit otherwise.
        /// </summary>
        string ApiNew => "App2/Wbp3001SalesForecast5/New";
        string ApiEdit => "App2/Wbp3001SalesForecast5/Edit";
        /// <summary>
        /// OnDateRangeChanged posts the whole ScreenMaster here, and only once all of its checked
        /// fields hold values.
        /// </summary>
        string ApiOnDateRangeChanged => "App2/Wbp3001SalesForecast5/OnDateRangeChanged";
        string ApiReforecast => "App2/Wbp3001SalesForecast5/Reforecast";

        public SalesForecast5Page(SalesForecastOperation1Option option)
        {
            NavigationPage.SetHasNavigationBar(this, false);

            Option = option;
            _ = Option;

            // Only a missing value gets the default. An explicit false from the caller is kept.
            if (!Option.Editable.HasValue)
            {
                Option.Editable = true;
            }
        }

        public override async Task<bool> Render()
        {
            // The layout reads Output, so a failed load stops rendering and returns false before
            // any view is built.
            if (!await Browse())
            {
                return false;
            }

            StackLayout content = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = BackgroundColor,
                Children = {
                    GetPageHeaderRow(),
                    GetMaster (),
                },
            };

            WrapperMainLayout(content);

            return true;
        }

        public void Reactive()
        {
            // Reactivating the page drops unconfirmed edits by copying the confirmed data back
            // onto the screen objects.
            RestoreData();
        }

        public void RestoreData()
        {
            // 還原跳窗預測動作未選擇確認時的畫面資料
            if (ConfirmedMaster != null)
            {
                // Values are assigned onto the existing ScreenMaster instead of replacing it, so
                // the binding context set in GetMaster still points at the same object.
                ScreenMaster.Wyrq305 = ConfirmedMaster.Wyrq305;
                ScreenMaster.Wyrq306 = ConfirmedMaster.Wyrq306;
                ScreenMaster.Wyrq307 = ConfirmedMaster.Wyrq307;
                ScreenMaster.Wyrq308 = ConfirmedMaster.Wyrq308;
                ScreenMaster.Wyrq201 = ConfirmedMaster.Wyrq201;
                ScreenMaster.Wyrq202 = ConfirmedMaster.Wyrq202;
                ScreenMaster.Wyrq203 = ConfirmedMaster.Wyrq203;
                ScreenMaster.Wyrq204 = ConfirmedMaster.Wyrq204;
                ScreenMaster.ForecastMsg = ConfirmedMaster.ForecastMsg;
            }

            // Rows are matched by Wyrq001. A screen row with no confirmed counterpart keeps its
            // current values.
            if (ConfirmedWbiwyrqs.HasItem() && ScreenGroupDetail != null)
            {
                ScreenGroupDetail.ForeachGroupItem(item =>
                {
                    SalesForecast5Wbiwyrq model = ConfirmedWbiwyrqs.Find(c => c.Wyrq001 == item.Wyrq001);
                    if (model == null)
                    {
                        return true;
                    }

                    item.Wyrq101 = model.Wyrq101;
                    item.RawWyrq101 = model.RawWyrq101;
                    item.Wyrq102 = model.Wyrq102;
                    item.Wyrq106 = model.Wyrq106;
                    item.Wyrq107 = model.Wyrq107;
                    item.Wyrq108 = model.Wyrq108;
                    item.Wyrq110 = model.Wyrq110;
                    item.Wyrq201 = model.Wyrq201;
                    item.Wyrq202 = model.Wyrq202;
                    item.Wyrq203 = model.Wyrq203;

                    return true;
                });
            }
        }

        async Task<bool> Browse()
        {
            // An empty K1mf800 picks the New endpoint. Any value loads the saved forecast through
            // Edit.
            bool isNew = Option.K1mf800.IsNoValue();
            string api = isNew ? ApiNew : ApiEdit;

            (bool isSuccess, SalesForecast5Output output) result = await Post<SalesForecast5Output>(api, new SalesForecast5Input
            {
                K1mf800 = Option.K1mf800,
                K1mf101 = Option.K1mf101,
                K1mf004 = Option.K1mf004,
            });

            if (!result.isSuccess)
            {
                return false;
            }

            Output = result.output;
            ScreenMaster = Output.Master;
            ScreenGroupDetail = Output.GroupedDetail;
            // Caller defaults override the loaded Wyrq102 for rows whose Wyrq001 equals a
            // default's K1dt001. For example, a default with K1dt001 "A" and K1dt102 300 sets row
            // A's Wyrq102 to 300 and leaves the other rows alone.
            if (Option.DefaultK1dt102s.HasItem())
            {
                ScreenGroupDetail.ForeachGroupItem (item => {
                    var model = Option.DefaultK1dt102s.Find (c => c.K1dt001 == item.Wyrq001);
                    if (model != null) {
                        item.Wyrq102 = model.K1dt102;
                    }
                    return true;
                });
            }

            // An existing forecast counts as confirmed as loaded, defaults included, so
            // RestoreData and GetSalesForecastResult have data before any confirm. A new forecast
            // stays unconfirmed until OnConfirm.
            if (!isNew)
            {
                SetConfirmedData();
            }

            return true;
        }

        View GetPageHeaderRow()
        {
            return ViewHelper.GetHeaderRow1(this, OnPageBack, OnConfirm, "icon_yes.png", Output.Title);
        }

        View GetMaster()
        {
            StackLayout panel = new StackLayout
            {
                BackgroundColor = Color.White,
                Spacing = 0,
            };

            panel.AddInputRow(new WInputRowOption
            {
                PG = this,
                Def = Output.WbiwyrqDef,
                Field = nameof(ScreenMaster.Wyrq305),
                IsEditable = true,
                LabelWidth = 150,
                OnSetValue = value =>
                {
                    // The old value is compared with the new one, so picking the same date again
                    // makes no server call.
                    var oldDate = ScreenMaster.Wyrq305;
                    ScreenMaster.Wyrq305 = (DateTime?)value;
                    if (oldDate != ScreenMaster.Wyrq305) { OnDateRangeChanged(); }
                    return true;
                },
            });

            panel.AddInputRow(new WInputRowOption
            {
                PG = this,
                Def = Output.WbiwyrqDef,
                Field = nameof(ScreenMaster.Wyrq306),
                IsEditable = true,
                LabelWidth = 150,
                LabelAlign = TextAlignment.Center,
                LabelText = "~",
                OnSetValue = value =>
                {
                    var oldDate = ScreenMaster.Wyrq306;
                    ScreenMaster.Wyrq306 = (DateTime?)value;
                    if (oldDate != ScreenMaster.Wyrq306) { OnDateRangeChanged(); }
                    return true;
                },
            });

            // Wyrq202 is display-only here. Its value comes from Browse and from the date-range
            // response.
            panel.AddInputRow(new WInputRowOption
            {
                PG = this,
                Def = Output.WbiwyrqDef,
                Field = nameof(ScreenMaster.Wyrq202),
                IsMoney = true,
                LabelWidth = 150,
            });

            panel.AddInputRow(new WInputRowOption
            {
                PG = this,
                Def = Output.WbiwyrqDef,
                Field = nameof(ScreenMaster.Wyrq307),
                IsEditable = true,
                LabelWidth = 150,
                OnSetValue = value =>
                {
                    var oldDate = ScreenMaster.Wyrq307;
                    ScreenMaster.Wyrq307 = (DateTime?)value;
                    if (oldDate != ScreenMaster.Wyrq307) { OnDateRangeChanged(); }
                    return true;
                },
            });

            panel.AddInputRow(new WInputRowOption
            {
                PG = this,
                Def = Output.WbiwyrqDef,
                Field = nameof(ScreenMaster.Wyrq308),
                IsEditable = true,
                LabelWidth = 150,
                LabelAlign = TextAlignment.Center,
                LabelText = "~",
                OnSetValue = value =>
                {
                    var oldDate = ScreenMaster.Wyrq308;
                    ScreenMaster.Wyrq308 = (DateTime?)value;
                    if (oldDate != ScreenMaster.Wyrq308) { OnDateRangeChanged(); }
                    return true;
                },
            });

            // Wyrq203 is stored as entered, with no local recalculation. It reaches the server
            // with the next date-range post or reforecast.
            panel.AddInputRow(new WInputRowOption
            {
                PG = this,
                Def = Output.WbiwyrqDef,
                Field = nameof(ScreenMaster.Wyrq203),
                IsMoney = true,
                IsEditable = true,
                LabelWidth = 150,
                OnSetValue = value =>
                {
                    ScreenMaster.Wyrq203 = (decimal?)value;
                    return true;
                },
            });

            // The Wyrq204 and ForecastMsg rows exist only for these two Kamf154 values.
            // RestoreData and OnDateRangeChanged still set both fields either way.
            if (Output.Kamf154 == 1 || Output.Kamf154 == 2)
            {
                panel.AddInputRow(new WInputRowOption
                {
                    PG = this,
                    Def = Output.WbiwyrqDef,
                    Field = nameof(ScreenMaster.Wyrq204),
                    IsMoney = true,
                    IsEditable = true,
                    LabelWidth = 150,
                    OnSetValue = value =>
                    {
                        ScreenMaster.Wyrq204 = (decimal?)value;
                        return true;
                    }
                });

                panel.AddInputRow(new WInputRowOption
                {
                    PG = this,
                    Def = Output.WbiwyrqDef,
                    Field = nameof(ScreenMaster.ForecastMsg),
                    Align = TextAlignment.Center,
                    LabelWidth = 0,
                });
            }

            // Wyrq201 is edited as text. When Aqxs001s has items it offers a selector whose values
            // are the option values as strings; otherwise it is free input.
            panel.AddInputRow(new WInputRowOption
            {
                PG = this,
                Def = Output.WbiwyrqDef,
                Field = nameof(ScreenMaster.Wyrq201),
                FieldType = ViewFieldType.STRING,
                IsEditable = true,
                LabelWidth = 150,
                Align = TextAlignment.Start,
                SelectorOptions = Output.Aqxs001s.HasItem()
                    ? Output.Aqxs001s.Select(c => new TextValueModel(c.Text, c.Value.ToString())).ToList()
                    : null,
                IsLastRow = true,
                OnSetValue = value =>
                {
                    var oldWyrq201 = ScreenMaster.Wyrq201;
                    // The text is converted back to a decimal. Only a real change is passed on to
                    // the detail rows.
                    ScreenMaster.Wyrq201 = value.ToString().ToDecimal();
                    if (oldWyrq201 != ScreenMaster.Wyrq201)
                    {
                        OnChangeMasterWyrq201();
                    }

                    return true;
                },
            });

            // Every row above reads its value through this binding context, so it has to be the
            // same ScreenMaster instance that RestoreData and the handlers modify.
            panel.BindingContext = ScreenMaster;
            return panel;
        }

        /// <summary>
        /// Builds the stored copy from GetSaveData, which passes the master and each row through
        /// Clone, so the screen objects themselves are not stored.
        /// </summary>
        void SetConfirmedData()
        {
            SalesForecastSaveInput input = GetSaveData();
            ConfirmedMaster = input.SalesForecast5.Master;
            ConfirmedWbiwyrqs = input.SalesForecast5.Wbiwyrqs;
        }

        protected async virtual void OnConfirm(object sender, EventArgs args)
        {
            // A failed request, null output or empty reforecast keeps the previous confirmed data
            // and skips the caller's callback.
            if (!await Reforecast())
            {
                return;
            }

            // The copy is taken after Reforecast has written the server figures into the rows, so
            // the confirmed data holds the reforecast results.
            SetConfirmedData();

            if (Option.OnConfirm != null)
            {
                Option.OnConfirm.Invoke();
            }
        }

        async Task OnDateRangeChanged()
        {
            // A missing value in any of these five fields stops the call. Changing one end of a
            // range while the other is still empty does nothing.
            if (ScreenMaster.Wyrq305.IsNoValue() ||
                ScreenMaster.Wyrq306.IsNoValue() ||
                ScreenMaster.Wyrq307.IsNoValue() ||
                ScreenMaster.Wyrq308.IsNoValue() ||
                ScreenMaster.Wyrq309.IsNoValue())
            {
                return;
            }

            (bool isSuccess, SalesForecast5Output output) result = await Post<SalesForecast5Output>(ApiOnDateRangeChanged, ScreenMaster);
            // On failure the master keeps its current amounts and message.
            if (!result.isSuccess || result.output == null)
            {
                return;
            }

            // Only these four master fields are refreshed. The detail rows stay unchanged until a
            // reforecast.
            ScreenMaster.Wyrq202 = result.output.Wyrq202;
            ScreenMaster.Wyrq203 = result.output.Wyrq203;
            ScreenMaster.Wyrq204 = result.output.Wyrq204;
            ScreenMaster.ForecastMsg = result.output.ForecastMsg;
        }

        /// <summary>
        /// Sends the screen master, the grouped detail and Option.K1mf004 together as one anonymous
        /// object.
        /// </summary>
        async Task<bool> Reforecast()
        {
            (bool isSuccess, SalesForecast5Output output) result = await Post<SalesForecast5Output>(ApiReforecast, 
                new { ScreenMaster, ScreenGroupDetail, Option.K1mf004 });

            // A false result leaves every screen row untouched.
            if (!result.isSuccess || result.output == null || result.output.Detail.IsNoItem())
            {
                return false;
            }

            ScreenGroupDetail.ForeachGroupItem(item =>
            {
                // Rows are matched by Wyrq001. A row missing from the response keeps its values.
                SalesForecast5Wbiwyrq originItem = result.output.Detail.Find(c => c.Wyrq001 == item.Wyrq001);
                if (originItem == null)
                {
                    return true;
                }

                // Wyrq201 is not copied, so a row multiplier set from the master stays as it was.
                item.Wyrq101 = originItem.Wyrq101;
                item.Wyrq102 = originItem.Wyrq102;
                item.RawWyrq101 = originItem.RawWyrq101;
                item.Wyrq106 = originItem.Wyrq106;
                item.Wyrq107 = originItem.Wyrq107;
                item.Wyrq108 = originItem.Wyrq108;
                item.Wyrq110 = originItem.Wyrq110;
                item.Wyrq111 = originItem.Wyrq111;
                return true;
            });

            return true;
        }

        async Task OnChangeMasterWyrq201()
        {
            var masterWyrq201 = ScreenMaster.Wyrq201;
            // NullToZero makes a null multiplier 0. Null, zero or negative values leave the rows
            // unchanged.
            if (masterWyrq201.NullToZero() <= 0 || ScreenGroupDetail == null)
            {
                return;
            }

            ScreenGroupDetail.ForeachGroupItem(item => {
                // This call must come before item.Wyrq201 is overwritten. SetDataInNewWyrq201
                // compares the row's old Wyrq201 with the master value to skip rows that already
                // use it.
                SetDataInNewWyrq201(masterWyrq201, item, masterWyrq201);
                item.Wyrq201 = masterWyrq201;

                return true;
            });
        }

        /// <summary>
        /// At its only call site both decimal? arguments carry the same master value.
        /// </summary>
        void SetDataInNewWyrq201(decimal? wyrq201, SalesForecast5Wbiwyrq model, decimal? masterWyrq201)
        {
            decimal? rawWyrq101 = model.RawWyrq101;
            // A row that already equals the master multiplier keeps its current Wyrq101 and
            // Wyrq102.
            var isEqualToMasterWyrq201 = masterWyrq201 == model.Wyrq201;
            if (wyrq201.NullToZero() <= 0 || isEqualToMasterWyrq201)
            {
                return;
            }

            // A null or non-positive raw quantity becomes 0, so Wyrq101 comes out as 0 and never
            // as a negative figure.
            if (rawWyrq101.NullToZero() <= 0)
            {
                rawWyrq101 = 0;
            }

            // Raw 40 with multiplier 1.5 gives 60 before rounding. SetRq102 then reprices the row
            // from the new quantity.
            model.Wyrq101 = CalculateWyrq101(rawWyrq101, wyrq201);
            SetRq102(model);
        }

        /// <summary>
        /// 計算量(Wyrq101) = 原始預測量(Wyrq101) * 日期預估(Wyrq201)
        /// </summary>
        decimal? CalculateWyrq101(decimal? rawWyrq101, decimal? wyrq201)
        {
            // NullToZero turns a null operand into 0, so .Value always has a number. For example,
            // raw 12 with 0.5 gives 6, and Lpdt036Round then rounds the result.
            var value = rawWyrq101.NullToZero().Value * wyrq201.NullToZero().Value;
            return ViewHelper.Precision.Lpdt036Round(value);
        }

        /// <summary>
        /// 計算建議金額(Wyrq102) = 計算量(Wyrq101) * 商品單價(Wyrq202) * 折扣率(Wyrq203) * (1+稅率(rate))
        /// </summary>
        void SetRq102(SalesForecast5Wbiwyrq model)
        {
            // Output.IsEnableSys001 chooses which of the model's two pricing methods fills
            // Wyrq102. Both use the shared ViewHelper.Precision.
            if (Output.IsEnableSys001)
            {
                model.CalculateRq102WithSys001(ViewHelper.Precision);
            }
            else
            {
                model.CalculateRq102(ViewHelper.Precision);
            }
        }

        public SalesForecastSaveInput GetSaveData()
        {
            List<SalesForecast5Wbiwyrq> wbiwyrqs = new List<SalesForecast5Wbiwyrq>();
            // With no detail loaded the payload carries an empty list, not null.
            if (ScreenGroupDetail != null)
            {
                ScreenGroupDetail.ForeachGroupItem(item =>
                {
                    wbiwyrqs.Add(item.Clone<SalesForecast5Wbiwyrq>());
                    return true;
                });
            }

            // ScreenMaster.Clone needs a loaded master, so this must run after Browse has
            // succeeded.
            return new SalesForecastSaveInput()
            {
                SalesForecast5 = new SalesForecast5Input()
                {
                    Master = ScreenMaster.Clone<SalesForecast5Wbiwyrq>(),
                    Wbiwyrqs = wbiwyrqs,
                },
            };
        }

        /// <summary>
        /// 取得銷售預測結果
        /// </summary>
        public List<Wbw3001Wbik1dt> GetSalesForecastResult()
        {
            // Built from the confirmed data and not the screen, so unconfirmed edits are never
            // reported. Wyrq001, Wyrq101 and Wyrq102 map to K1dt001, K1dt101 and K1dt102.
            List<Wbw3001Wbik1dt> result = new List<Wbw3001Wbik1dt>();
            foreach (var confirmedItem in ConfirmedWbiwyrqs ?? new List<SalesForecast5Wbiwyrq>())
            {
                result.Add(new Wbw3001Wbik1dt
                {
                    K1dt001 = confirmedItem.Wyrq001,
                    K1dt101 = confirmedItem.Wyrq101,
                    K1dt102 = confirmedItem.Wyrq102,
                });
            }

            return result;
        }

        public void UpdateK1dt102(string wyrq001, decimal? wyrq102)
        {
            // Before any Edit load or confirm, neither the screen nor the confirmed data is
            // changed.
            if (ConfirmedWbiwyrqs.IsNoItem())
            {
                return;
            }

            if (ScreenGroupDetail != null)
            {
                ScreenGroupDetail.ForeachGroupItem(item =>
                {
                    if (item.Wyrq001 == wyrq001)
                    {
                        item.Wyrq102 = wyrq102;
                        return false;
                    }

                    return true;
                });
            }

            // The confirmed row is updated as well, so a later RestoreData does not bring the old
            // Wyrq102 back onto the screen.
            var confirmedItem = ConfirmedWbiwyrqs.Find(c => c.Wyrq001 == wyrq001);
            if (confirmedItem != null)
            {
                confirmedItem.Wyrq102 = wyrq102;
            }
        }

        /// <summary>
        /// 顯示預測明細資料
        /// </summary>
        public void ShowItemData(string wyrq001, Func<Wbw3001Wbik1dt, bool> onConfirm)
        {
            // Looks up the confirmed row, not the screen row. A null list or unknown key shows no
            // popup.
            var bindingItem = ConfirmedWbiwyrqs?.Find(c => c.Wyrq001 == wyrq001);
            if (bindingItem == null)
            {
                return;
            }

            // The popup binds the clone that Clone returns, not the confirmed row object.
            var viewModel = bindingItem.Clone<SalesForecast5Wbiwyrq>();
            StackLayout panel = new StackLayout();
            int labelWidth = 110;
            int textWidth = 150;
            // nameof on ScreenMaster works here because the master and the rows share the
            // SalesForecast5Wbiwyrq type. None of these rows is editable.
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq002), LabelWidth = labelWidth, TextWidth = textWidth });
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq003), LabelWidth = labelWidth, TextWidth = textWidth });
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq005), LabelWidth = labelWidth, TextWidth = textWidth });
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq106), LabelWidth = labelWidth, TextWidth = textWidth });
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq110), LabelWidth = labelWidth, TextWidth = textWidth });
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq107), LabelWidth = labelWidth, TextWidth = textWidth });
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq109), LabelWidth = labelWidth, TextWidth = textWidth });
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq111), LabelWidth = labelWidth, TextWidth = textWidth });
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq201), LabelWidth = labelWidth, TextWidth = textWidth, FieldType = ViewFieldType.STRING });
            panel.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbiwyrqDef, Field = nameof(ScreenMaster.Wyrq101), LabelWidth = labelWidth, TextWidth = textWidth, IsLastRow = true });
            panel.BindingContext = viewModel;

            PopupView(new PopupViewOption
            {
                Component = new ContentView
                {
                    Content = new StackLayout
                    {
                        Orientation = StackOrientation.Vertical,
                        Children =
                        {
                            new Frame
                            {
                                CornerRadius = 8,
                                Padding = new Thickness (5),
                                BorderColor = ViewHelper.GetMainColor(),
                                Content = new ScrollView
                                {
                                    Content = panel
                                }
                            },
                        }
                    }
                },
                Title = LanvivexTranslate.Wbp3001.預測資訊,
            });
        }

        /// <summary>
        /// Returns the page itself, so the host can navigate to it through the interface.
        /// </summary>
        public Page GetPage()
        {
            return this;
        }

        /// <summary>
        /// A fixed value for this page that does not depend on any loaded data.
        /// </summary>
        public int GetK1mf805()
        {
            return 5;
        }
    }
}
