/*
 * Reads a column's name or type from a JObject under columns.<field>, lowercasing only the first
 * letter. For example, field "K1dt101" reads columns.k1dt101.name.
 */
using Newtonsoft.Json.Linq;
using Winton.Core;

namespace Winton.Lanvivex.Service.Pcl.Function
{
    /// <summary>
    /// 取得数据定义的通用实现
    /// </summary>
    public static class JObjectExtension
    {
        public static string GetFieldName(this JObject that, string field)
        {
            return that.SelectToken($"columns.{field.Substring(0, 1).ToLower()}{field.Substring(1)}.name").ToString();
        }
        public static string GetFieldType(this JObject that, string field)
        {
            return that.SelectToken($"columns.{field.Substring(0, 1).ToLower()}{field.Substring(1)}.type").ToString();
        }
    }
}
