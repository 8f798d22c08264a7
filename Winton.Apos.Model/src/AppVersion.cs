/*
 * Derives an update check and two shortened version strings from the one CurrentVersion constant.
 */
namespace Winton.Apos.Model
{
    public class AppVersion
    {
        public const string CurrentVersion = "18.30SP3.181130.7";

        public static bool IsNeedUpdate(string appversion)
        {
            return appversion != AppVersion.CurrentVersion;
        }

        /// <summary>
        /// Drops the last dot segment, so "18.30SP3.181130.7" gives "18.30SP3.181130".
        /// </summary>
        public static string ProductionVersion()
        {
            int decimaldot = AppVersion.CurrentVersion.LastIndexOf("."); //取得最後小數點位置
            return AppVersion.CurrentVersion.Substring(0, decimaldot); //擷取最後小數點前的版號並回傳字串
        }

        public static string AppGetDisplayVersion()
        {
            int decimaldot = AppVersion.CurrentVersion.LastIndexOf("."); //取得最後小數點位置
            // Finds the second-to-last dot, so the result keeps the last two segments, "181130.7";
            // the constant needs at least two dots.
            decimaldot = AppVersion.CurrentVersion.Substring(0, decimaldot).LastIndexOf(".");
            return AppVersion.CurrentVersion.Substring(decimaldot + 1, AppVersion.CurrentVersion.Length - decimaldot - 1);
        }
    }
}
