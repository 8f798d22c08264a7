/*
 * Index page for the Wbp3003 form. It supplies only the list row template; everything else about
 * the page comes from BillIndexPage.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.BillListView;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003;


namespace App.GarbeVel.Lanvivex.Form.Wbp3003
{
	public class Wbp3003IndexPage : BillIndexPage<Wbp3003, Wbp3003AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt, 
        BillInputModel, BillOutputModel, BillOnePageModel>
	{
	    public Wbp3003IndexPage(Wbp3003 billForm)
	        :base(billForm)
		{
		}
	    
        protected override DataTemplate GetDataTemplate()
        {
            // Each row gets a new Wbp3003IndexListViewCell built with this page, which the cell
            // uses to reach BillForm for its commands.
            return new DataTemplate(() =>
                                    {
                                        return new Wbp3003IndexListViewCell(this, this.BillForm.Resource);
                                    });
        }
	}
}
