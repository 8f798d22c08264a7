/*
 * A right-aligned row of command buttons, one per option. Each button's visibility and colour are
 * recomputed from its option's predicates whenever the binding context changes, and the whole row
 * hides when no button is visible.
 */
using System.Collections.Generic;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Core;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    public class IndexCommandRow : StackLayout
    {
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A null context returns early, leaving the buttons as the last context set them.
            if (BindingContext == null)
            {
                return;
            }

            // The row is hidden first and shown again as soon as one button turns visible.
            IsVisible = false;

            foreach (var item in _buttonInstances)
            {
                item.Value.IsVisible = item.Key.IsVisible(BindingContext);

                if (item.Key.IsMainColor(BindingContext))
                {
                    item.Value.StyleViewCellMainButton(false);
                }
                else
                {
                    item.Value.StyleViewCellCommonButton(false);
                }

                if (item.Value.IsVisible && !IsVisible)
                {
                    IsVisible = true;
                }
            }
        }

        private List<IndexCommandRowButtonOption> _options { get; set; }

        private Dictionary<IndexCommandRowButtonOption, Button> _buttonInstances { get; set; }

        public IndexCommandRow(List<IndexCommandRowButtonOption> options)
        {
            this.StyleIndexFormRow1();
            HorizontalOptions = LayoutOptions.End;

            _options = options;
            _buttonInstances = new Dictionary<IndexCommandRowButtonOption, Button>();

            foreach (var item in _options)
            {
                var button = ViewHelper.GetFormCommonButton(item.Text);

                button.Clicked += (s, e) =>
                {
                    // BindingContext is read at click time, so the handler acts on whatever item
                    // the row is bound to then.
                    item.OnClick(this.BindingContext);
                };

                button.IsVisible = false;
                // Options are dictionary keys by reference, so listing the same instance twice
                // makes Add throw.
                _buttonInstances.Add(item, button);
                Children.Add(button);
            }
        }
    }
}
