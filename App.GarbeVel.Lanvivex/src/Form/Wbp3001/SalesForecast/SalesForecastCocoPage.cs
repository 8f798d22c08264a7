/*
 * Loads one sales forecast, made of a master record and a grouped list of detail items, lets the
 * user edit it, and recalculates values either locally or by posting to server endpoints. Render
 * calls Browse to fetch the data, then builds a header row and a master form bound to
 * ScreenMaster. The page keeps two sets of data: the live screen objects (ScreenMaster,
 * ScreenGroupDetail) and a confirmed snapshot (ConfirmedMaster, ConfirmedWbicorqs).
 * SetConfirmedData takes that snapshot on load in edit mode and again on each confirm. RestoreData
 * copies the snapshot back over the screen, while GetSalesForecastResult, UpdateK1dt102 and
 * ShowItemData read or write the snapshot, which exists only after Browse has succeeded and
 * SetConfirmedData has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.App.Views;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Components;
using App.GarbeVel.Lanvivex.Function;
using Winton.Apos.Service.Pcl.Function;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001.SalesForecast
{
    public class SalesForecastCocoPage : LanvivexBaseContentPage
    {
        /// <summary>
        /// Caller-supplied settings: K1mf800 picks new or edit mode, K1mf101 is sent to the server,
        /// DefaultK1dt102s pre-fills detail Corq102 values, and OnConfirm is raised after each
        /// confirm.
        /// </summary>
        private SalesForecastCocoPageOption Option { get; set; }
        /// <summary>
        /// Last load response. Its WbicorqDef, Title and Aqxs001s drive every input row, so Browse
        /// must have set it before any view is built.
        /// </summary>
        private SalesForecastCocoOutput Output { get; set; }
        /// <summary>
        /// Master snapshot taken by SetConfirmedData, null until then. RestoreData copies five of
        /// its fields back to ScreenMaster, and CalculateCorq101Corq102 reads its SalesRate.
        /// </summary>
        private SalesForecastCocoWbicorq ConfirmedMaster { get; set; }
        /// <summary>
        /// Detail snapshot, matched to screen items by Corq001. ShowItemData and UpdateK1dt102
        /// write into it directly, not only through SetConfirmedData.
        /// </summary>
        private List<SalesForecastCocoWbicorq> ConfirmedWbicorqs { get; set; }
        /// <summary>
        /// Master object the form rows are bound to. It is assigned straight from Output.Master,
        /// and the change endpoints' responses are written into it.
        /// </summary>
        private SalesForecastCocoWbicorq ScreenMaster { get; set; }
        /// <summary>
        /// Live detail items from the load response. Recalculations change them in place, and the
        /// whole structure is sent to both change endpoints.
        /// </summary>
        private FormGroupedDetailModel<SalesForecastCocoWbicorq> ScreenGroupDetail { get; set; }
        /// <summary>
        /// Error-coloured row for LackDatesHint, kept so its visibility can be switched each time
        /// the hint is replaced.
        /// </summary>
        private StackLayout RowLackDatesHint { get; set; }
        /// <summary>
        /// Browse uses ApiNew when Option.K1mf800 has no value and ApiEdit otherwise.
        /// </summary>
        private string ApiNew => "App2/Wbp3001SalesForecastCoco/New";
        private string ApiEdit => "App2/Wbp3001SalesForecastCoco/Edit";
        /// <summary>
        /// Endpoints called when the user changes Corq307 or Corq203 on the master form.
        /// </summary>
        private string ApiOnCorq307Changed => "App2/Wbp3001SalesForecastCoco/OnCorq307Changed";
        private string ApiOnCorq203Changed => "App2/Wbp3001SalesForecastCoco/OnCorq203Changed";

        public SalesForecastCocoPage(SalesForecastCocoPageOption option)
        {
            // The page draws its own header with back and confirm actions in GetPageHeaderRow, so
            // the platform navigation bar is hidden.
            NavigationPage.SetHasNavigationBar(this, false);
            Option = option;
            var _ = Option;
            // A null Editable becomes true, while an explicit false is kept.
            if (!Option.Editable.HasValue)
            {
                Option.Editable = true;
            }
        }

        /// <summary>
        /// Returns false with nothing built when the load fails. A server AlertMsg is awaited
        /// before the layout is built.
        /// </summary>
        public override async Task<bool> Render()
        {
            if (!await Browse())
            {
                return false;
            }

            if (Output.AlertMsg.HasValue())
            {
                await Alert(Output.AlertMsg);
            }

            var stack = new StackLayout()
            {
                Spacing = 0,
                BackgroundColor = this.BackgroundColor,
                Children =
                {
                    GetPageHeaderRow(),
                    GetMaster()
                }
            };
            WrapperMainLayout(stack);
            return true;
        }

        public void Reactive()
        {
            // Discards unconfirmed edits by putting the last confirmed snapshot back on screen.
            RestoreData();
        }

        public void RestoreData()
        {
            // With no snapshot, as for a new forecast that was never confirmed, the master keeps
            // its screen values. This block uses RowLackDatesHint from GetMaster, so it must run
            // after Render.
            if (ConfirmedMaster != null)
            {
                ScreenMaster.Corq201 = ConfirmedMaster.Corq201;
                ScreenMaster.Corq203 = ConfirmedMaster.Corq203;
                ScreenMaster.Corq307 = ConfirmedMaster.Corq307;
                ScreenMaster.LackDatesHint = ConfirmedMaster.LackDatesHint;
                ScreenMaster.SalesRate = ConfirmedMaster.SalesRate;
                RowLackDatesHint.IsVisible = ScreenMaster.LackDatesHint.HasValue();
            }
            // Each screen item takes eight fields from the confirmed item with the same Corq001,
            // and items with no match are left as they are. This callback returns true for every
            // item, unlike UpdateK1dt102, which returns false after its match.
            if (ConfirmedWbicorqs.HasItem() && ScreenGroupDetail != null)
            {
                ScreenGroupDetail.ForeachGroupItem(item =>
                {
                    var confirmItem = ConfirmedWbicorqs.Find(c => c.Corq001 == item.Corq001);
                    if (confirmItem == null)
                    {
                        return true;
                    }
                    item.Corq101 = confirmItem.Corq101;
                    item.RawCorq101 = confirmItem.RawCorq101;
                    item.Corq102 = confirmItem.Corq102;
                    item.Corq109 = confirmItem.Corq109;
                    item.Corq110 = confirmItem.Corq110;
                    item.Corq201 = confirmItem.Corq201;
                    item.Corq202 = confirmItem.Corq202;
                    item.Corq203 = confirmItem.Corq203;
                    return true;
                });
            }
        }

        private async Task<bool> Browse()
        {
            // An empty K1mf800 means a new forecast, which is loaded from ApiNew and gets no
            // snapshot here.
            var isNew = Option.K1mf800.IsNoValue();
            var api = isNew ? ApiNew : ApiEdit;
            var (success, output) = await Post<SalesForecastCocoOutput>(api, new SalesForecastCocoInput()
            {
                K1mf800 = Option.K1mf800,
                K1mf101 = Option.K1mf101
            }, showLoading: true);
            if (!success)
            {
                return false;
            }
            Output = output;
            // The screen works on the response objects themselves, so any earlier screen state is
            // replaced.
            ScreenMaster = Output.Master;
            ScreenGroupDetail = Output.GroupedDetail;
            // Each DefaultK1dt102s entry whose K1dt001 equals an item's Corq001 overwrites that
            // item's Corq102, and items with no entry keep the server value. This runs before the
            // edit-mode snapshot below, so the defaults become part of the confirmed data.
            if (Option.DefaultK1dt102s.HasItem())
            {
                ScreenGroupDetail.ForeachGroupItem(item =>
                {
                    var k1dt102 = Option.DefaultK1dt102s.Find(c => c.K1dt001 == item.Corq001);
                    if (k1dt102 != null)
                    {
                        item.Corq102 = k1dt102.K1dt102;
                    }
                    return true;
                });
            }
            // In edit mode the loaded data counts as confirmed at once, so RestoreData and
            // ShowItemData work before the first confirm.
            if (!isNew)
            {
                SetConfirmedData();
            }
            return true;
        }

        private View GetPageHeaderRow()
        {
            // Back goes to OnPageBack and the yes icon goes to OnConfirm. The title comes from the
            // load response.
            return ViewHelper.GetHeaderRow1(this,
                OnPageBack,
                OnConfirm,
                "icon_yes.png",
                Output.Title
            );
        }

        private View GetMaster()
        {
            // The Corq305, Corq306, Corq202 and Corq204 rows are set without IsEditable. The
            // editable Corq307, Corq203 and Corq201 rows compare the old and new values, so
            // recalculation runs only on a real change.
            var stack = new StackLayout()
            {
                BackgroundColor = Color.White,
                Spacing = 0
            }
            .AddInputRow(new WInputRowOption()
            {
                PG = this,
                Def = Output.WbicorqDef,
                Field = nameof(SalesForecastCocoWbicorq.Corq305),
                LabelWidth = 150
            })
            .AddInputRow(new WInputRowOption()
            {
                PG = this,
                Def = Output.WbicorqDef,
                Field = nameof(SalesForecastCocoWbicorq.Corq306),
                LabelWidth = 150
            })
            .AddInputRow(new WInputRowOption()
            {
                PG = this,
                Def = Output.WbicorqDef,
                Field = nameof(SalesForecastCocoWbicorq.Corq202),
                LabelWidth = 150,
                IsMoney = true
            })
            .AddInputRow(new WInputRowOption()
            {
                PG = this,
                Def = Output.WbicorqDef,
                Field = nameof(SalesForecastCocoWbicorq.Corq307),
                LabelWidth = 150,
                IsEditable = true,
                OnSetValue = (value) =>
                {
                    // Entering the same date again makes no server call. OnCorq307Changed is
                    // started without awaiting, so the handler returns true straight away.
                    var oldValue = ScreenMaster.Corq307;
                    ScreenMaster.Corq307 = (DateTime?)value;
                    if (oldValue != ScreenMaster.Corq307)
                    {
                        OnCorq307Changed();
                    }
                    return true;
                }
            })
            .AddInputRow(new WInputRowOption()
            {
                PG = this,
                Def = Output.WbicorqDef,
                Field = nameof(SalesForecastCocoWbicorq.Corq204),
                LabelWidth = 150,
                IsMoney = true
            })
            .AddInputRow(new WInputRowOption()
            {
                PG = this,
                Def = Output.WbicorqDef,
                Field = nameof(SalesForecastCocoWbicorq.Corq203),
                LabelWidth = 150,
                IsMoney = true,
                IsEditable = true,
                OnSetValue = (value) =>
                {
                    // A changed Corq203 posts to ApiOnCorq203Changed, which refreshes SalesRate
                    // and the detail's Corq101 and Corq102 values.
                    var oldValue = ScreenMaster.Corq203;
                    ScreenMaster.Corq203 = (decimal?)value;
                    if (oldValue != ScreenMaster.Corq203)
                    {
                        OnCorq203Changed();
                    }
                    return true;
                }
            })
            .AddInputRow(new WInputRowOption()
            {
                PG = this,
                Def = Output.WbicorqDef,
                Field = nameof(SalesForecastCocoWbicorq.Corq201),
                LabelWidth = 150,
                IsEditable = true,
                IsLastRow = true,
                Align = TextAlignment.Start,
                FieldType = ViewFieldType.STRING,
                SelectorOptions = Output.Aqxs001s.Select(c => 
                    new TextValueModel(c.Text, c.Value.ToString())
                ).ToList(),
                OnSetValue = (value) =>
                {
                    // The selector holds strings built from each Aqxs001s value's ToString, so the
                    // chosen value is parsed back to decimal before it is compared and stored. A
                    // change then spreads to every detail item through OnChangeMasterCorq201.
                    var oldValue = ScreenMaster.Corq201;
                    ScreenMaster.Corq201 = value.ToString().ToDecimal();
                    if (oldValue != ScreenMaster.Corq201)
                    {
                        OnChangeMasterCorq201();
                    }
                    return true;
                }
            });

            // The hint row is built outside the chain so that a reference to it can be kept in
            // RowLackDatesHint.
            RowLackDatesHint = new WInputRow(new WInputRowOption()
            {
                PG = this,
                Def = Output.WbicorqDef,
                Field = nameof(SalesForecastCocoWbicorq.LackDatesHint),
                TextColor = TextColorType.ERROR,
                IsLastRow = true
            });
            stack.Children.Add(RowLackDatesHint);

            // The rows read their fields from ScreenMaster through this binding. The hint row
            // starts hidden when the load returned no hint.
            stack.BindingContext = ScreenMaster;
            RowLackDatesHint.IsVisible = ScreenMaster.LackDatesHint.HasValue();
            return stack;
        }

        private void SetConfirmedData()
        {
            // The snapshot is built through GetSaveData, so it holds Clone results rather than the
            // objects bound on screen. RestoreData and ShowItemData rely on it keeping its
            // confirm-time values.
            var input = GetSaveData();
            ConfirmedMaster = input.SalesForecastCoco.Master;
            ConfirmedWbicorqs = input.SalesForecastCoco.Wbicorqs;
        }

        protected virtual async void OnConfirm(object sender, EventArgs args)
        {
            // The snapshot is taken before the callback, so a caller that reads
            // GetSalesForecastResult inside OnConfirm sees the values just confirmed.
            SetConfirmedData();
            if (Option.OnConfirm != null)
            {
                Option.OnConfirm();
            }
        }

        private async Task OnCorq307Changed()
        {
            // A cleared date raises an alert and skips the server call, so Corq203, the hint and
            // SalesRate keep their previous values.
            if (this.ScreenMaster.Corq307.IsNoValue())
            {
                await Alert(LanvivexTranslate.Wbp3001.請填寫下週截止日期);
                return;
            }
            // The server receives the master amounts, the new date, K1mf101 and the whole grouped
            // detail.
            var (success, output) = await Post<SalesForecastCocoOutput>(ApiOnCorq307Changed, new
            {
                Corq202 = ScreenMaster.Corq202,
                Corq203 = ScreenMaster.Corq203,
                Corq306 = ScreenMaster.Corq306,
                Corq307 = ScreenMaster.Corq307,
                K1mf101 = Option.K1mf101,
                Detail = ScreenGroupDetail
            }, showLoading: true);
            // On failure or a null response, the new date stays on screen but nothing is
            // recalculated.
            if (!success || output == null)
            {
                return;
            }
            // A null Corq203 from the server is stored as zero. LackDatesHint and SalesRate are
            // stored as returned, nulls included, and the hint row is shown only when a hint came
            // back.
            ScreenMaster.Corq203 = output.Corq203.NullToZero();
            ScreenMaster.LackDatesHint = output.LackDatesHint;
            ScreenMaster.SalesRate = output.SalesRate;

            RowLackDatesHint.IsVisible = ScreenMaster.LackDatesHint.HasValue();
            ResetCorq101Corq102(output.Detail);
        }

        private async Task OnCorq203Changed()
        {
            // Only Corq202, Corq203 and the detail are sent. Unlike the date change, the response
            // does not overwrite Corq203 itself, only SalesRate and the detail values.
            var (success, output) = await Post<SalesForecastCocoOutput>(ApiOnCorq203Changed, new
            {
                Corq202 = ScreenMaster.Corq202,
                Corq203 = ScreenMaster.Corq203,
                Detail = ScreenGroupDetail
            }, showLoading: true);
            if (!success || output == null)
            {
                return;
            }
            ScreenMaster.SalesRate = output.SalesRate;
            ResetCorq101Corq102(output.Detail);
        }

        private void ResetCorq101Corq102(List<SalesForecastCocoWbicorq> wbicorqs)
        {
            // Nothing changes when the server sends no detail items or the page has no detail.
            if (wbicorqs.IsNoItem() || ScreenGroupDetail == null)
            {
                return;
            }
            ScreenGroupDetail.ForeachGroupItem(item =>
            {
                // Items are matched by Corq001, and only Corq101, RawCorq101 and Corq102 are
                // taken. Fields such as Corq201 and Corq109 keep their screen values, and
                // unmatched items are untouched.
                var wbicorq = wbicorqs.Find(c => c.Corq001 == item.Corq001);
                if (wbicorq == null)
                {
                    return true;
                }
                item.Corq101 = wbicorq.Corq101;
                item.RawCorq101 = wbicorq.RawCorq101;
                item.Corq102 = wbicorq.Corq102;
                return true;
            });
        }

        private async Task OnChangeMasterCorq201()
        {
            var corq201 = ScreenMaster.Corq201;
            // A null, zero or negative master Corq201 is ignored, so the detail items keep their
            // own values.
            if (corq201.NullToZero() <= 0 || ScreenGroupDetail == null)
            {
                return;
            }
            ScreenGroupDetail.ForeachGroupItem(item =>
            {
                // SetDataInNewCorq201 gets the master value as masterCorq201 and skips items whose
                // Corq201 already equals it, so it must run before the assignment below; in the
                // other order every item would be skipped. Example: with the master set to 1.2 and
                // items at 1.2 and 1.0, only the second is recalculated, and then both hold 1.2.
                SetDataInNewCorq201(corq201, item, corq201);
                item.Corq201 = corq201;
                return true;
            });
        }

        private async Task OnChangeDetailCorq201(SalesForecastCocoWbicorq item)
        {
            // With masterCorq201 left null, isDiff is true only when the item's Corq201 is null, a
            // case the first check already rejects. So any positive Corq201 with a positive
            // RawCorq101 leads to a recalculation.
            SetDataInNewCorq201(item.Corq201, item);
        }

        private void SetDataInNewCorq201(
            decimal? corq201,
            SalesForecastCocoWbicorq model,
            decimal? masterCorq201 = null)
        {
            var rawCorq101 = model.RawCorq101;
            // isDiff is true when masterCorq201 equals the item's current Corq201, and a true
            // value skips the item.
            var isDiff = masterCorq201 == model.Corq201;
            // Items with a null or non-positive RawCorq101 are left untouched, as is any call with
            // a null or non-positive Corq201.
            if (corq201.NullToZero() <= 0
                || rawCorq101.NullToZero() <= 0
                || isDiff)
            {
                return;
            }
            // A null Corq111 counts as zero.
            model.Corq101 = CalculateCorq101(rawCorq101, corq201, model.Corq111.NullToZero());
            SetRq102(model);
        }

        private decimal? CalculateCorq101(
            decimal? rawCorq101,
            decimal? corq201,
            decimal? corq111)
        {
            // Example: RawCorq101 100, Corq201 1.2 and Corq111 15 give 120 − 15 = 105 before
            // Lpdt036Round. Nothing clamps the result, so a Corq111 above the product gives a
            // negative value: 10 × 1 − 15 = −5.
            var value = (rawCorq101.NullToZero() * corq201.NullToZero()) - corq111.NullToZero();
            return ViewHelper.Precision.Lpdt036Round(value);
        }

        private void SetRq102(SalesForecastCocoWbicorq model)
        {
            // SetDataInNewCorq201 and CalculateCorq101Corq102 both call this right after Corq101
            // has been changed, using the same precision settings as the rounding.
            ICalculateRq102Utility.CalculateRq102(model, ViewHelper.Precision);
        }

        public SalesForecastSaveInput GetSaveData()
        {
            // A null detail gives an empty Wbicorqs list rather than null.
            var wbicorqs = new List<SalesForecastCocoWbicorq>();
            if (ScreenGroupDetail != null)
            {
                ScreenGroupDetail.ForeachGroupItem(item =>
                {
                    // Items are added in ForeachGroupItem order. That order also becomes the order
                    // of ConfirmedWbicorqs and of GetSalesForecastResult's list.
                    wbicorqs.Add(item.Clone<SalesForecastCocoWbicorq>());
                    return true;
                });
            }

            // Master is built from ScreenMaster, so this must not be called before Browse has
            // succeeded.
            return new SalesForecastSaveInput()
            {
                SalesForecastCoco = new SalesForecastCocoInput()
                {
                    Master = ScreenMaster.Clone<SalesForecastCocoWbicorq>(),
                    Wbicorqs = wbicorqs
                }
            };
        }

        /// <summary>
        /// Empty if nothing has been confirmed yet, because ConfirmedWbicorqs is null until
        /// SetConfirmedData runs.
        /// </summary>
        public List<Wbw3001Wbik1dt> GetSalesForecastResult()
        {
            var result = new List<Wbw3001Wbik1dt>();
            foreach (var item in ConfirmedWbicorqs ?? new List<SalesForecastCocoWbicorq>())
            {
                // Each confirmed item gives one result carrying only Corq001, Corq101 and Corq102.
                result.Add(new Wbw3001Wbik1dt()
                {
                    K1dt001 = item.Corq001,
                    K1dt101 = item.Corq101,
                    K1dt102 = item.Corq102
                });
            }
            return result;
        }

        public void UpdateK1dt102(string corq001, decimal? corq102)
        {
            // Without confirmed data the call changes nothing, not even the screen item.
            if (ConfirmedWbicorqs.IsNoItem())
            {
                return;
            }
            if (ScreenGroupDetail != null)
            {
                // The callback sets Corq102 on the item with the matching Corq001 and returns
                // false there, true for the others.
                ScreenGroupDetail.ForeachGroupItem(item =>
                {
                    if (item.Corq001 == corq001)
                    {
                        item.Corq102 = corq102;
                        return false;
                    }
                    return true;
                });
            }
            // The snapshot gets the same value, so a later RestoreData does not bring back the old
            // Corq102.
            var confirmItem = ConfirmedWbicorqs.Find(c => c.Corq001 == corq001);
            if (confirmItem != null)
            {
                confirmItem.Corq102 = corq102;
            }
        }

        public void ShowItemData(string corq001, Func<Wbw3001Wbik1dt, bool> onConfirm)
        {
            // Works only on confirmed data: a null snapshot or an unknown corq001 returns without
            // showing anything.
            var wbicorq = ConfirmedWbicorqs?.Find(c => c.Corq001 == corq001);
            if (wbicorq == null)
            {
                return;
            }
            // The popup is bound to this Clone result, and values go back to the confirmed item
            // only in the button handler.
            var screenWbicorq = wbicorq.Clone<SalesForecastCocoWbicorq>();
            var labelWidth = 110;
            // Editing Corq109 or Corq110 recalculates through CalculateCorq101Corq102, and editing
            // Corq201 recalculates through OnChangeDetailCorq201. The other rows have no
            // IsEditable.
            var stack = new StackLayout()
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq002),
                    LabelWidth = labelWidth
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq003),
                    LabelWidth = labelWidth
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq005),
                    LabelWidth = labelWidth
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq106),
                    LabelWidth = labelWidth
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq107),
                    LabelWidth = labelWidth
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq108),
                    LabelWidth = labelWidth
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq109),
                    LabelWidth = labelWidth,
                    IsEditable = true,
                    OnSetValue = (value) =>
                    {
                        // As on the master form, an unchanged value skips the recalculation.
                        var oldValue = screenWbicorq.Corq109;
                        screenWbicorq.Corq109 = value.ToString().ToDecimal();
                        if (oldValue != screenWbicorq.Corq109)
                        {
                            CalculateCorq101Corq102(screenWbicorq);
                        }
                        return true;
                    }
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq110),
                    LabelWidth = labelWidth,
                    IsEditable = true,
                    OnSetValue = (value) =>
                    {
                        var oldValue = screenWbicorq.Corq110;
                        screenWbicorq.Corq110 = value.ToString().ToDecimal();
                        if (oldValue != screenWbicorq.Corq110)
                        {
                            CalculateCorq101Corq102(screenWbicorq);
                        }
                        return true;
                    }
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq111),
                    LabelWidth = labelWidth
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq201),
                    LabelWidth = labelWidth,
                    IsEditable = true,
                    FieldType = ViewFieldType.STRING,
                    SelectorOptions = Output.Aqxs001s.Select(c =>
                        new TextValueModel(c.Text, c.Value.ToString())
                    ).ToList(),
                    OnSetValue = (value) =>
                    {
                        // Same string-to-decimal parse as the master Corq201 selector. The change
                        // applies only to this popup's copy.
                        var oldValue = screenWbicorq.Corq201;
                        screenWbicorq.Corq201 = value.ToString().ToDecimal();
                        if (oldValue != screenWbicorq.Corq201)
                        {
                            OnChangeDetailCorq201(screenWbicorq);
                        }
                        return true;
                    }
                })
                .AddInputRow(new WInputRowOption()
                {
                    PG = this,
                    Def = Output.WbicorqDef,
                    Field = nameof(SalesForecastCocoWbicorq.Corq101),
                    LabelWidth = labelWidth,
                    IsLastRow = true
                });

            stack.BindingContext = screenWbicorq;
            var btn = new WuiConfirmButton();
            btn.Text = LanvivexTranslate.Common.確定;
            var options = new PopupViewOption()
            {
                Component = new ContentView()
                {
                    Content = new StackLayout()
                    {
                        Orientation = StackOrientation.Vertical,
                        Children =
                        {
                            new Frame()
                            {
                                CornerRadius = 8,
                                BorderColor = ViewHelper.GetMainColor(),
                                Padding = new Thickness(5),
                                Content = new ScrollView() { Content = stack }
                            },
                            btn
                        }
                    }
                },
                Title = LanvivexTranslate.Wbp3001.預測資訊
            };

            // Six fields are copied back into the confirmed item. The screen detail is not touched
            // here and picks them up on the next RestoreData. The callback then receives only
            // Corq101 and Corq102.
            btn.Clicked += (s, e) =>
            {
                wbicorq.Corq101 = screenWbicorq.Corq101;
                wbicorq.RawCorq101 = screenWbicorq.RawCorq101;
                wbicorq.Corq102 = screenWbicorq.Corq102;
                wbicorq.Corq109 = screenWbicorq.Corq109;
                wbicorq.Corq110 = screenWbicorq.Corq110;
                wbicorq.Corq201 = screenWbicorq.Corq201;
                options.CloseView(true);
                onConfirm(new Wbw3001Wbik1dt()
                {
                    K1dt101 = wbicorq.Corq101,
                    K1dt102 = wbicorq.Corq102
                });
            };
            PopupView(options);
        }

        private void CalculateCorq101Corq102(SalesForecastCocoWbicorq model)
        {
            // Uses ConfirmedMaster's SalesRate, not ScreenMaster's, so an unconfirmed master
            // change does not affect popup results. ConfirmedMaster is set whenever ShowItemData
            // found a confirmed item, because SetConfirmedData sets both together.
            model.CalculateCorq101(ViewHelper.Precision, ConfirmedMaster.SalesRate);
            SetRq102(model);
        }
    }
}
