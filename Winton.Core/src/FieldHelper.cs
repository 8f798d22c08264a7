/*
 * Returns the name of the member that a lambda such as p => p.Id reads.
 */
using System;
using System.Linq.Expressions;

namespace Winton.Core
{
    /// <summary>
    /// 由屬性運算式取得資料表欄位名稱, 例如 p => p.K1dt101 得 "K1dt101"
    /// </summary>
    public static class FieldHelper
    {
        public static string GetTableFieldString<T>(Expression<Func<T, object>> field)
        {
            // A value-type member is boxed to object, which wraps it in a Convert node.
            var body = field.Body is UnaryExpression unary ? unary.Operand : field.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
