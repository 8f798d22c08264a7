using System;
using System.Text;

namespace Winton.Core
{
    /// <summary>
    /// Hands out one reusable StringBuilder per thread; ToStringRecycle returns it for the next Get.
    /// </summary>
    public static class StringBuilderCache
    {
        [ThreadStatic]
        private static StringBuilder cached;

        public static StringBuilder Get()
        {
            var sb = cached;
            if (sb == null)
            {
                return new StringBuilder();
            }
            cached = null;
            sb.Clear();
            return sb;
        }

        public static string ToStringRecycle(StringBuilder sb)
        {
            var result = sb.ToString();
            cached = sb;
            return result;
        }
    }
}
