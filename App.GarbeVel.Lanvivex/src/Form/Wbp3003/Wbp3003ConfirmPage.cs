/*
 * Confirmation page for Wbp3003. It shows rows as Wbp3003PreviewListViewCell in a list, under a
 * header titled with the 末盤詳情 translation and a back action. The master part shows the K1mf003 and
 * K1mf010 rows, and the detail summary adds one row captioned with the 已盤點 translation.
 */
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003;

namespace App.GarbeVel.Lanvivex.Form.Wbp3003
{

	public class Wbp3003ConfirmPage :  BillConfirmPage<Wbp3003,Wbp3003AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,BillInputModel, BillOutputModel, BillOnePageModel>
	{
		
		public Wbp3003ConfirmPage (Wbp3003 billForm)
			:base(billForm)
		{
		}

		protected override bool IsDisplayByListView()
		{
			return true;
		}

	    protected override DataTemplate GetDataTemplate()
	    {
	        return new DataTemplate(() =>
	                                {
	                                    return new Wbp3003PreviewListViewCell(this, this.BillForm, this.BillForm.Resource);
	                                });
	    }

		protected override View GetPageHeaderBar()
		{
			return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3003.末盤詳情, BillForm.PageBack);
		}

		protected override View GetMasterView(StackLayout container)
		{
		    // Rows are added to the given container in this order, and the same container is
		    // returned.
		    AddK1mf003Row(container);
		    AddK1mf010Row(container);
		    return container;
		}

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3003.已盤點));
            return container;
        }
	}
}
