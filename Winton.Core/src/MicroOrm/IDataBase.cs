using System.Collections.Generic;

namespace Winton.Core.MicroOrm
{
    /// <summary>
    /// Winton.Core's micro-ORM database: the server-side database access, with the calls the
    /// Winton.Lanvivex.Service models make. No job of the app runs through it. A filter object's
    /// properties name the columns to match; SQL text numbers its parameters @0..
    /// </summary>
    public interface IDataBase
    {
        void OpenSharedConnection();

        T Find<T>(object filter);
        T Find<T>(string sql, params object[] args);
        T Find<T>(Sql sql);

        List<T> Where<T>(object filter);
        List<T> Where<T>(string sql, params object[] args);
        List<T> Where<T>(Sql sql);

        T ExecuteScalar<T>(string sql, params object[] args);
        T ExecuteScalar<T>(Sql sql);

        int Execute(string sql, params object[] args);

        void Insert<T>(T poco);
    }
}
