/*
 * Builds one row of the bill index list: stacked field labels, a summary line with an optional
 * total, and a command row of four buttons. Each button's visibility, emphasis and click action
 * are lambdas that receive the bound list item and cast it to Wbp3001AppOnePageOutputModel, so
 * they are re-evaluated per row rather than fixed at construction. Every click is routed back
 * through the owning page's BillForm, which does the copying, previewing or editing.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using System.Collections.Generic;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001
{
    public class Wbp3001IndexListViewCell : ViewCell
    {
        public Wbp3001IndexListViewCell(Wbp3001IndexPage page, Wbp3001AppGetResourceOutputModel resource) : base()
        {
            var view = new StackLayout();
            view.StyleIndexViewCell1();
            view.AddLabelStateRow(resource, nameof(Wbp3001AppOnePageOutputModel.K1mf003), ViewFieldType.YMD, TextColorType.MAIN);
            view.AddIndexLabelRow(resource, nameof(Wbp3001AppOnePageOutputModel.K1mf004), ViewFieldType.YMD);
            view.AddIndexLabelRow(resource, nameof(Wbp3001AppOnePageOutputModel.K1mf301), ViewFieldType.MONEY);
            view.AddIndexLabelRow(resource, nameof(Wbp3001AppOnePageOutputModel.K1mf100), ViewFieldType.TEXT, false);
            view.Children.Add(ViewHelper.GetRowEndFrameLine());

            var formRow = new StackLayout();
            formRow.StyleIndexFormRow1();
            formRow.Children.Add(ViewHelper.CreateSummerizeK1mf303(resource, LanvivexTranslate.Wbp3001.已購, TextColorType.UNACTIVE));
            // The total label and its money value are added only when the resource marks field
            // "K1MF302" as visible; otherwise the summary line shows just the purchased summary.
            if (resource.IsVisible("K1MF302"))
            {
                formRow.Children.Add(ViewHelper.GetLabel(LanvivexTranslate.Common.合計 + "：", LayoutOptions.End, TextColorType.UNACTIVE));
                formRow.Children.Add(ViewHelper.GetMoneyLabel(nameof(Wbp3001AppOnePageOutputModel.PaymentAmount), LayoutOptions.End, 1, TextColorType.ERROR));
            }
            view.Children.Add(formRow);

            // The command row is appended last so the buttons sit below the summary line.
            AddCommnadRow(view, page);

            View = view;
        }

        private void AddCommnadRow(StackLayout wrapper, Wbp3001IndexPage page)
        {
            var options = new List<IndexCommandRowButtonOption>();

            // Reorder button: hidden for BillState 0 and 10. It is the main color for states 20
            // and 60, and for 30 or 40 only when no pay button is shown. For example, state 30
            // with IsDisplayPayBillButton true gives a non-main button.
            options.Add(new IndexCommandRowButtonOption
            {
                Text = LanvivexTranslate.Common.再來一單,
                IsVisible = o =>
                {
                    var row = o as Wbp3001AppOnePageOutputModel;
                    return row.BillState != 0 && row.BillState != 10;
                },
                IsMainColor = o =>
                {
                    var row = o as Wbp3001AppOnePageOutputModel;
                    switch (row.BillState)
                    {
                        case 20:
                        case 60:
                            return true;
                        case 30:
                        case 40:
                            return !row.IsDisplayPayBillButton;
                    }

                    return false;
                },
                OnClick = async o =>
                {
                    var row = o as Wbp3001AppOnePageOutputModel;
                    // Copying is keyed by the row's K1mf100 value and is not awaited.
                    page.BillForm.OnCopy(row.K1mf100);
                }
            });

            // Delete does not delete directly. It opens the preview with the translated delete
            // text as the command, so the action happens from the preview.
            options.Add(new IndexCommandRowButtonOption
            {
                Text = LanvivexTranslate.Common.刪除,
                IsVisible = o =>
                {
                    var row = o as Wbp3001AppOnePageOutputModel;
                    return row.IsDisplayDeleteButton;
                },
                IsMainColor = o =>
                {
                    return false;
                },
                OnClick = async o =>
                {
                    var row = o as Wbp3001AppOnePageOutputModel;
                    await page.BillForm.ToPreview(row.K1mf100, LanvivexTranslate.Common.刪除);
                }
            });

            options.Add(new IndexCommandRowButtonOption
            {
                Text = LanvivexTranslate.Common.編輯,
                IsVisible = o =>
                {
                    var row = o as Wbp3001AppOnePageOutputModel;
                    return row.IsDisplayEditButton;
                },
                IsMainColor = o =>
                {
                    // Edit takes the main color only in states 0 and 10; every other state returns
                    // false.
                    var row = o as Wbp3001AppOnePageOutputModel;
                    switch (row.BillState)
                    {
                        case 0:
                            // In state 0 this is the exact condition under which the submit button
                            // is visible, and submit is main-colored in state 0. So edit yields
                            // the emphasis to submit when submit shows, and keeps it otherwise.
                            return row.IsDisplayCommitButton && page.BillForm.Resource.CanConfirm.IsTrue() ? false : true;
                        case 10:
                            // In state 10 edit is emphasized unless a pay button is displayed.
                            return !row.IsDisplayPayBillButton;

                    }

                    return false;
                },
                OnClick = async o =>
                {
                    // The same bound object is passed twice, once cast to the row model and once
                    // to IBillStatus.
                    await page.BillForm.OnOnePageListViewEditClicked(o as Wbp3001AppOnePageOutputModel, o as IBillStatus);
                }
            });

            options.Add(new IndexCommandRowButtonOption
            {
                Text = LanvivexTranslate.Common.提交,
                IsVisible = o =>
                {
                    var row = o as Wbp3001AppOnePageOutputModel;
                    // Submit needs both the row's permission flag and the resource-level
                    // CanConfirm being true.
                    return row.IsDisplayCommitButton && page.BillForm.Resource.CanConfirm.IsTrue();
                },
                IsMainColor = o =>
                {
                    var row = o as Wbp3001AppOnePageOutputModel;
                    switch (row.BillState)
                    {
                        case 0:
                            return true;
                    }

                    return false;
                },
                OnClick = async o =>
                {
                    var row = o as Wbp3001AppOnePageOutputModel;
                    await page.BillForm.ToPreview(row.K1mf100, LanvivexTranslate.Common.提交);
                }
            });

            // The helper receives all four options and applies their per-row rules.
            wrapper.AddCommandRow(options);
        }
    }
}
