/*
 * Builds one row of the Wbp3018 index list entirely in its constructor. A styled StackLayout gets
 * the K1mf003 date with its state, the K1mf100 text, a divider, a summary labelled with the 已試吃
 * entry and then the command buttons. The finished layout becomes the cell's View.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3018
{
    public class Wbp3018IndexListViewCell : ViewCell
    {
        public Wbp3018IndexListViewCell(Wbp3018IndexPage page, Wbp3018AppGetResourceOutputModel resource)
        {
            var wrapper = new StackLayout();
            wrapper.StyleIndexViewCell1();

            ViewHelper.AddLabelStateRow(wrapper, resource, "K1mf003", ViewFieldType.YMD, TextColorType.MAIN);
            ViewHelper.AddIndexLabelRow(wrapper, resource, "K1mf100", ViewFieldType.TEXT, false, TextColorType.TEXT);

            wrapper.Children.Add(ViewHelper.GetRowEndFrameLine());

            wrapper.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3018.已試吃, TextColorType.UNACTIVE));

            this.AddCommnadRow(wrapper, page);

            base.View = wrapper;
        }
        private void AddCommnadRow(StackLayout wrapper, Wbp3018IndexPage page)
        {
            // The commands are the shared default set for BillOnePageModel, built from the page's
            // form and resource with true as the flag.
            var commands = Function.Views.IndexCommandRowButtonOption.GetDefaultCommands<Winton.Lanvivex.Service.Pcl.BillOnePageModel>(page.BillForm, page.BillForm.Resource, true);
            FormLabelRowExtension.AddCommandRow(wrapper, commands);
        }
    }
}
