/*
 * Builds the index list cell for Wbp3011 bills. The cell stacks a state row for K1mf003, a K1mf100
 * row, a divider, a summary row and a command row of four buttons. Each button's visibility,
 * highlight and click callbacks cast the bound item to Wbp3011AppOnePageOutputModel, so the cell
 * expects that type as its binding context. The delete, submit and 核定 buttons all call
 * BillForm.ToPreview with K1mf100 and their own text as the command; edit calls
 * OnOnePageListViewEditClicked instead.
 */
using App.GarbeVel.Lanvivex;
using App.GarbeVel.Lanvivex.Function.Views;
using System;
using System.Collections.Generic;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3011;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3011
{
    public class Wbp3011IndexListViewCell : ViewCell
    {
        public Wbp3011IndexListViewCell(Wbp3011IndexPage page, Wbp3011AppGetResourceOutputModel resource)
        {
            var wrapper = new StackLayout();
            wrapper.StyleIndexViewCell1();

            wrapper.AddLabelStateRow(resource, "K1mf003", ViewFieldType.YMD, TextColorType.MAIN);
            wrapper.AddIndexLabelRow(resource, "K1mf100", ViewFieldType.TEXT, false);
            wrapper.Children.Add(ViewHelper.GetRowEndFrameLine());
            wrapper.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3011.已退, TextColorType.UNACTIVE));

            AddCommnadRow(wrapper, page);

            View = wrapper;
        }

        private void AddCommnadRow(StackLayout wrapper, Wbp3011IndexPage page)
        {
            var buttons = new List<IndexCommandRowButtonOption>()
            {
                new IndexCommandRowButtonOption()
                {
                    Text=LanvivexTranslate.Common.刪除,
                    IsVisible = o => (o as Wbp3011AppOnePageOutputModel).IsDisplayDeleteButton,
                    IsMainColor = o => false,
                    OnClick = async o =>
                        {
                            var item = o as Wbp3011AppOnePageOutputModel;
                            // The button text doubles as the command name, so the preview page can
                            // compare against the same translate member, as
                            // Wbp3011PreviewPage.GetPageCommandBar does for 核定.
                            await page.BillForm.ToPreview(item.K1mf100, LanvivexTranslate.Common.刪除);
                        }
                },
                new IndexCommandRowButtonOption()
                {
                    Text=LanvivexTranslate.Common.編輯,
                    IsVisible = o => {
                        var item = o as Wbp3011AppOnePageOutputModel;
                        // Edit needs the flag and also bill state 0 or 10. For example, an item in
                        // state 40 with the flag set stays hidden.
                        if (item.IsDisplayEditButton
                        &&
                        (
                            item.BillState == 0 || item.BillState == 10
                        ))
                        {
                            return true;
                        }
                        return false;
                    },
                    IsMainColor = o => {
                        var item = o as Wbp3011AppOnePageOutputModel;
                        if (item.BillState == 0)
                        {
                            // This is the negation of the submit button's visibility test. In
                            // state 0, edit is highlighted exactly when submit is not shown, so
                            // only one of the two is highlighted.
                            return !item.IsDisplayCommitButton || !page.BillForm.Resource.CanConfirm.IsTrue();
                        }
                        return false;
                    },
                    OnClick = async o =>
                        {
                            // The same item is passed cast to two interfaces, and each cast yields
                            // null if the item does not implement that interface.
                            await page.BillForm.OnOnePageListViewEditClicked(o as IBillWbik1mf, o as IBillStatus);
                        }
                },
                new IndexCommandRowButtonOption()
                {
                    Text=LanvivexTranslate.Common.提交,
                    IsVisible = o => {
                        var item = o as Wbp3011AppOnePageOutputModel;
                        if (item.IsDisplayCommitButton
                        &&
                        (
                            item.BillState == 0
                        ))
                        {
                            // With the flag set and state 0, the button still shows only if the
                            // form resource's CanConfirm is true.
                            return page.BillForm.Resource.CanConfirm.IsTrue();
                        }
                        return false;
                    },
                    IsMainColor = o => {
                        var item = o as Wbp3011AppOnePageOutputModel;
                        // Submit is highlighted for every state 0 item, even while it is hidden.
                        if (item.BillState == 0)
                        {
                            return true;
                        }
                        return false;
                    },
                    OnClick = async o =>
                        {
                            var item = o as Wbp3011AppOnePageOutputModel;
                            await page.BillForm.ToPreview(item.K1mf100, LanvivexTranslate.Common.提交);
                        }
                },
                new IndexCommandRowButtonOption()
                {
                    Text=LanvivexTranslate.Wbp3011.核定,
                    IsVisible = o => {
                        var item = o as Wbp3011AppOnePageOutputModel;
                        // The 核定 button checks no flag. It shows for bill state 40 alone and is
                        // always highlighted when shown.
                        return item.BillState == 40;
                    },
                    IsMainColor = o =>{
                        var item = o as Wbp3011AppOnePageOutputModel;
                        if (item.BillState == 40)
                        {
                            return true;
                        }
                        return false;
                    },
                    OnClick = async o =>
                        {
                            var item = o as Wbp3011AppOnePageOutputModel;
                            await page.BillForm.ToPreview(item.K1mf100, LanvivexTranslate.Wbp3011.核定);
                        }
                }
            };
            wrapper.AddCommandRow(buttons);
        }
    }
}
