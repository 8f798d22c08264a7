/*
 * Lays out one bill on the Wbp3002 index list. It shows a state row with K1mf003 formatted as YMD,
 * a K1mf100 text row, an end line, a summary row with the 已報廢 text and a command row. The whole
 * cell is built once in the constructor and assigned to View.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.Views;
using System.Collections.Generic;

namespace App.GarbeVel.Lanvivex.Form.Wbp3002
{
    public class Wbp3002IndexListViewCell : ViewCell
    {
        public Wbp3002IndexListViewCell(Wbp3002IndexPage page, Wbp3002AppGetResourceOutputModel resource)
        {
            var wrapper = new StackLayout();
            wrapper.StyleIndexViewCell1();

            ViewHelper.AddLabelStateRow(wrapper, resource, nameof(Winton.Lanvivex.Service.Model.Wbik1mf.K1mf003), ViewFieldType.YMD, TextColorType.MAIN);

            ViewHelper.AddIndexLabelRow(wrapper, resource, nameof(Winton.Lanvivex.Service.Model.Wbik1mf.K1mf100), ViewFieldType.TEXT, false, TextColorType.TEXT);
            wrapper.Children.Add(ViewHelper.GetRowEndFrameLine());

            wrapper.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3002.已報廢, TextColorType.UNACTIVE));
            AddCommnadRow(wrapper, page);
            View = wrapper;
        }

        void AddCommnadRow(StackLayout wrapper, Wbp3002IndexPage page)
        {
            // The commands come from GetDefaultCommands for the page's bill form and its resource,
            // with the flag set to true.
            List<IndexCommandRowButtonOption> options = IndexCommandRowButtonOption.GetDefaultCommands<Winton.Lanvivex.Service.Pcl.BillOnePageModel>(page.BillForm, page.BillForm.Resource, true);
            FormLabelRowExtension.AddCommandRow(wrapper, options);
        }
    }
}
