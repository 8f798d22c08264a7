/*
 * Loads a sales forecast master and its grouped detail rows from the server, and lets the user
 * edit the end date (Corq309), the adjustment quantity (Corq203) and Corq201. On confirm it
 * validates the dates, posts the detail for reforecasting, then snapshots the screen into the
 * Confirmed* properties. The screen objects are edited live, while the snapshots feed RestoreData,
 * GetSalesForecastResult, UpdateK1dt102 and ShowItemData. Render must run first, because Browse
 * fills Output, which every layout and calculation reads. An existing record is snapshotted at
 * load; a new one has no snapshot until its first confirm.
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
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;
using Xamarin.Forms;
using Page = Xamarin.Forms.Page;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001.SalesForecast
{
	public class SalesForecast7Page : LanvivexBaseContentPage, ISalesForecastOperation1
	{
		#region definition
		private SalesForecastOperation1Option Option { get; set; }
		private SalesForecast7Output Output { get; set; }
		/// <summary>
		/// Stays null until SetConfirmedData runs; RestoreData skips the master while it is null.
		/// </summary>
		private SalesForecast7Wbicorq ConfirmedMaster { get; set; }
		/// <summary>
		/// Matched to screen rows by Corq001 wherever confirmed values are read back or updated.
		/// </summary>
		private List<SalesForecast7Wbicorq> ConfirmedWbicorqs { get; set; }
		private SalesForecast7Wbicorq ScreenMaster { get; set; }
		private FormGroupedDetailModel<SalesForecast7Wbicorq> ScreenGroupDetail { get; set; }
		private string ApiNew => "App2/Wbp3001SalesForecast7/New";
		private string ApiEdit => "App2/Wbp3001SalesForecast7/Edit";
		/// <summary>
		/// Posted with the whole ScreenMaster; only the reply's Corq203 is used.
		/// </summary>
		private string ApiOnCorq309Changed => "App2/Wbp3001SalesForecast7/OnCorq309Changed";
		/// <summary>
		/// Used only by Reforecast during confirm; setting Corq203 on screen posts nothing by
		/// itself.
		/// </summary>
		private string ApiOnCorq203Changed => "App2/Wbp3001SalesForecast7/OnCorq203Changed";
		#endregion

		public SalesForecast7Page(SalesForecastOperation1Option option)
		{
			NavigationPage.SetHasNavigationBar(this, false);
			Option = option;

			// Default
			if (!Option.Editable.HasValue)
			{
				// Only an unset value defaults to true; an explicit false from the caller is kept.
				Option.Editable = true;
			}
		}

		public override async Task<bool> Render()
		{
			// Browse
			if (!await Browse())
			{
				// A failed load returns before any layout is built.
				return false;
			}

			// Layout
			var mainLayout = new StackLayout { Spacing = 0, BackgroundColor = BackgroundColor };
			mainLayout.Children.Add(GetPageHeaderRow());
			mainLayout.Children.Add(GetMaster());

			// Wrapper
			WrapperMainLayout(mainLayout);
			return true;
		}

		public void Reactive()
		{
			// Reactivation discards unconfirmed screen edits by writing the confirmed values back.
			RestoreData();
		}

		public void RestoreData()
		{
			// 主檔
			if (ConfirmedMaster != null)
			{
				// Only these seven master fields are restored; others, such as Corq202, keep their
				// screen values.
				ScreenMaster.Corq305 = ConfirmedMaster.Corq305;
				ScreenMaster.Corq306 = ConfirmedMaster.Corq306;
				ScreenMaster.Corq307 = ConfirmedMaster.Corq307;
				ScreenMaster.Corq308 = ConfirmedMaster.Corq308;
				ScreenMaster.Corq309 = ConfirmedMaster.Corq309;
				ScreenMaster.Corq201 = ConfirmedMaster.Corq201;
				ScreenMaster.Corq203 = ConfirmedMaster.Corq203;
			}

			// 明細檔
			if (ConfirmedWbicorqs.HasItem() && ScreenGroupDetail != null)
			{
				ScreenGroupDetail.ForeachGroupItem(item =>
				{
					// Screen rows with no confirmed row of the same Corq001 are left as they are.
					var confirmed = ConfirmedWbicorqs.Find(c => c.Corq001 == item.Corq001);
					if (confirmed == null)
					{
						return true;
					}

					item.Corq101 = confirmed.Corq101;
					item.RawCorq101 = confirmed.RawCorq101;
					item.Corq102 = confirmed.Corq102;
					item.Corq201 = confirmed.Corq201;
					item.Corq202 = confirmed.Corq202;
					item.Corq203 = confirmed.Corq203;

					return true;
				});
			}
		}

		private async Task<bool> Browse()
		{
			// An empty K1mf800 means a new record, e.g. no K1mf800 selects ApiNew, any value
			// selects ApiEdit.
			var isNew = Option.K1mf800.IsNoValue();
			var api = isNew ? ApiNew : ApiEdit;

			// Get output
			var (success, output) = await Post<SalesForecast7Output>(api, new SalesForecast7Input
			{
				K1mf800 = Option.K1mf800,
				K1mf101 = Option.K1mf101,
				K1mf004 = Option.K1mf004
			}, true, true);

			if (!success)
			{
				return false;
			}

			// Screening
			Output = output;
			// The screen properties are the output's own objects, so edits bound in the layout
			// change Output.Master and Output.GroupedDetail directly.
			ScreenMaster = Output.Master;
			ScreenGroupDetail = Output.GroupedDetail;

			// Default custom data
			if (Option.DefaultK1dt102s.HasItem())
			{
				ScreenGroupDetail.ForeachGroupItem(item =>
				{
					// Only Corq102 is overridden, and only for rows whose Corq001 equals a
					// default's K1dt001.
					var defaultItem = Option.DefaultK1dt102s.Find(c => c.K1dt001 == item.Corq001);
					if (defaultItem != null)
					{
						item.Corq102 = defaultItem.K1dt102;
					}

					return true;
				});
			}

			// Set confirmed data
			if (!isNew)
			{
				// Snapshotting right after load, and after the defaults above, gives an existing
				// record confirmed data before any confirm.
				SetConfirmedData();
			}

			return true;
		}

		#region Header Widgets
		private View GetPageHeaderRow()
		{
			// Back goes to OnPageBack and the yes icon goes to OnConfirm.
			return this.GetHeaderRow1(OnPageBack, OnConfirm, "icon_yes.png", Output.Title);
		}
		#endregion

		#region master
		// 主檔
		private View GetMaster()
		{
			var masterContainer = new StackLayout();
			masterContainer.BackgroundColor = Color.White;
			masterContainer.Spacing = 0;

			// Corq305，品號
			masterContainer.AddInputRow(new WInputRowOption
			{
				PG = this,
				Def = Output.WbicorqDef,
				Field = "Corq305",
				LabelWidth = 150
			});

			// Corq306，品名
			masterContainer.AddInputRow(new WInputRowOption
			{
				PG = this,
				Def = Output.WbicorqDef,
				Field = "Corq306",
				LabelWidth = 150
			});

			// Corq202，修正參考值
			masterContainer.AddInputRow(new WInputRowOption
			{
				PG = this,
				Def = Output.WbicorqDef,
				Field = "Corq202",
				LabelWidth = 150,
				IsMoney = true
			});

			// Corq308，起始日期
			masterContainer.AddInputRow(new WInputRowOption
			{
				PG = this,
				Def = Output.WbicorqDef,
				Field = "Corq308",
				LabelWidth = 150
			});

			// Corq309，截止日期
			masterContainer.AddInputRow(new WInputRowOption
			{
				PG = this,
				Def = Output.WbicorqDef,
				Field = "Corq309",
				LabelWidth = 150,
				LabelText = "~",
				LabelAlign = TextAlignment.Center,
				IsEditable = true,
				OnSetValue = value =>
				{
					// Comparing before and after means re-entering the same date posts nothing.
					// OnCorq309Changed is not awaited, so the setter returns at once while alerts
					// and the post finish later.
					var before = ScreenMaster.Corq309;
					ScreenMaster.Corq309 = (DateTime?)value;
					var after = ScreenMaster.Corq309;

					if (before != after)
					{
						OnCorq309Changed();
					}

					return true;
				}
			});

			// Corq203，均止銷社調整量
			masterContainer.AddInputRow(new WInputRowOption
			{
				PG = this,
				Def = Output.WbicorqDef,
				Field = "Corq203",
				LabelWidth = 150,
				IsMoney = true,
				IsEditable = true,
				OnSetValue = value =>
				{
					// No recalculation happens here; the new value only takes effect when
					// Reforecast sends it on confirm.
					ScreenMaster.Corq203 = (decimal?) value;
					return true;
				}
			});

			// Corq201，均止銷社修正
			masterContainer.AddInputRow(new WInputRowOption
			{
				PG = this,
				Def = Output.WbicorqDef,
				Field = "Corq201",
				LabelWidth = 150,
				IsEditable = true,
				IsLastRow = true,
				Align = TextAlignment.Start,
				FieldType = ViewFieldType.STRING,
				SelectorOptions = Output.Aqxs001s.HasItem() ? 
					Output.Aqxs001s.Select(c => new TextValueModel(c.Text, c.Value.ToString())).ToList() : null,
				OnSetValue = value =>
				{
					var before = ScreenMaster.Corq201;
					// The value is turned into text and then into a decimal. Only a changed value
					// is pushed to the rows, and that call is not awaited.
					ScreenMaster.Corq201 = value.ToString().ToDecimal();
					var after = ScreenMaster.Corq201;

					if (before != after)
					{
						OnChangeMasterCorq201();
					}

					return true;
				}
			});

			// Rows bind to ScreenMaster by the Field names given above.
			masterContainer.BindingContext = ScreenMaster;

			return masterContainer;
		}

		private void SetConfirmedData()
		{
			// 產生傳回資料給上一層
			var saveData = GetSaveData();
			// Both values come from GetSaveData's Clone results rather than the live screen
			// objects.
			ConfirmedMaster = saveData.SalesForecast7.Master;
			ConfirmedWbicorqs = saveData.SalesForecast7.Wbicorqs;
		}

		protected virtual async void OnConfirm(object sender, EventArgs args)
		{
			// 驗證截止日期
			if (!await Validate())
			{
				return;
			}

			// 重新預測
			if (!await Reforecast())
			{
				return;
			}

			// 設定傳回資料給上一層
			SetConfirmedData();

			// Callback
			if (Option.OnConfirm != null)
			{
				Option.OnConfirm();
			}
		}

		private async Task<bool> Validate()
		{
			if (ScreenMaster.Corq309.IsNoValue())
			{
				await Alert(LanvivexTranslate.Wbp3001.請填寫截止日期);
				return false;
			}

			// For example, Corq308 of 1 March and Corq309 of 28 February is rejected. If Corq308
			// is null, the lifted comparison is false and the check passes.
			if (ScreenMaster.Corq309 < ScreenMaster.Corq308)
			{
				await Alert(LanvivexTranslate.Wbp3001.截止日期不能小於起始日期);
				return false;
			}

			// The end date also may not precede the K1mf004 date passed in through Option.
			if (ScreenMaster.Corq309 < Option.K1mf004)
			{
				await Alert(LanvivexTranslate.Wbp3001.截止日期不能小於當前主檔的配送日期);
				return false;
			}

			return true;
		}

		private async Task OnCorq309Changed()
		{
			// 驗證
			if (ScreenMaster.Corq309.IsNoValue())
			{
				return;
			}

			if (ScreenMaster.Corq309 < ScreenMaster.Corq308)
			{
				await Alert(LanvivexTranslate.Wbp3001.截止日期不能小於起始日期);
				return;
			}

			if (ScreenMaster.Corq309 < Option.K1mf004)
			{
				await Alert(LanvivexTranslate.Wbp3001.截止日期不能小於當前主檔的配送日期);
				return;
			}

			// Query
			(bool success, SalesForecast7Output output) result = await Post<SalesForecast7Output>(ApiOnCorq309Changed, ScreenMaster, true, true);
			// A failed post or a null reply leaves Corq203 unchanged.
			if (!result.success || result.output == null)
			{
				return;
			}

			// Set corq203
			ScreenMaster.Corq203 = result.output.Corq203;
		}

		private async Task<bool> Reforecast()
		{
			(bool success, SalesForecast7Output output) result = await Post<SalesForecast7Output>(ApiOnCorq203Changed, new
			{
				Corq202 = ScreenMaster.Corq202.NullToZero(),
				Corq203 = ScreenMaster.Corq203.NullToZero(),
				Detail = ScreenGroupDetail
			}, true, true);

			// Set screen grouped detail
			if (!result.success || result.output == null || result.output.Detail.IsNoItem())
			{
				return false;
			}

			// Only Corq101, Corq102 and RawCorq101 are taken from the reply; rows missing from it
			// keep their values.
			ScreenGroupDetail.ForeachGroupItem(item => 
			{
				var model = result.output.Detail.Find(c => c.Corq001 == item.Corq001);
				if (model == null)
				{
					return true;
				}

				item.Corq101 = model.Corq101;
				item.Corq102 = model.Corq102;
				item.RawCorq101 = model.RawCorq101;
				
				return true;
			});

			return true;
		}
		#endregion

		#region Corq201
		private async Task OnChangeMasterCorq201()
		{
			var corq201 = ScreenMaster.Corq201;
			// A null, zero or negative Corq201 is ignored, e.g. choosing 0 leaves every row
			// untouched although the master already holds 0.
			if (corq201.NullToZero() <= 0 || ScreenGroupDetail == null)
			{
				return;
			}

			ScreenGroupDetail.ForeachGroupItem(item =>
			{
				// The same value is passed as both new and old, so rows whose Corq201 already
				// equals it are skipped. The assignment after it then gives every row the new
				// Corq201, including rows skipped for a non-positive RawCorq101, without
				// recalculating them.
				SetDataInNewCorq201(corq201, item, corq201);
				item.Corq201 = corq201;

				return true;
			});
		}

		/// <summary>
		///	設定新的耕作日明細購買力
		/// </summary>
		/// <param name="corq201">最新的Corq201值</param>
		/// <param name="model">耕作日明細model</param>
		/// <param name="masterCorq201">記錄舊的Corq201值</param>
		private void SetDataInNewCorq201(decimal? corq201, SalesForecast7Wbicorq model, decimal? masterCorq201)
		{
			// The guard checks RawCorq101, not Corq101, so rows whose raw value is null or
			// non-positive are never recalculated.
			var corq101 = model.RawCorq101;

			// 如果新值=舊值 則捨棄計算
			var same = masterCorq201 == model.Corq201;

			if (corq201.NullToZero() <= 0 || corq101.NullToZero() <= 0 || same)
			{
				return;
			}

			// Calculate with the new value, which CalculateCorq101 reads from the row
			model.Corq201 = corq201;
			// Output.Kamf154 and the view precision are passed to the row's own Corq101
			// calculation.
			model.CalculateCorq101(ViewHelper.Precision, Output.Kamf154);

			// Calulate Rq102
			SetRq102(model);
		}

		/// <summary>
		/// Callback, set RQ102 field value
		/// </summary>
		/// <param name="model"></param>
		private void SetRq102(SalesForecast7Wbicorq model)
		{
			// 設定 [預估銷售量RQ102]=[購買力Corq101]㊣K㊣U
			if (Output.IsEnableSys001)
			{
				// 設定 [修正預估量RQ103]=依照[SYS001單品預測修正策略]計算數值
				ICalculateRq102Utility.CalculateRq102WithSys001(model, ViewHelper.Precision);
			}
			else
			{
				ICalculateRq102Utility.CalculateRq102(model, ViewHelper.Precision);
			}
		}
		#endregion

		#region ISalesForecastOperation1
		public SalesForecastSaveInput GetSaveData()
		{
			// Copy screen item data
			var wbicorqs = new List<SalesForecast7Wbicorq>();
			if (ScreenGroupDetail != null)
			{
				ScreenGroupDetail.ForeachGroupItem(item =>
				{
					wbicorqs.Add(item.Clone<SalesForecast7Wbicorq>());
					return true;
				});
			}

			return new SalesForecastSaveInput
			{
				SalesForecast7 = new SalesForecast7Input
				{
					Master = ScreenMaster.Clone<SalesForecast7Wbicorq>(),
					Wbicorqs = wbicorqs
				}
			};
		}

		public List<Wbw3001Wbik1dt> GetSalesForecastResult()
		{
			var models = new List<Wbw3001Wbik1dt>();
			// On a new record nothing is confirmed before the first confirm, so the result is empty.
			foreach (var item in ConfirmedWbicorqs ?? new List<SalesForecast7Wbicorq>())
			{
				// Each confirmed row gives one result: Corq001 becomes K1dt001, Corq101 becomes
				// K1dt101 and Corq102 becomes K1dt102.
				models.Add(new Wbw3001Wbik1dt
				{
					K1dt001 = item.Corq001,
					K1dt101 = item.Corq101,
					K1dt102 = item.Corq102
				});
			}

			return models;
		}

		public void UpdateK1dt102(string corq001, decimal? corq102)
		{
			// Without confirmed data nothing is updated, not even the matching screen row.
			if (ConfirmedWbicorqs.IsNoItem())
			{
				return;
			}

			// 更新頁面的值
			if (ScreenGroupDetail != null)
			{
				ScreenGroupDetail.ForeachGroupItem(item =>
				{
					if (item.Corq001 == corq001)
					{
						item.Corq102 = corq102;
						// Returning false once the match is updated ends the walk, unlike the true
						// returned elsewhere to go on to the next row.
						return false;
					}

					return true;
				});
			}

			// 更新記錄的值必為結果
			var confirmed = ConfirmedWbicorqs.Find(c => c.Corq001 == corq001);
			// A corq001 with no confirmed row changes only the screen row.
			if (confirmed != null)
			{
				confirmed.Corq102 = corq102;
			}
		}

		public void ShowItemData(string corq001, Func<Wbw3001Wbik1dt, bool> onConfirm)
		{
			// 讀取確認數值
			var wbicorq = ConfirmedWbicorqs?.Find(c => c.Corq001 == corq001);
			if (wbicorq == null)
			{
				return;
			}

			// Copy from confirmed data
			var copy = wbicorq.Clone<SalesForecast7Wbicorq>();

			// Detail contaniner
			var detailContainer = new StackLayout();

			// 表格數值
			const int labelWidth = 110;
			const int textWidth = 150;
			detailContainer.AddInputRow(new WInputRowOption {PG = this, Def = Output.WbicorqDef, Field = "Corq002", LabelWidth = labelWidth, TextWidth = textWidth});
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq003", LabelWidth = labelWidth, TextWidth = textWidth });
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq005", LabelWidth = labelWidth, TextWidth = textWidth });
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq106", LabelWidth = labelWidth, TextWidth = textWidth });
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq107", LabelWidth = labelWidth, TextWidth = textWidth });
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq108", LabelWidth = labelWidth, TextWidth = textWidth });
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq109", LabelWidth = labelWidth, TextWidth = textWidth });
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq110", LabelWidth = labelWidth, TextWidth = textWidth });
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq112", LabelWidth = labelWidth, TextWidth = textWidth });
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq111", LabelWidth = labelWidth, TextWidth = textWidth });
			// Corq201 is shown as text, matching the master's string-typed selector field.
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq201", LabelWidth = labelWidth, TextWidth = textWidth, FieldType = ViewFieldType.STRING });
			detailContainer.AddInputRow(new WInputRowOption { PG = this, Def = Output.WbicorqDef, Field = "Corq101", LabelWidth = labelWidth, TextWidth = textWidth, IsLastRow = true });
			detailContainer.BindingContext = copy;

			// 顯示彈出視窗
			var popOption = new PopupViewOption
			{
				Title = LanvivexTranslate.Wbp3001.預測資訊,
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
								BorderColor = ViewHelper.GetMainColor(),
								Padding = new Thickness(5),
								Content = new ScrollView
								{
									Content = detailContainer
								}
							}
						}
					}
				}
			};

			PopupView(popOption);
		}
        #endregion

        public Page GetPage()
        {
            return this;
        }

        public int GetK1mf805() 
        {
            // Always returns 7 for this page.
            return 7;
        }
    }
}
