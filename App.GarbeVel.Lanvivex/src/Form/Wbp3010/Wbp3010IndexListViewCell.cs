/*
 * List cell for the Wbp3010 index page. It builds its whole layout once in the constructor: a
 * state row with K1mf004 as a date, then K1mf011, K1mf100 and K1mf010, an end line, a summary row,
 * and the form's default command buttons.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Pcl;
using _ = Winton.Lanvivex.Service.Pcl._;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3010
{
    public class Wbp3010IndexListViewCell : ViewCell
    {
        public Wbp3010IndexListViewCell(
            Wbp3010IndexPage page,
            Wbp3010AppGetResourceOutputModel resource)
        {
            var wrapper = new StackLayout();
            wrapper.StyleIndexViewCell1();
            ViewHelper.AddLabelStateRow(wrapper, resource, _.Model.Wbik1mf.K1mf004, ViewFieldType.YMD, TextColorType.MAIN);
            ViewHelper.AddIndexLabelRow(wrapper, resource, _.Model.Wbik1mf.K1mf011, ViewFieldType.TEXT, true, TextColorType.TEXT);
            ViewHelper.AddIndexLabelRow(wrapper, resource, _.Model.Wbik1mf.K1mf100, ViewFieldType.TEXT, true, TextColorType.TEXT);
            // Passes false, unlike the rows above, for K1mf010.
            ViewHelper.AddIndexLabelRow(wrapper, resource, _.Model.Wbik1mf.K1mf010, ViewFieldType.TEXT, false, TextColorType.TEXT);

            wrapper.Children.Add(ViewHelper.GetRowEndFrameLine());
            wrapper.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3010.撥入, TextColorType.UNACTIVE));
            // The command row comes last, under the summary.
            AddCommnadRow(wrapper, page);
            View = wrapper;
        }

        void AddCommnadRow(StackLayout wrapper, Wbp3010IndexPage page)
        {
            // Takes the default commands from the page's bill form and resources.
            var rowBtns = IndexCommandRowButtonOption.GetDefaultCommands<Wbp3010AppOnePageOutputModel>(page.BillForm, page.BillForm.Resource);
            wrapper.AddCommandRow(rowBtns);
        }
    }
}
