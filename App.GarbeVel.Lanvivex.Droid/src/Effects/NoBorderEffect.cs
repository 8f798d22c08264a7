/*
 * Android effect that removes the native control's background drawable and resets its left and
 * bottom padding; errors are only logged.
 */
using System;
using App.GarbeVel.Lanvivex.Droid.Effects;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace App.GarbeVel.Lanvivex.Droid.Effects
{
    public class NoBorderEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            try
            {
                Control.Background = null;

                // Padding is in pixels: left becomes 0 and bottom becomes 10, while top and right
                // keep their current values.
                Control.SetPadding(0, Control.PaddingTop, Control.PaddingRight, 10);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Cannot set property on attached control. Error: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Nothing is restored on detach.
        /// </summary>
        protected override void OnDetached()
        {

        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);


        }
    }
}
