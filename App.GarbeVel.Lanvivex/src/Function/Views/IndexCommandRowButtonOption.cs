/*
 * Describes one command button for IndexCommandRow: its text, a click action, and predicates for
 * visibility and main colour, all taking the bound item as object. GetDefaultCommands builds the
 * delete, edit and commit buttons for a bill list. Each predicate casts the item to the bill
 * interfaces, and each click goes to the bill form, with delete and commit going through a
 * preview.
 */
using App.GarbeVel.Lanvivex.ViewModels;
using System;
using System.Collections.Generic;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    public class IndexCommandRowButtonOption
    {
        public string Text { get; set; }

        public Action<object> OnClick { get; set; }

        public Func<object, bool> IsVisible { get; set; }

        public Func<object, bool> IsMainColor { get; set; }

        public static List<IndexCommandRowButtonOption> GetDefaultCommands<T>(
            IBillForm billForm,
            AppResourceModel resource,
            bool isNextCommit = true)
            where T : IBillDisplayCommand, IBillWbik1mf, IBillStatus
        {
            return new List<IndexCommandRowButtonOption>
                {
                    new IndexCommandRowButtonOption
                    {
                        Text = LanvivexTranslate.Common.刪除,
                        IsVisible = (o) =>
                        {
                            return (o as IBillDisplayCommand).IsDisplayDeleteButton;
                        },
                        IsMainColor = (o) =>
                        {
                            return false;
                        },
                        OnClick = async (o) =>
                        {
                            // Delete and commit both open the preview for the bill's K1mf100, and
                            // the translated label tells the preview which action is meant.
                            await billForm.ToPreview((o as IBillWbik1mf).K1mf100, LanvivexTranslate.Common.刪除);
                        }
                    },
                    new IndexCommandRowButtonOption
                    {
                        Text = LanvivexTranslate.Common.編輯,
                        IsVisible = (o) =>
                        {
                            return (o as IBillDisplayCommand).IsDisplayEditButton;
                        },
                        IsMainColor =(o) =>
                        {
                            // This casts to the interfaces, like the casts elsewhere.
                            var bill = o as IBillStatus;

                            // With BillState 0, edit is the main button only when commit is not
                            // offered, meaning the commit button is hidden or the resource cannot
                            // confirm.
                            if (bill.BillState == 0)
                            {
                                return (o as IBillDisplayCommand).IsDisplayCommitButton == false ||
                                           !resource.CanConfirm.IsTrue();
                            }

                            return false;
                        },
                        OnClick = async (o) =>
                        {
                            // Edit hands the item to the form as both its IBillWbik1mf and its
                            // IBillStatus view.
                            await billForm.OnOnePageListViewEditClicked(o as IBillWbik1mf, o as IBillStatus);
                        }
                    },
                    new IndexCommandRowButtonOption
                    {
                        Text = LanvivexTranslate.Common.提交,
                        IsVisible = (o) =>
                        {
                            // Commit needs both the bill's own flag and the resource's CanConfirm.
                            return (o as IBillDisplayCommand).IsDisplayCommitButton && resource.CanConfirm.IsTrue();
                        },
                        IsMainColor =(o) =>
                        {
                            var bill = o as IBillStatus;

                            // Commit is the main button for a BillState 0 bill when isNextCommit
                            // holds. For example, state 0 with commit visible and isNextCommit
                            // true makes commit main and edit common, while isNextCommit false
                            // leaves both common.
                            return isNextCommit && bill.BillState == 0;
                        },
                        OnClick = async (o) =>
                        {
                            await billForm.ToPreview((o as IBillWbik1mf).K1mf100, LanvivexTranslate.Common.提交);
                        }
                    },
                };
        }
    }
}
