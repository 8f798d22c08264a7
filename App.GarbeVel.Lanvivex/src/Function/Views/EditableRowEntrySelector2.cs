/*
 * Builds a form row that shows a bound field as a label, with an optional title and an arrow, and
 * opens a picker when the row is tapped if the resource allows editing the field. The picker's
 * items come from whichever selector family has its callback set, turned into text-value pairs.
 * The chosen pair is turned back into that family's type and passed to its callback, and a null
 * result goes to OnCancel. Field decides editability, while the label binds NameField when one is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Winton.Apos.Service.Pcl;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    /// <summary>
    /// Label-only variant: the whole row is the tap target, and no entry is shown even when
    /// editable.
    /// </summary>
    public class EditableRowEntrySelector2 : EditableRowBase
    {
        public EditableRowEntrySelector2(
            IPageHelper page,
            IAppResourceModel resource,
            EditableRowEntrySelector1Options option,
            ViewFieldType fieldType = ViewFieldType.STRING)
        {
            // Editability is decided once, at construction, so a row built read-only never gets a
            // tap handler.
            var canEdit = resource.IsEditable(option.Field);
            Label label = null;

            var title = option.Title.HasValue() ? option.Title : resource.GetName(option.Field);
            // A NameField lets the label show a display value while Field still governs the edit
            // right.
            var nameField = option.NameField.HasValue() ? option.NameField : option.Field;

            // label is always created, so the null check below always passes.
            label = ViewHelper.GetLabelBind(nameField, fieldType);
            label.HorizontalOptions = LayoutOptions.FillAndExpand;

            // A supplied Title shows the title label even when IsDisplayTitle is false.
            if (option.IsDisplayTitle || option.Title.HasValue())
            {
                var titleLabel = ViewHelper.GetFormNameLabel1(title);
                Children.Add(titleLabel);
            }

            if (label != null)
            {
                Children.Add(label);
            }

            // The arrow has no handler of its own and responds only through the row's tap.
            var pushArrow = ViewHelper.GetPushArrowImageButton();
            Children.Add(pushArrow);

            if (canEdit)
            {
                // The tap is on the row itself, so tapping the title or arrow also opens the
                // picker.
                this.OnTapped(async () =>
                {
                    var options = new List<TextValueModel>();

                    if (option.OnSelect1 != null)
                    {
                        // This list is used as given, so a null SelectorOptions1 ends in the
                        // no-items alert below.
                        options = option.SelectorOptions1;
                    }
                    else if (option.OnSelect2 != null)
                    {
                        // Integer values are shown as strings and parsed back when the user
                        // selects one.
                        options = option.SelectorOptions2.IsNoItem()
                            ? new List<TextValueModel>()
                            : option.SelectorOptions2.Select(c => new TextValueModel(c.Text, c.Value.ToString())).ToList();
                    }
                    else if (option.OnSelect3 != null)
                    {
                        // Each string is both text and value, so OnSelect3 gets back the string
                        // that was picked.
                        options = option.SelectorOptions3.IsNoItem()
                            ? new List<TextValueModel>()
                            : option.SelectorOptions3.Select(c => new TextValueModel(c, c)).ToList();
                    }

                    // An empty option list shows an alert instead of an empty picker.
                    if (options.IsNoItem())
                    {
                        await page.Alert("沒有項目");
                        return true;
                    }

                    // A null result counts as a cancel.
                    var selecteds = await page.ShowSelector(option.SelectorTitle, options);

                    if (selecteds != null)
                    {
                        if (option.OnSelect1 != null)
                        {
                            option.OnSelect1(selecteds);
                        }
                        else if (option.OnSelect2 != null)
                        {
                            // For example, an item with Value 5 was listed with value "5" and
                            // comes back here as 5.
                            option.OnSelect2(new TextIntValueModel
                            {
                                Text = selecteds.Text,
                                Value = int.Parse(selecteds.Value)
                            });
                        }
                        else if (option.OnSelect3 != null)
                        {
                            option.OnSelect3(selecteds.Value);
                        }
                    }
                    else if (option.OnCancel != null)
                    {
                        option.OnCancel();
                    }

                    return true;
                });
            }
        }
    }
}
