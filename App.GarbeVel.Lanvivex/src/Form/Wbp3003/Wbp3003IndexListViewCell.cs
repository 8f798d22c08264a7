/*
 * Index list row for a Wbp3003 bill. It shows a state row with the K1mf003 date, rows for
 * K1mf102/K1mf101 and K1mf100, a closing line, a summary row captioned with the 已盤點 translation in
 * the UNACTIVE color, and the default command buttons. Everything is built once in the constructor
 * and bound by field name, so the cell shows whichever bill record it is bound to.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using Xamarin.Forms;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003;

namespace App.GarbeVel.Lanvivex.Form.Wbp3003
{
    public class Wbp3003IndexListViewCell : ViewCell
    {
        public Wbp3003IndexListViewCell(Wbp3003IndexPage page, Wbp3003AppGetResourceOutputModel resource)
        {
            var innerLayout = new StackLayout();
            innerLayout.StyleIndexViewCell1();
            innerLayout.AddLabelStateRow(resource, FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1mf>(p => p.K1mf003), ViewFieldType.YMD, TextColorType.MAIN);

            innerLayout.AddIndexLabelRow(resource, FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1mf>(p => p.K1mf102), FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1mf>(p => p.K1mf101), ViewFieldType.STRING);

            innerLayout.AddIndexLabelRow(resource, FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1mf>(p => p.K1mf100), ViewFieldType.TEXT , false);

            innerLayout.Children.Add(ViewHelper.GetRowEndFrameLine());

            innerLayout.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3003.已盤點, fieldColor: TextColorType.UNACTIVE));

            AddCommnadRow(innerLayout, page);

            this.View = innerLayout;
        }

        /// <summary>
        /// The command set comes from IndexCommandRowButtonOption's defaults for the page's
        /// BillForm and resource, with the flag set to true.
        /// </summary>
        private void AddCommnadRow(StackLayout wrapper, Wbp3003IndexPage page)
        {
            var commands = IndexCommandRowButtonOption.GetDefaultCommands<BillOnePageModel>(page.BillForm, page.BillForm.Resource, true);
          
            wrapper.AddCommandRow(commands);
        }
        
    }
}
