/*
 * Builds one row of the Wbp3019 index list in its constructor. A styled StackLayout receives the
 * K1mf003 date with its state, the K1mf100 text, a divider, a summary labelled with the Wbp3019
 * 已贈送 entry and the command buttons. The layout then becomes the cell's View.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3019
{
    public class Wbp3019IndexListViewCell : ViewCell
    {
        public Wbp3019IndexListViewCell(Wbp3019IndexPage page, Wbp3019AppGetResourceOutputModel resource)
        {
            var wrapper = new StackLayout();
            wrapper.StyleIndexViewCell1();

            ViewHelper.AddLabelStateRow(wrapper, resource, "K1mf003", ViewFieldType.YMD, TextColorType.MAIN);
            ViewHelper.AddIndexLabelRow(wrapper, resource, "K1mf100", ViewFieldType.TEXT, false, TextColorType.TEXT);

            wrapper.Children.Add(ViewHelper.GetRowEndFrameLine());

            wrapper.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3019.已贈送, TextColorType.UNACTIVE));

            this.AddCommnadRow(wrapper, page);

            base.View = wrapper;
        }
        private void AddCommnadRow(StackLayout wrapper, Wbp3019IndexPage page)
        {
            // Buttons come from the shared default command set for BillOnePageModel, built from
            // the page's form and resource with true as the flag.
            var commands = Function.Views.IndexCommandRowButtonOption.GetDefaultCommands<Winton.Lanvivex.Service.Pcl.BillOnePageModel>(page.BillForm, page.BillForm.Resource, true);
            FormLabelRowExtension.AddCommandRow(wrapper, commands);
        }
    }
}
