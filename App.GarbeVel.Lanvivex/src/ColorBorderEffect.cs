using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    /// <summary>
    /// Routing effect whose name must match the platform effect registered as
    /// Lanvivex.ColorBorderEffect.
    /// </summary>
    public class ColorBorderEffect : RoutingEffect
    {
        public ColorBorderEffect() : base("Lanvivex.ColorBorderEffect")
        {
        }
    }
}
