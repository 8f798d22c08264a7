/*
 * Plain holder for filter values: a category, a start date, and a start and end K1mf100 value.
 */
using System;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    /// <summary>
    /// 一頁式的篩選條件(包含type,stk,vender)
    /// </summary>
    public class OnePageFilter
    {
        public int? Category { get; set; }
        public DateTime? K1mf003Start { get; set; }
        public string K1mf100Start { get; set; }
        public string K1mf100End { get; set; }
    }
}
