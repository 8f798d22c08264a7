/*
 * Binds six record classes to the shared database: each extends its model type and adds a static
 * Db property. The property calls DataBaseCache.GetDbAndOpen with ActiveRecord.DbCacheKey on every
 * read, so no database object is stored on the class. All six resolve through that same key.
 */
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Core.MicroOrm;
using Winton.Core.Base;
using Newtonsoft.Json.Linq;
using Winton.Lanvivex.Service.Pcl.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Service.Pcl.Model
{
    /// <summary>
    /// Wbiavrq
    /// </summary>
    public class Wbiavrq:WbiavrqModel
    {
        /// <summary>
        /// Static, so the lookup is the same for every Wbiavrq instance; the other five classes
        /// repeat this getter with no variation.
        /// </summary>
        public static IDataBase Db
        {
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }
    }

    /// <summary>
    /// Wbiavsa
    /// </summary>
    public class Wbiavsa : WbiavsaModel
    {
        public static IDataBase Db
        {
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }
    }

    /// <summary>
    /// Wbicorq
    /// </summary>
    public class Wbicorq : WbicorqModel
    {
        public static IDataBase Db
        {
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }
    }

    /// <summary>
    /// Wbisarq
    /// </summary>
    public class Wbisarq : WbisarqModel
    {
        public static IDataBase Db
        {
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }
    }

    /// <summary>
    /// Wbisasa
    /// </summary>
    public class Wbisasa : WbisasaModel
    {
        public static IDataBase Db
        {
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }
    }

    /// <summary>
    /// Wbiwyrq
    /// </summary>
    public class Wbiwyrq : WbiwyrqModel
    {
        public static IDataBase Db
        {
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }
    }
}
