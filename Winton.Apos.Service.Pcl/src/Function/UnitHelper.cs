/*
 * Converts a product quantity between units using per-product unit rows: the source unit's Itut006
 * factor multiplies the quantity, the target unit's factor divides it, and the result is rounded
 * half away from zero. The list overload forwards to the generic one, and TransformToMasterUnit
 * first picks the product's row with Itut004 and Itut005 both 1 as the target.
 */
using Winton.Apos.Model;
using System.Collections.Generic;
using System;
using Winton.Core;

namespace Winton.Apos.Service.Pcl.Function
{
    public class UnitHelper
    {
        /// <summary>
        /// 單位換算
        /// </summary>
        public static decimal? TransformUnit(List<WbiitutModel> units, string productId, string fromUnit, string toUnit, decimal? quality, int precision)
        {
            return TransformUnit<WbiitutModel>(units, productId, fromUnit, toUnit, quality, precision);
        }

        /// <summary>
        /// 單位換算
        /// </summary>
        public static decimal? TransformUnit<T>(List<T> units, string productId, string fromUnit, string toUnit, decimal? quality, int precision)
            where T : IItut
        {
            // These cases return the input unchanged and unrounded, so a null quantity stays null.
            if (!units.HasItem() || (fromUnit.IsNullOrTrimEmpty() && toUnit.IsNullOrTrimEmpty()) || quality.NullToZero() == 0 || fromUnit == toUnit || productId.IsNullOrTrimEmpty())
                return quality;

            var result = quality;

            // A unit that is not found or has a zero factor is skipped rather than divided by, so
            // only the other side applies.
            if (fromUnit.IsNotNullAndTrimEmpty())
            {
                // Example: fromUnit factor 12 and toUnit factor 3 turn 5 into 5 * 12 / 3 = 20.
                var fUnit = units.Find(c => c.Itut001 == productId && c.Itut002 == fromUnit);
                if (fUnit != null && fUnit.Itut006.NullToZero() != 0)
                    result = result * fUnit.Itut006;
            }
            if (toUnit.IsNotNullAndTrimEmpty())
            {
                var tUnit = units.Find(c => c.Itut001 == productId && c.Itut002 == toUnit);
                if (tUnit != null && tUnit.Itut006.NullToZero() != 0)
                    result = result / tUnit.Itut006;
            }

            // With precision 2, 2.345 rounds to 2.35, not 2.34.
            return Math.Round(result.NullToZero().Value, precision, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 換算得到基礎單位的值，通常是用於存儲和比較时
        /// </summary>
        public static decimal? TransformToMasterUnit<T>(List<T> units, string productId, string fromUnit, decimal? quality, int precision)
            where T : WbiitutModel
        {
            // If no master row is found, toUnit stays empty and only the source factor is applied.
            var toUnit = string.Empty;
            if (units.HasItem() && productId.IsNotNullAndTrimEmpty())
            {
                var masterUnit = units.Find(c => c.Itut001 == productId && c.Itut004 == 1 && c.Itut005 == 1);
                if (masterUnit != null)
                    toUnit = masterUnit.Itut002;
            }
            return TransformUnit(units, productId, fromUnit, toUnit, quality, precision);
        }
    }
}
