/*
 * Looks up platform effects by their registered names, which must match the names the routing
 * effect classes pass to their base.
 */
using Xamarin.Forms;
namespace App.GarbeVel.Lanvivex
{
    public class LanvivexEffect
    {
        public static Effect GetColorBorderEffect()
        {
            return Effect.Resolve("Lanvivex.ColorBorderEffect");
        }

        public static Effect GetNoBorderEffect()
        {
            return Effect.Resolve("Lanvivex.NoBorderEffect");
        }
    }
}
