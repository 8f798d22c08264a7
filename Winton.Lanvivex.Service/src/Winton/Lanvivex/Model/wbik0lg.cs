using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Operation-log record. The constants below are the operation-type codes 0 to 4.
    /// </summary>
    public class Wbik0lg : Wbik0lgModel
    {
        #region 重要常數配置
        /// <summary>
        /// 操作類型-0:創建
        /// </summary>
        public const int Create = 0;
        /// <summary>
        /// 操作類型-1:創建且提交
        /// </summary>
        public const int CreateAndCommit = 1;
        /// <summary>
        /// 操作類型-2:刪除
        /// </summary>
        public const int Delete = 2;
        /// <summary>
        /// 操作類型-3:提交
        /// </summary>
        public const int Commit = 3;
        /// <summary>
        /// 操作類型-4:解除
        /// </summary>
        public const int Decommit = 4;
        #endregion

        /// <summary>
        /// Every access goes through DataBaseCache.GetDbAndOpen with the shared ActiveRecord key.
        /// </summary>
        public static IDataBase Db
        {
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }

    }
}
