/*
 * Horizontal control template that puts the templated content beside a label whose text, colour
 * and font settings are bound to the templated parent's properties of the same names.
 */
using Xamarin.Forms;
namespace Winton.Core.App
{
    class LabeledControlTemplate : StackLayout
    {
        public LabeledControlTemplate()
        {
            this.Orientation = StackOrientation.Horizontal;
            Label l = new Label() { VerticalOptions = LayoutOptions.Center };
            ContentPresenter c = new ContentPresenter();

            l.SetBinding(Label.TextProperty, new TemplateBinding("Text"));
            l.SetBinding(Label.TextColorProperty, new TemplateBinding("TextColor"));
            l.SetBinding(Label.FontAttributesProperty, new TemplateBinding("FontAttributes"));
            l.SetBinding(Label.FontFamilyProperty, new TemplateBinding("FontFamily"));
            l.SetBinding(Label.FontSizeProperty, new TemplateBinding("FontSize"));

            // The presenter is added first, so the content sits left of the label.
            this.Children.Add(c);
            this.Children.Add(l);
        }
    }
}
