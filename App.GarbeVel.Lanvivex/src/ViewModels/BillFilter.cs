/*
 * Holds the bill period choice, starting at Month, and turns it into a start time counted back
 * from the local clock.
 */
using System;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    public class BillFilter
    {
        public BillFilter()
        {
            K1mf003Type = K1mf003Type.Month;
        }

        public K1mf003Type K1mf003Type { get; set; }

        /// <summary>
        /// Never returns null despite the nullable type; a period value with no case falls back to
        /// 30 days, and Year counts back 360 days.
        /// </summary>
        public DateTime? GetK1mf003Start()
        {
            switch (K1mf003Type)
            {
                case K1mf003Type.Week:
                    return DateTime.Now.AddDays(-7);
                case K1mf003Type.Month:
                    return DateTime.Now.AddDays(-30);
                case K1mf003Type.HalfYear:
                    return DateTime.Now.AddDays(-180);
                case K1mf003Type.Year:
                    return DateTime.Now.AddDays(-360);
                default:
                    return DateTime.Now.AddDays(-30);
            }
        }
    }
}
