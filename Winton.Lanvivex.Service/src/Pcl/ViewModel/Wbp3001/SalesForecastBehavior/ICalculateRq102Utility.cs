/*
 * Fills the planned quantity Rq102 of a forecast row from Rq101, applying the first matching rule
 * among the Rq103 cap, the Rq104 floor and rounding up to a multiple of Rq301. Negative results
 * are then clamped to zero, and other results go through PrecisionService.Lpdt036Round.
 * CalculateRq102WithSys001 first limits Rq101 by Sys001, which can also zero or shrink the Rq104
 * and Rq301 results. Results are written only through the item's Rq102 setter.
 */
using System;
using Winton.Core;
using Winton.Apos.Service.Pcl.Function;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior
{
    public static class ICalculateRq102Utility
    {
        /// <summary>
        /// Mutates each item in enumeration order; an empty sequence changes nothing.
        /// </summary>
        public static void SetRq102sWithoutSys001(System.Collections.Generic.IEnumerable<ICalculateRq102> items, PrecisionService precision)
        {
            foreach (var item in items) CalculateRq102(item, precision);
        }

        /// <summary>
        /// Example: Rq101 = 7 with Rq103 and Rq104 unset and Rq301 = 3 gives 7 % 3 = 1, so Rq102 =
        /// (floor(7 / 3) + 1) * 3 = 9. A Rq101 of 6 divides evenly and stays 6.
        /// </summary>
        public static void CalculateRq102(this ICalculateRq102 item, PrecisionService precision)
        {
            // A null Rq101 does not match here; every later comparison with it is false, so Rq102
            // ends null and is not rounded.
            if (item.Rq101 == 0m)
            {
                item.Rq102 = 0m;
                return;
            }
            // if any(1.rq103：最小销量大于零并且计划销量rq101大于最低销量rq103) then rq102=rq103 endif;
            // elseif any(1.rq104：最高销量大于零并且计划销量rq101小于最高销量rq104) then rq102=rq104 endif;
            // elseif any(1.rq301：倍数基结果大于零并且计划销量rq101取模套件箱数rq301大于0) then rq102=(floor(计划销量rq101除以套件箱数rq301)+1)*套件箱数rq301 endif;
            // else rq102=rq101;
            if (item.Rq103.NullToZero() > 0m && item.Rq101 > item.Rq103)
                item.Rq102 = item.Rq103;
            else if (item.Rq104.IsGreaterThanZero() && item.Rq101 < item.Rq104)
                item.Rq102 = item.Rq104;
            else if (item.Rq301.IsGreaterThanZero() && item.Rq101 % item.Rq301 > 0)
                item.Rq102 = (Math.Floor(item.Rq101.Value / item.Rq301.Value) + 1) * item.Rq301;
            else
                item.Rq102 = item.Rq101;

            // 最后做显示精度处理.
            if (item.Rq102 != null)
                item.Rq102 = item.Rq102 < 0m ? 0 : precision.Lpdt036Round(item.Rq102);
        }

        /// <summary>
        /// Sys001 acts as an upper limit unless it equals the sentinel -1. A null Sys001 fails
        /// every comparison and so imposes no limit.
        /// </summary>
        public static void CalculateRq102WithSys001(this ICalculateRq102 item, PrecisionService precision)
        {
            const int sys001Sj = -1;

            if (item.Rq101 == 0)
            {
                item.Rq102 = 0m;
                return;
            }
            // Example: Rq101 = 12 and Sys001 = 10 give rq101 = 10. The zero test above still uses
            // the raw Rq101.
            var rq101 = item.Rq101 >= item.Sys001 && item.Sys001 != sys001Sj ? item.Sys001 : item.Rq101;
            if (item.Rq103.NullToZero() > 0m // 出现特殊情况. rq103：最小销量大于零. 
                && rq101 > item.Rq103) // 1.计划销量rq101大于最低销量rq103
            {
                item.Rq102 = item.Rq103;
            }
            else if (item.Rq104.IsGreaterThanZero() // rq104：最高销量大于零. 
                && rq101 > 0  // and rq102>0	计划销量大于零
                && rq101 < item.Rq104) // and rq102<rq104：计划销量小于最高销量
            {
                // A Rq104 floor above an active Sys001 zeroes the row instead of raising it past
                // the limit.
                if (item.Sys001 != sys001Sj && item.Rq104 > item.Sys001)
                    item.Rq102 = 0; // (rq104>0 and rq102<rq104 and rq104>Sys001) then rq102=0 
                else
                    item.Rq102 = item.Rq104;  // 修改计划销量rq102等于最高销量rq104
            }
            else if (rq101 > 0 && item.Rq301.IsGreaterThanZero() // rq301：倍数基结果大于零. sheetWb008 tfWbs301
                && rq101 % item.Rq301 > 0) // 计划销量除以套件箱数,取模
            {
                // Example: rq101 = 10, Rq301 = 4 and Sys001 = 10 round up to 12, which exceeds
                // Sys001, so one Rq301 is removed, giving 8. With Sys001 = -1, the 12 stays.
                item.Rq102 = (Math.Floor(rq101.Value / item.Rq301.Value) + 1) * item.Rq301;  // 计划销量等于（计划销量除以套件箱数向下取整+1）再乘以套件箱数
                // 只有在 Sys001 <> -1 and rq102 >Sys001 时, 做 Rq102 = Rq102 - Rq301
                if (item.Sys001 != sys001Sj && item.Rq102 > item.Sys001)
                    item.Rq102 = item.Rq102 - item.Rq301;
            }
            else
            {
                // 此时rq101 sys001做过比较了.
                item.Rq102 = rq101;  // 计划销量=销量
            }

            // 最后做显示精度处理.
            if (item.Rq102 != null)
                item.Rq102 = item.Rq102 < 0m ? 0 : precision.Lpdt036Round(item.Rq102);
        }
    }
}
