/*
 * Base toggle control that flips a bindable Checked flag on each tap and raises notifications when
 * the flag changes. The constructor applies LabeledControlTemplate as the ControlTemplate and
 * attaches a tap recognizer that runs OnTapped. OnTapped raises Tapped first and then inverts
 * Checked. The Checked setter calls the OnCheckedChanged hook for subclasses and then the
 * CheckedChanged event. The font, colour and text properties are plain bindable wrappers that bind
 * two-way by default.
 */
using System;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class ToggleView : ContentView
    {     
        public static readonly BindableProperty CheckedProperty = BindableProperty.Create(propertyName: "Checked", returnType: typeof(bool), declaringType: typeof(ToggleView), defaultValue: false, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(propertyName: "FontFamily", returnType: typeof(string), declaringType: typeof(ToggleView), defaultValue: String.Empty, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(propertyName: "FontSize", returnType: typeof(double), declaringType: typeof(ToggleView), defaultValue: (double)-1.0, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty FontAttributeProperty = BindableProperty.Create(propertyName: "FontAttribute", returnType: typeof(FontAttributes), declaringType: typeof(ToggleView), defaultValue: FontAttributes.None, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(propertyName: "TextColor", returnType: typeof(Color), declaringType: typeof(ToggleView), defaultValue: Color.Default, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty TextProperty = BindableProperty.Create(propertyName: "Text", returnType: typeof(string), declaringType: typeof(ToggleView), defaultValue: String.Empty, defaultBindingMode: BindingMode.TwoWay);

        public event EventHandler<bool> CheckedChanged;
        public event EventHandler Tapped;

        public ToggleView()
        {
            var defaultTemplate = new ControlTemplate(typeof(LabeledControlTemplate));

            ControlTemplate = defaultTemplate;

            GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(OnTapped), NumberOfTapsRequired = 1 });
        }

        protected virtual void OnTapped()
        {
            // Tapped is raised with null event args before the toggle, so its handlers still see
            // the old Checked value.
            Tapped?.Invoke(this, null);
            this.Checked = !this.Checked;
        }

        protected virtual void OnCheckedChanged(bool value)
        {
        }

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set
            {
                // Equal values return early, so OnCheckedChanged and CheckedChanged fire only on
                // an actual change.
                if (this.Checked == value)
                    return;
                // Only this CLR setter raises the hook and the event; a value written through
                // SetValue or pushed in by a binding updates CheckedProperty without passing here.
                SetValue(CheckedProperty, value);
                // The subclass hook runs before any CheckedChanged subscriber.
                OnCheckedChanged(this.Checked);
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, value);
                }
            }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public FontAttributes FontAttribute
        {
            get { return (FontAttributes)GetValue(FontAttributeProperty); }
            set { SetValue(FontAttributeProperty, value); }
        }
        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
