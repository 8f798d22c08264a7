using Winton.Core.MicroOrm;

/// <summary>
/// The function.
/// </summary>
namespace Winton.Lanvivex2.Service.Function
{
    /// <summary>
    /// The add sql where delegate.
    /// </summary>
    /// <param name="sql">
    /// The sql.
    /// </param>
    public delegate void AddSqlWhere(Sql sql);
}
