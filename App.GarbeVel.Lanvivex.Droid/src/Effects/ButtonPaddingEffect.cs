/*
 * Xamarin.Forms Android effect that copies the padding of the shared ButtonPaddingEffect attached
 * to the element onto the native control.
 */
using System;
using System.Linq;
using App.GarbeVel.Lanvivex.Droid.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace App.GarbeVel.Lanvivex.Droid.Effects
{
    public class ButtonPaddingEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            try
            {
                // Finds the Forms-side effect instance among the element's effects to read its
                // four padding values; without one, the control is left unchanged.
                var effect = (global::App.GarbeVel.Lanvivex.ButtonPaddingEffect)Element.Effects.FirstOrDefault(e => e is global::App.GarbeVel.Lanvivex.ButtonPaddingEffect);
                if (effect != null)
                {
                    Control.SetPadding(effect.PaddingLeft, effect.PaddingTop, effect.PaddingRight, effect.PaddingBottom);
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged, so attaching the effect never throws.
                System.Console.WriteLine("Cannot set property on attached control. Error: {0}", ex.Message);
            }
        }

        protected override void OnDetached()
        {
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
        }
    }
}
