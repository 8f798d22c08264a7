/*
 * Index-list cell for Wbp3024 bills. The constructor builds the whole layout once: the K1mf003 row
 * with date and state, label rows for K1mf101, K1mf100 and K1mf010, an end frame line, an 已退貨
 * summary row and a command row. The command row holds the default bill commands. View is assigned
 * only after every row has been added to the wrapper.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using System.Collections.Generic;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xamarin.Forms;
using Wbp3024AppGetResourceOutputModel = Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024.Wbp3024AppGetResourceOutputModel;

namespace App.GarbeVel.Lanvivex.Form.Wbp3024
{
    /// <summary>
    /// 單據查詢畫面中的 CELL 範本
    /// </summary>
    // 對象: Wbp3024IndexListViewCell
    public class Wbp3024IndexListViewCell : ViewCell
    {
        public Wbp3024IndexListViewCell(Wbp3024IndexPage page, Wbp3024AppGetResourceOutputModel resource)
        {
            StackLayout wrapper = new StackLayout();
            wrapper.StyleIndexViewCell1();
            // 核准日期/狀態 (K1mf003)
            ViewHelper.AddLabelStateRow(wrapper, resource, "K1mf003", ViewFieldType.YMD, TextColorType.MAIN);
            // 廠商 (K1mf101)
            ViewHelper.AddIndexLabelRow(wrapper, resource, "K1mf101");
            // 倉庫 (K1mf100)
            ViewHelper.AddIndexLabelRow(wrapper, resource, "K1mf100");
            // 備注 (K1mf010)
            ViewHelper.AddIndexLabelRow(wrapper, resource, "K1mf010");
            // frame line
            wrapper.Children.Add(ViewHelper.GetRowEndFrameLine());
            // summary
            wrapper.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3024.已退貨, TextColorType.UNACTIVE));
            // commands
            this.AddCommnadRow(wrapper, page);
            View = wrapper;
        }

        // 常用功能
        private void AddCommnadRow(StackLayout wrapper, Wbp3024IndexPage page)
        {
            // The commands are built from page.BillForm and its Resource, not from the resource
            // argument given to the constructor.
            List<IndexCommandRowButtonOption> cmds = IndexCommandRowButtonOption.GetDefaultCommands<Winton.Lanvivex.Service.Pcl.BillOnePageModel>(page.BillForm, page.BillForm.Resource, true);
            wrapper.AddCommandRow(cmds);
        }
    }
}
