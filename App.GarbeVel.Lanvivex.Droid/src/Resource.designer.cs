// Stands in for the Resource class Android's build generates from Resources/ (aapt's R ids).
namespace App.GarbeVel.Lanvivex.Droid
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int colorborder = 0x7f020000;
        }
    }
}
