/*
 * Builds RelativeLayout constraints that center a view in its parent, horizontally exact and
 * vertically raised above center.
 */
using Xamarin.Forms;

namespace Winton.Core.App
{
    public static class ConstraintHelper
    {
        public const string POPUP_BACK_COLOR = "30000000";
        public const string POPUP_LOADING_BACK_COLOR = "00000000";
        public const int POPUP_MAX_WIDTH = 430;
        public const int POPUP_MIN_HEIGHT = 200;

        public static Constraint GetXCenter(View view)
        {
            return Constraint.RelativeToParent((p) => p.Width / 2 - view.Width / 2);
        }

        public static Constraint GetYCenter(View view)
        {
            // The extra 50 lifts the view: a 600-high parent and a 200-high view give Y 150, not
            // 200.
            return Constraint.RelativeToParent((p) => p.Height / 2 - view.Height / 2 - 50);
        }
    }
}
