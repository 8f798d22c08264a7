/*
 * Builds one card in the bill index list. The card has a date and state line, a date field, the
 * K1mf100 text, a separator, a summary line and a command row of four buttons. Each button decides
 * its visibility, highlight and click action from the bound row, cast to the one-page output
 * model, and from the form's resource. The tracking button's visibility is read once per cell from
 * the resource. Edit, submit and the 稽核 action use per-row flags and the bill state.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using System;
using System.Collections.Generic;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function;
using Winton.Apos.Service.Pcl.Function.Kuaidi100;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008IndexListViewCell : ViewCell
    {
        public Wbp3008IndexListViewCell(Wbp3008IndexPage page, Wbp3008AppGetResourceOutputModel resource)
        {
            var wrapper = new StackLayout();
            wrapper.StyleIndexViewCell1();

            AddLabelStateRow(wrapper, resource, "K1mf003");

            wrapper.AddIndexLabelRow(resource, "K1mf004", ViewFieldType.YMD, true, TextColorType.MAIN);
            wrapper.AddIndexLabelRow(resource, "K1mf100", ViewFieldType.TEXT, false, TextColorType.TEXT);        
            wrapper.Children.Add(ViewHelper.GetRowEndFrameLine());
            wrapper.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3008.已收, TextColorType.UNACTIVE));

            // The visibility is read once when the cell is built, and the tracking button's
            // predicate reuses that value for every row shown in this cell.
            var isIsVisibleK1mf107 = resource.IsVisible("K1mf107");

            AddCommnadRow(wrapper, page,isIsVisibleK1mf107);     

            View = wrapper;
        }

        private void AddCommnadRow(StackLayout wrapper, Wbp3008IndexPage page,bool? isIsVisibleK1mf107)
        {

            var options = new List<IndexCommandRowButtonOption>
            {

                new IndexCommandRowButtonOption()
                {
                    Text = LanvivexTranslate.Wbp3008.快遞資訊,
                    IsVisible = (o) =>
                    {
                        return (isIsVisibleK1mf107.IsTrue());
                    },
                    IsMainColor = (o) =>
                    {
                        return false;
                    },
                    OnClick = async (o) =>
                    {
                        var item = o as Wbp3008AppOnePageOutputModel;

                        var path = new Kuaidi100Utility().GetMobileTrackUrl(item.K1mf105, item.K1mf107);
                        // A missing K1mf107 or K1mf105 gives an alert instead of opening a
                        // browser. Only when both are present is the tracking URL opened.
                        if (item.K1mf107.IsNullOrTrimEmpty() || item.K1mf105.IsNullOrTrimEmpty())
                        {
                            await page.Alert($"{LanvivexTranslate.Wbp3008.尚未建立完整的快遞資訊}");
                        }
                        else
                        {
                            Device.OpenUri(new Uri(path));
                        }
                    }
                },
                new IndexCommandRowButtonOption()
                {
                    Text = LanvivexTranslate.Common.編輯,
                    IsVisible = (o) =>
                    {
                        var item = o as Wbp3008AppOnePageOutputModel ;
                        // Edit is offered only while the bill is in state 開立中 or 已退回 and the row
                        // allows editing.
                        return (item.IsDisplayEditButton && (item.BillState == (int)Wbik1mfModel.BillStateEnum.開立中 || item.BillState == (int)Wbik1mfModel.BillStateEnum.已退回));
                    },
                    IsMainColor = (o) =>
                    {
                        var item = o as Wbp3008AppOnePageOutputModel ;
                        // Edit is highlighted only in state 開立中 when the submit button is not
                        // shown. With submit available, submit takes the highlight. In state 已退回,
                        // edit shows but is never highlighted.
                        return (item.BillState == (int)Wbik1mfModel.BillStateEnum.開立中 && !(item.IsDisplayCommitButton && page.BillForm.Resource.CanConfirm.IsTrue()));
                    },
                    OnClick = async (o) =>
                    {
                        await page.BillForm.OnOnePageListViewEditClicked(o as IBillWbik1mf, o as IBillStatus );
                    }
                },
                new IndexCommandRowButtonOption()
                {
                    Text = LanvivexTranslate.Common.提交,
                    IsVisible = (o) =>
                    {
                        var item = o as Wbp3008AppOnePageOutputModel ;
                        // Submit needs three things together: the row flag, state 開立中, and the
                        // resource's CanConfirm.
                        return (item.IsDisplayCommitButton && item.BillState == (int)Wbik1mfModel.BillStateEnum.開立中 && page.BillForm.Resource.CanConfirm.IsTrue());
                    },
                    IsMainColor = (o) =>
                    {
                        var item = o as Wbp3008AppOnePageOutputModel ;
                        return (item.BillState == (int)Wbik1mfModel.BillStateEnum.開立中);
                    },
                    OnClick = async (o) =>
                    {
                        var item = o as Wbp3008AppOnePageOutputModel;
                        // Submit and 稽核 both go through ToPreview with the bill key K1mf100; only
                        // the action label passed along differs.
                        await page.BillForm.ToPreview(item.K1mf100, LanvivexTranslate.Common.提交);
                    }
                },
                new IndexCommandRowButtonOption()
                {
                    Text = LanvivexTranslate.Wbp3008.稽核,
                    IsVisible = (o) =>
                    {
                        // For this button, visibility and highlight both follow
                        // IsDisplayCheckedButton, so whenever it is shown it is highlighted.
                        return ((o as Wbp3008AppOnePageOutputModel).IsDisplayCheckedButton);
                    },
                    IsMainColor = (o) =>
                    {
                        var item = o as Wbp3008AppOnePageOutputModel ;
                        return (item.IsDisplayCheckedButton);
                    },
                    OnClick = async (o) =>
                    {
                        var item = o as Wbp3008AppOnePageOutputModel ;
                        await page.BillForm.ToPreview(item.K1mf100, LanvivexTranslate.Wbp3008.稽核);
                    }
                }
            };

            wrapper.AddCommandRow(options);
        }

        public void AddLabelStateRow(StackLayout container, IAppResourceModel resource, String field)
        {
            var row = new StackLayout();
            row.StyleIndexFormRow1();
            row.AddFieldLabel(resource, field,  ViewFieldType.YMD, TextColorType.TEXT);

            row.AddBillStateLabel();

            // When neither label call added a child, the row and its separator line are left out,
            // so the card shows no blank line.
            if (row.Children.Count > 0)
            {
                container.Children.Add(row);
                container.Children.Add(ViewHelper.GetRowFrameLine());
            }

        }
    }
}
