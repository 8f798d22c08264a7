/*
 * Exposes the WBIJHFK model with a database handle that is opened from DataBaseCache on each
 * access.
 */
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Resource;

namespace Winton.Lanvivex.Service.Model
{
    public class Wbijhfk : WbijhfkModel
    {
        public static IDataBase Db
        {
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }
    }
}
