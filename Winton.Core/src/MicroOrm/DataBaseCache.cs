using System;
using System.Collections.Generic;

namespace Winton.Core.MicroOrm
{
    /// <summary>
    /// Winton.Core's micro-ORM database cache, through which the Winton.Lanvivex.Service models reach
    /// the database on the server side; no job of the app runs through it. The host sets Create,
    /// each cache key gets one database made by it, and every GetDbAndOpen opens that database's
    /// shared connection.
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
