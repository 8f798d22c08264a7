using System;
using System.Collections.Generic;

namespace Winton.Core.MicroOrm
{
    /// <summary>
    /// Stands in for the server's database cache (outside code): the host sets Create, each cache key
    /// gets one database made by it, and every GetDbAndOpen opens that database's shared connection.
    /// </summary>
    public static class DataBaseCache
    {
        private static readonly Dictionary<string, IDataBase> dataBases = new Dictionary<string, IDataBase>();

        public static Func<string, IDataBase> Create { get; set; }

        public static IDataBase GetDbAndOpen(string cacheKey)
        {
            IDataBase db;
            lock (dataBases)
            {
                if (!dataBases.TryGetValue(cacheKey, out db))
                {
                    db = Create(cacheKey);
                    dataBases[cacheKey] = db;
                }
            }
            db.OpenSharedConnection();
            return db;
        }
    }
}
