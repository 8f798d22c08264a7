using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    /// <summary>
    /// Routing effect whose name must match the platform effect registered as Lanvivex.NoBorderEffect.
    /// </summary>
    public class NoBorderEffect : RoutingEffect
    {
        public NoBorderEffect() : base("Lanvivex.NoBorderEffect")
        {
        }
    }
}
