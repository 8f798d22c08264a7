/*
 * List cell for the Wbp3023 index page, laid out once in its constructor. It shows a state row for
 * K1mf003 as a date, then index rows for K1mf101, K1mf100 and K1mf010, a separator, a summary row
 * and a row of default bill commands.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Apos.Model;
using Winton.Core.Base;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3023
{
	public class Wbp3023IndexListViewCell : ViewCell
	{
        public Wbp3023IndexListViewCell(Wbp3023IndexPage page, Wbp3023AppGetResourceOutputModel resource)
        {
            StackLayout rowWrapper = new StackLayout();
            rowWrapper.StyleIndexViewCell1();
            ViewHelper.AddLabelStateRow(rowWrapper, resource, "K1mf003", ViewFieldType.YMD);
            ViewHelper.AddIndexLabelRow(rowWrapper, resource, "K1mf101");
            ViewHelper.AddIndexLabelRow(rowWrapper, resource, "K1mf100");
            ViewHelper.AddIndexLabelRow(rowWrapper, resource, "K1mf010", ViewFieldType.TEXT, false);
            rowWrapper.Children.Add(ViewHelper.GetRowEndFrameLine());
            rowWrapper.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3023.已進貨));

            AddCommnadRow(rowWrapper, page);

            View = rowWrapper;
        }
        
		/// <summary>
		/// Takes the default command buttons for the page's form and resource, passing true as the
		/// third option, and appends them to the wrapper as one row.
		/// </summary>
		private void AddCommnadRow(StackLayout wrapper, Wbp3023IndexPage page)
		{
            var btns = IndexCommandRowButtonOption.GetDefaultCommands<BillOnePageModel>(page.BillForm, page.BillForm.Resource, true);
            wrapper.AddCommandRow(btns);
        }
    }
}
