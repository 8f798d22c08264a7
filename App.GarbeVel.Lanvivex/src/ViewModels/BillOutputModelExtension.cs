/*
 * Rounds a bill output model's numbers in place, using the precision cached in
 * ViewHelper.Precision. Nothing changes when no precision is cached. The master is rounded only
 * when present, and the detail loop runs only when Detail has items.
 */
using Winton.Core;
using Winton.Lanvivex.Service.Pcl;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    public static class BillOutputModelExtension
    {
        /// <summary>
        /// Rounds the bill's values by the precision cached in ViewHelper: quantities by Lpdt036,
        /// unit prices by Lpdt042, line amounts by Lpdt043 and the bill's total by Lpdt044.
        /// </summary>
        public static void SetPrecision<TMaster, TDetail>(this IBillOutputModel<TMaster, TDetail> data)
            where TMaster : IBillWbik1mf
            where TDetail : IBillWbik1dt
        {
            var precision = ViewHelper.Precision;
            if (precision == null)
                return;

            if (data.Master != null)
            {
                // K1mf302 is rounded as the bill total and K1mf303 as a quantity.
                data.Master.K1mf302 = precision.Lpdt044Round(data.Master.K1mf302);
                data.Master.K1mf303 = precision.Lpdt036Round(data.Master.K1mf303);
            }

            if (!data.Detail.HasItem())
                return;

            foreach (var item in data.Detail)
            {
                // Each nullable field keeps null and only a present value is rounded; K1dt101 to
                // K1dt104 all use the quantity precision.
                item.K1dt101 = item.K1dt101 == null ? null : (decimal?)precision.Lpdt036Round(item.K1dt101);
                item.K1dt102 = item.K1dt102 == null ? null : (decimal?)precision.Lpdt036Round(item.K1dt102);
                item.K1dt103 = item.K1dt103 == null ? null : (decimal?)precision.Lpdt036Round(item.K1dt103);
                item.K1dt104 = item.K1dt104 == null ? null : (decimal?)precision.Lpdt036Round(item.K1dt104);
                // K1dt201 takes the unit price precision and K1dt202 the line amount precision.
                item.K1dt201 = item.K1dt201 == null ? null : (decimal?)precision.Lpdt042Round(item.K1dt201);
                item.K1dt202 = item.K1dt202 == null ? null : (decimal?)precision.Lpdt043Round(item.K1dt202);
            }
        }
    }
}
