/*
 * An index list cell for Wbp3007 bills, built once in the constructor. It stacks a state row with
 * K1mf003 as a date, K1mf100 as text, a divider and a greyed 已生產 summary row. At the bottom it
 * adds the default command buttons taken from the page's BillForm for BillOnePageModel items.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3007
{
    public class Wbp3007IndexListViewCell : ViewCell
    {
        public Wbp3007IndexListViewCell(Wbp3007IndexPage page, AppGetResourceOutputModel resource)
        {
            var container = new StackLayout();
            container.StyleIndexViewCell1();

            ViewHelper.AddLabelStateRow(container, resource, "K1mf003", ViewFieldType.YMD, TextColorType.MAIN);
            ViewHelper.AddIndexLabelRow(container, resource, "K1mf100", ViewFieldType.TEXT, false, TextColorType.TEXT);


            //分隔線
            container.Children.Add(ViewHelper.GetRowEndFrameLine());

            container.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3007.已生產, TextColorType.UNACTIVE));


            AddCommnadRow(container, page);
            View = container;
        }

        private void AddCommnadRow(StackLayout wrapper, Wbp3007IndexPage page)
        {
            // The commands read page.BillForm.Resource, while the rows above use the resource
            // argument; Wbp3007IndexPage passes BillForm.Resource for both.
            var commands = IndexCommandRowButtonOption.GetDefaultCommands<BillOnePageModel>(page.BillForm, page.BillForm.Resource); 
            
            wrapper.AddCommandRow(commands);
        }


    }
}
