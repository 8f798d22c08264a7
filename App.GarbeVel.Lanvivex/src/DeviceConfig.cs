using System;
using Winton.Core.App;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    /// <summary>
    /// Sizes the bill pages are laid out by; those the device decides are asked of it.
    /// </summary>
    public static class DeviceConfig
    {
        /// <summary>
        /// The common side gap beside buttons and content, as the header row keeps (StyleHeaderRow1).
        /// </summary>
        public static double ButtonCommonWidth => 15;

        /// <summary>
        /// Height of the page header row.
        /// </summary>
        public static double HeaderHeight => DependencyService.Get<ICommonLib>().NavigationHeight();

        /// <summary>
        /// Height of a bottom command bar (StyleCommandBar1) with the device's bottom safe area.
        /// </summary>
        public static double ButtonCommonHeight => 55 + Math.Max(0, DependencyService.Get<ICommonLib>().BottomSafetyHeight());
    }
}
