/*
 * Confirmation page for a Wbp3023 bill, built on BillConfirmPage by overriding its hooks for the
 * header with a back action, the master rows, the list-based detail cells and the summary. Unlike
 * the preview page, the K1mf304 summary row can be edited in place when the resource allows it. An
 * edit writes the rounded amount straight into the bill master.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;
using Xamarin.Forms;
using Winton.Core.Base;
using Winton.Core;
using Winton.Core.App;
using System;

namespace App.GarbeVel.Lanvivex.Form.Wbp3023
{
    public class Wbp3023ConfirmPage : BillConfirmPage<Wbp3023, Wbp3023AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt, Wbw3023InputModel, BillOutputModel<Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt>, BillOnePageModel>
    {
        public Wbp3023ConfirmPage(Wbp3023 billForm) : base(billForm)
        {

		}

		protected override View GetPageHeaderBar()
		{
			return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3023.進貨詳情, BillForm.PageBack);
		}

        /// <summary>
        /// Rows are appended in the order K1mf003, K1mf004, K1mf101, K1mf010, and the filled
        /// container is returned.
        /// </summary>
        protected override View GetMasterView(StackLayout container)
        {
            AddK1mf003Row(container);
            AddK1mf004Row(container);
            ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, "K1mf101", ViewFieldType.TEXT, true, TextColorType.TEXT);
            AddK1mf010Row(container);

            return container;
        }

        protected override bool IsDisplayByListView()
        {
            return true;
        }
        protected override DataTemplate GetDataTemplate()
        {
            // Each call of the factory builds a new Wbp3023PreviewListViewCell that shares this
            // page's form and resource.
            return new DataTemplate(()=>
            {
                return new Wbp3023PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3023.已進貨));
            AddK1mf304Row(container, "K1mf304", fieldType: ViewFieldType.MONEY, fieldColor: TextColorType.TEXT);
            return container;
        }
		/// <summary>
		/// Adds a caption and value row for the field, and adds nothing when the resource hides it.
		/// The caller above passes MONEY so the amount shows as money.
		/// </summary>
		public void AddK1mf304Row(StackLayout container, string field, ViewFieldType fieldType = ViewFieldType.TEXT, TextColorType fieldColor = TextColorType.TEXT)
		{
			StackLayout rowWrapper = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(15, 0, 15, 6),
			};

			if (!BillForm.Resource.IsVisible(field))
			{
				return;
			}

			Label nameLabel = ViewHelper.GetFormNameLabel2(BillForm.Resource, field);
			nameLabel.Text += "：";
			View valueLabel;
			Label ValueLabel = ViewHelper.GetFormValueLabel1(field, fieldType, fieldColor);
			// When the field is editable, the label gets a tap handler and is wrapped in a frame.
			// The frame goes into the row, while font and alignment are still set on the inner
			// label.
			if (BillForm.Resource.IsEditable(field))
			{
				ValueLabel.OnTapped(async (s, e) =>
				{
					string title = BillForm.Resource.GetName(field);
					var val = await PopupDecimalInputer(title);
					// A null result means the popup gave no value, so the master is left
					// unchanged.
					if (val == null) return;
					val = BillForm.Resource.PrecisionSetting.Lpdt043Round(val);
					// With Kamf175 true, a rounded amount above K1mf302 is refused with an alert,
					// for example 150 against 100. An equal value passes.
					if (BillForm.Resource.Kamf175.IsTrue())
					{
						if (val > BillForm.BillData.Master.K1mf302)
						{
							await Alert(BillForm.Resource.GetName(field) + LanvivexTranslate.Wbp3023.整張金額過大);
							return;
						}
					}
					BillForm.BillData.Master.K1mf304 = val;
				});
				Frame inputFrame = new WuiFrame
				{
					Padding = new Thickness(8, 4, 8, 4),
					Content = ValueLabel,
				};
				valueLabel = inputFrame;
			}
			else
			{
				valueLabel = ValueLabel;
			}

			nameLabel.FontSize = ViewHelper.GetFontSize(16);
			ValueLabel.FontSize = ViewHelper.GetFontSize(14);

			nameLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
			nameLabel.WidthRequest = 160;
			nameLabel.HorizontalTextAlignment = TextAlignment.End;
			ValueLabel.HorizontalOptions = LayoutOptions.End;

			rowWrapper.Children.Add(nameLabel);
			rowWrapper.Children.Add(valueLabel);
			container.Children.Add(rowWrapper);
		}
	}
}
