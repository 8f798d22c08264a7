/*
 * Android effect that gives the native control the colorborder drawable as its background; any
 * failure is only written to the console.
 */
using System;
using App.GarbeVel.Lanvivex.Droid.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace App.GarbeVel.Lanvivex.Droid.Effects
{
    public class ColorBorderEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            try
            {
                Control.SetBackgroundResource(Resource.Drawable.colorborder);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Cannot set property on attached control. Error: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Detaching leaves the drawable in place.
        /// </summary>
        protected override void OnDetached()
        {
        }

    }
}
