/*
 * Adds label pairs to a form row laid out as a StackLayout. The field-label helpers first ask the
 * resource whether the field is visible. They add a name label and a value label only when it is,
 * and return whether they added anything. Other helpers add a state label bound to BillStateName
 * and a row of command buttons.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using System.Collections.Generic;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    public static class FormLabelRowExtension
    {
        public static bool AddFieldLabel(this StackLayout wrapper, IAppResourceModel resource, string field, ViewFieldType fieldType = ViewFieldType.STRING, TextColorType fieldColor = TextColorType.TEXT)
        {
            // Passing field as both arguments makes the visibility check below look at that one
            // field only.
            return AddFieldLabel(wrapper, resource, field, field, fieldType, fieldColor);
        }

        public static bool AddFieldLabel(this StackLayout wrapper, IAppResourceModel resource, string field, string visibleField, ViewFieldType fieldType = ViewFieldType.STRING, TextColorType fieldColor = TextColorType.TEXT)
        {
            // When visibleField is different, the pair is added if either name is visible. For
            // example, if field is hidden and visibleField is shown, the pair is still added. Both
            // labels use field, so visibleField only decides whether the pair appears.
            if (field == visibleField)
            {
                if (!resource.IsVisible(field))
                {
                    return false;
                }
            }
            else
            {
                if (!resource.IsVisible(field) && !resource.IsVisible(visibleField))
                {
                    return false;
                }
            }

            wrapper.Children.Add(ViewHelper.GetFormNameLabel1(resource, field));
            wrapper.Children.Add(ViewHelper.GetFormValueLabel1(field, fieldType, fieldColor));
            return true;
        }

        /// <summary>
        /// This variant checks only field and uses the second name-label style. It uses the same
        /// value label as AddFieldLabel.
        /// </summary>
        public static bool AddFieldLabel2(this StackLayout wrapper, IAppResourceModel resource, string field, ViewFieldType fieldType = ViewFieldType.STRING, TextColorType fieldColor = TextColorType.TEXT)
        {
            if (!resource.IsVisible(field))
            {
                return false;
            }

            wrapper.Children.Add(ViewHelper.GetFormNameLabel2(resource, field));
            wrapper.Children.Add(ViewHelper.GetFormValueLabel1(field, fieldType, fieldColor));
            return true;
        }

        public static void AddBillStateLabel(this StackLayout wrapper)
        {
            var stateLabel = new Label();
            stateLabel.FontSize = ViewHelper.GetFontSize(15);
            stateLabel.TextColor = ViewHelper.GetMainColor();
            stateLabel.SetBinding(Label.TextProperty, new Binding() { Path = "BillStateName" });
            // EndAndExpand pushes the state text to the far end of the row in a horizontal layout.
            stateLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
            wrapper.Children.Add(stateLabel);
        }

        public static void AddCommandRow(this StackLayout wrapper, List<IndexCommandRowButtonOption> commands)
        {
            wrapper.Children.Add(new IndexCommandRow(commands));
        }
    }
}
