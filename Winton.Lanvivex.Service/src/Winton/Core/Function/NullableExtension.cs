using System;

namespace Winton.Core.Function
{
    /// <summary>
    /// Value replacement helpers for nullable numbers.
    /// </summary>
    public static class NullableExtension
    {
        /// <summary>
        /// Returns target(value) when condition(value) holds, else the value itself; e.g. a clamp of
        /// negatives to 0 is NullToTarget(c => c &lt; 0 &amp;&amp; c != null, c => 0).
        /// </summary>
        public static decimal? NullToTarget(this decimal? value, Func<decimal?, bool> condition, Func<decimal?, decimal?> target)
        {
            return condition(value) ? target(value) : value;
        }
    }
}
