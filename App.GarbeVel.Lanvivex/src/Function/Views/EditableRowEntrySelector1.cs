/*
 * Builds one form row that shows a field as an editable entry or a read-only label, with an
 * optional title and an arrow that opens a selector. Editability comes from the resource model for
 * option.Field, while the shown value binds to NameField when it is set. When the row is editable,
 * tapping the arrow gathers the options of the first callback set, shows them in the page's
 * selector and passes the choice back to that same callback. If nothing is chosen, OnCancel runs
 * instead.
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
    public class EditableRowEntrySelector1 : EditableRowBase
    {
        public EditableRowEntrySelector1(
            IPageHelper page,
            IAppResourceModel resource,
            EditableRowEntrySelector1Options option,
            ViewFieldType fieldType = ViewFieldType.STRING)
        {
            var canEdit = resource.IsEditable(option.Field);
            Entry entry = null;
            Label label = null;

            // An explicit Title wins over the resource's name for Field. NameField falls back to
            // Field, so the shown value can bind to a different property than the one that decides
            // editability.
            var title = option.Title.HasValue() ? option.Title : resource.GetName(option.Field);
            var nameField = option.NameField.HasValue() ? option.NameField : option.Field;

            if (canEdit)
            {
                entry = ViewHelper.GetEntryBind(nameField, fieldType);

                if (option.IsDisplayPlaceholder || option.Placeholder.HasValue())
                {
                    // An explicit Placeholder wins. Otherwise, with IsDisplayPlaceholder set, the
                    // placeholder is the translated prompt prefix followed by the title.
                    entry.Placeholder = option.Placeholder.HasValue() ? option.Placeholder : string.Format(LanvivexTranslate.Common.請輸入 + "{0}", title);
                }

                entry.HorizontalOptions = LayoutOptions.FillAndExpand;
            }
            else
            {
                label = ViewHelper.GetLabelBind(nameField, fieldType);
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
            }

            // Setting Title alone is enough to show the title label, even when IsDisplayTitle is
            // false.
            if (option.IsDisplayTitle || option.Title.HasValue())
            {
                var titleLabel = ViewHelper.GetFormNameLabel1(title);

                if (canEdit)
                {
                    // This is only wired when the row is editable, since entry is null otherwise.
                    titleLabel.OnTapped((s, e) => entry.Focus());
                }

                Children.Add(titleLabel);
            }

            if (entry != null)
            {
                Children.Add(entry);
                StackLayoutExtension.StyleEditableRowWithEntry(this);
            }

            if (label != null)
            {
                Children.Add(label);
            }

            var pushArrow = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(6, 0, 0, 0)
            };
            pushArrow.Children.Add(ViewHelper.GetPushArrowImageButton());

            if (canEdit)
            {
                pushArrow.OnTapped(async () =>
                {
                    var options = new List<TextValueModel>();

                    // The callbacks are checked in the order 1, 2, 3 here and again below, so the
                    // list and the callback always come from the same pair.
                    if (option.OnSelect1 != null)
                    {
                        options = option.SelectorOptions1;
                    }
                    else if (option.OnSelect2 != null)
                    {
                        // Int values become strings for the selector, e.g. Value 7 becomes "7",
                        // and are parsed back below.
                        options = option.SelectorOptions2.IsNoItem()
                            ? new List<TextValueModel>()
                            : option.SelectorOptions2.Select(c => new TextValueModel(c.Text, c.Value.ToString())).ToList();
                    }
                    else if (option.OnSelect3 != null)
                    {
                        options = option.SelectorOptions3.IsNoItem()
                            ? new List<TextValueModel>()
                            : option.SelectorOptions3.Select(c => new TextValueModel(c, c)).ToList();
                    }

                    // With no callback set, or an empty list, the user gets an alert and no
                    // selector opens.
                    if (options.IsNoItem())
                    {
                        await page.Alert("沒有項目");
                        return true;
                    }

                    var selecteds = await page.ShowSelector(option.SelectorTitle, options);

                    if (selecteds != null)
                    {
                        if (option.OnSelect1 != null)
                        {
                            option.OnSelect1(selecteds);
                        }
                        else if (option.OnSelect2 != null)
                        {
                            // int.Parse turns the string back into a number, e.g. "7" into 7. This
                            // round-trips because the list was built from ints.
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

            Children.Add(pushArrow);
        }
    }
}
