/*
 * Builds one row of the Wbp3022 index list. The row shows the bill's date and text fields, a
 * separator and a summary line. Under them is a command row whose buttons depend on the row's
 * BillState and flags. Each button's IsVisible and IsMainColor callbacks get the bound row object.
 * OnClick hands the bill key K1mf100, or K1mf800 for closing, to the form's navigation or action
 * methods.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using System.Collections.Generic;
using Winton.Lanvivex.Service.Pcl;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    public class Wbp3022IndexListViewCell : ViewCell
    {
        public Wbp3022IndexListViewCell(Wbp3022IndexPage page, Wbp3022AppGetResourceOutputModel resource)
        {
            var container = new StackLayout();
            container.StyleIndexViewCell1();            

            // K1mf003 goes in the state-label row and is formatted as a date, with the main text
            // colour.
            ViewHelper.AddLabelStateRow(container, resource, "K1mf003", ViewFieldType.YMD, TextColorType.MAIN);
            ViewHelper.AddIndexLabelRow(container, resource, "K1mf004", ViewFieldType.YMD, true, TextColorType.TEXT);
            ViewHelper.AddIndexLabelRow(container, resource, "K1mf101", ViewFieldType.TEXT, true, TextColorType.TEXT);
            ViewHelper.AddIndexLabelRow(container, resource, "K1mf100", ViewFieldType.TEXT, true, TextColorType.TEXT);
            ViewHelper.AddIndexLabelRow(container, resource, "K1mf010", ViewFieldType.TEXT, false, TextColorType.TEXT);
            container.Children.Add(ViewHelper.GetRowEndFrameLine());
            container.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3022.已採購, TextColorType.UNACTIVE));
            // The command row is added last, below the summary line, before the container becomes
            // the cell's View.
            AddCommnadRow(container, page);
            View = container;
        }

        private void AddCommnadRow(StackLayout wrapper, Wbp3022IndexPage page)
        {
            var commands = new List<IndexCommandRowButtonOption>()
            {
                new IndexCommandRowButtonOption() //發郵件
                {
                    Text = LanvivexTranslate.Common.發郵件
                    ,
                    IsVisible = o =>
                    {
                        // Expects the row object to be a Wbp3022AppOnePageOutputModel; the mail
                        // button shows only for BillState 10, 30 or 40.
                        var res = o as Wbp3022AppOnePageOutputModel;
                        return res.BillState == 10 || res.BillState == 30 || res.BillState == 40;
                    }
                    ,
                    IsMainColor = o => { return false; }
                    ,
                    OnClick = (o) =>
                    {
                        var res = o as IBillWbik1mf;
                        page.BillForm.ToMailPage(res.K1mf100);                        
                    }
                }
                ,
                new IndexCommandRowButtonOption() //刪除
                {
                    Text = LanvivexTranslate.Common.刪除
                    ,
                    IsVisible = (o) => { return ((IBillDisplayCommand)o).IsDisplayDeleteButton; }
                    ,
                    IsMainColor = o => { return false; }
                    ,
                    OnClick = async (o) =>
                    {
                        var res = o as IBillWbik1mf;
                        // Delete does not run here: it opens the preview for K1mf100, with the
                        // delete text as the command title.
                        await page.BillForm.ToPreview(res.K1mf100, LanvivexTranslate.Common.刪除);
                    }
                }
                ,
                new IndexCommandRowButtonOption() //編輯
                {
                    Text = LanvivexTranslate.Common.編輯
                    ,
                    IsVisible = (o) =>
                    {
                        // Editing is offered only for BillState 0 or 10.
                        var res = o as BillOnePageModel;
                        return res.BillState == 0 || res.BillState == 10;
                    }
                    ,
                    IsMainColor = o => { return false; }
                    ,
                    OnClick = async (o) =>
                    {
                        // Passes the same row object both as the bill master and as its status.
                        await page.BillForm.OnOnePageListViewEditClicked(o as IBillWbik1mf, o as IBillStatus);
                    }
                }
                ,
                new IndexCommandRowButtonOption() //提交
                {
                    Text = LanvivexTranslate.Common.提交
                    ,
                    IsVisible = (o) => { return ((IBillDisplayCommand)o).IsDisplayCommitButton && page.BillForm.Resource.CanConfirm.IsTrue(); }
                    ,
                    IsMainColor = o => { return (o is IBillStatus) && (o as IBillStatus).BillState == 0; }
                    ,
                    OnClick = async (o) =>
                    {
                        var res = o as IBillWbik1mf;
                        // Like delete, commit opens the preview for K1mf100, with the commit text
                        // as the command title.
                        await page.BillForm.ToPreview(res.K1mf100, LanvivexTranslate.Common.提交);
                    }
                }
                ,
                new IndexCommandRowButtonOption() //轉出
                {
                    Text = LanvivexTranslate.Wbp3022.轉出
                    ,
                    IsVisible = (o) =>
                    {
                        var res = o as Wbp3022AppOnePageOutputModel;
                        // Shown for BillState 10 or 30. It also shows for 40 or 50, but only when
                        // K1mf006 is true and K1mf201 is 0. For example, state 40 with K1mf006
                        // true shows the button when K1mf201 is 0 and hides it when K1mf201 is 2.
                        return res.BillState ==10 || res.BillState ==30 || ((res.BillState == 40 || res.BillState == 50) && res.K1mf006.IsTrue() && res.K1mf201==0);
                    }
                    ,
                    IsMainColor = o =>
                    {
                        // Highlighted only for BillState 10 or 30, so a state-40 or state-50 row
                        // that shows the button still draws it plainly.
                        return (o is IBillStatus) && ((o as IBillStatus).BillState == 10 || (o as IBillStatus).BillState == 30);
                    }
                    ,
                    OnClick = async (o) =>
                    {
                        var res = o as IBillWbik1mf;
                        await page.BillForm.Divert(res.K1mf100);
                    }
                }
                ,
                new IndexCommandRowButtonOption() //結案
                {
                    Text = LanvivexTranslate.Wbp3022.結案
                    ,
                    IsVisible = (o) =>
                    {
                        var res = o as Wbp3022AppOnePageOutputModel;
                        // Closing is offered for BillState 30, 40 or 50.
                        return res.BillState == 30 || res.BillState == 40 || res.BillState == 50;
                    }
                    ,
                    IsMainColor = o => { return false; }
                    ,
                    OnClick = async (o) =>
                    {
                        var res = o as IBillWbik1mf;
                        // Closes the bill by K1mf800, not K1mf100, then reloads the list with
                        // OnePage(true, null) so the row shows its new state.
                        await page.BillForm.CloseDown(res.K1mf800);
                        await page.BillForm.OnePage(true, null);
                    }
                }
            };
            // Button order in this list is the order passed to AddCommandRow.
            wrapper.AddCommandRow(commands);
        }
    }
}
