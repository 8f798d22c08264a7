/*
 * Read-only preview of a Wbp3023 bill, built on BillPreviewPage. Its header, master rows and list
 * cells match the confirm page. The K1mf304 summary row, however, goes through a local
 * AddPreviewLabelRow that attaches no tap handler, so the amount cannot be changed here.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;
using Xamarin.Forms;
using Winton.Core.Base;
using Winton.Core.App;

namespace App.GarbeVel.Lanvivex.Form.Wbp3023
{
	public class Wbp3023PreviewPage : BillPreviewPage<Wbp3023, Wbp3023AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt, Wbw3023InputModel, BillOutputModel<Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt>, BillOnePageModel>
    {
        public Wbp3023PreviewPage(Wbp3023 billForm) : base(billForm)
        {

        }
		protected override View GetPageHeaderBar()
		{
			return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3023.進貨詳情, BillForm.PageBack);
		}

		/// <summary>
		/// Same master rows, in the same order, as the confirm page.
		/// </summary>
		protected override View GetMasterView(StackLayout container)
        {
            AddK1mf003Row(container);
			AddK1mf004Row(container);
            ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, "K1mf101", ViewFieldType.TEXT, true, TextColorType.TEXT);
            AddK1mf010Row(container);

            return container;
        }
        /// <summary>
        /// Shows K1mf304 as a money value in the normal text colour.
        /// </summary>
        protected void AddK1mf304Row(StackLayout container)
        {
            AddPreviewLabelRow(container, BillForm.Resource, "K1mf304", ViewFieldType.MONEY, TextColorType.TEXT);
        }
		/// <summary>
		/// Lays out a caption with a full-width colon appended, right-aligned in a slot 160 wide,
		/// then the value label. A field the resource hides adds nothing.
		/// </summary>
		public void AddPreviewLabelRow(StackLayout container, IAppResourceModel resource, string field,
			ViewFieldType fieldType = ViewFieldType.TEXT, TextColorType fieldColor = TextColorType.TEXT)
		{
			StackLayout rowWrapper = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(15, 0, 15, 6),
			};

			if (!resource.IsVisible(field))
			{
				return;
			}

			Label nameLabel = ViewHelper.GetFormNameLabel2(resource, field);
			nameLabel.Text += "：";
			Label valueLabel = ViewHelper.GetFormValueLabel1(field, fieldType, fieldColor);

			nameLabel.FontSize = ViewHelper.GetFontSize(16);
			valueLabel.FontSize = ViewHelper.GetFontSize(14);


			nameLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
			nameLabel.WidthRequest = 160;
			nameLabel.HorizontalTextAlignment = TextAlignment.End;
			valueLabel.HorizontalOptions = LayoutOptions.End;

			rowWrapper.Children.Add(nameLabel);
			rowWrapper.Children.Add(valueLabel);
			container.Children.Add(rowWrapper);
		}
		/// <summary>
		/// Returns true, and GetDataTemplate below supplies the cell for each item, the same cell
		/// the confirm page uses.
		/// </summary>
		protected override bool IsDisplayByListView()
		{
			return true;
		}
		protected override DataTemplate GetDataTemplate()
		{
			return new DataTemplate(() =>
			{
				return new Wbp3023PreviewListViewCell(this, BillForm, BillForm.Resource);
			});
		}

		/// <summary>
		/// The summary row is added first, then the K1mf304 row after it.
		/// </summary>
		protected override StackLayout GetDetailSummerizeView(StackLayout container)
		{
			container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3023.已進貨));
            AddK1mf304Row(container);
            return container;
		}
	}
}
