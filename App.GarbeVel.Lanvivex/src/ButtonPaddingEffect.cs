/*
 * Carries padding values for the platform effect registered under the name given to the base
 * constructor, with defaults of 7 on the left and right and 0 on the top and bottom.
 */
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    public class ButtonPaddingEffect : RoutingEffect
    {
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingBottom { get; set; }

        public ButtonPaddingEffect() : base("Lanvivex.ButtonPaddingEffect")
        {
            this.PaddingLeft = 7;
            this.PaddingTop = 0;
            this.PaddingRight = 7;
            this.PaddingBottom = 0;
        }
    }
}
