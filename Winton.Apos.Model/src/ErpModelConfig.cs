namespace Winton.Apos.Model
{
    //----------------------------------------------------------------------------
    /// <summary>
    /// ERP 欄位長度設定檔
    /// ERP 規格與實際資料庫欄位長度不一定相同
    /// Blob 欄位長度不在此介紹 
    /// </summary>
    /// <history>
    /// 	( 2017-10-17 ) The first version
    /// </history>
    //----------------------------------------------------------------------------
    public class ErpModelConfig
    {
        /// <summary>
        /// ERP 品號欄位長度
        /// </summary>
        public const int FIELD_LENGTH_K2MF003 = 6;
        /// <summary>
        /// ERP 客戶代號欄位長度
        /// </summary>
        public const int FIELD_LENGTH_JHFK007 = 6;
        /// <summary>
        /// ERP 幣別欄位長度
        /// </summary>
        public const int FIELD_LENGTH_CURRENCY = 6;
        /// <summary>
        /// ERP 部門欄位長度
        /// </summary>
        public const int FIELD_LENGTH_DEPT = 6;
        /// <summary>
        /// ERP 企業代號欄位長度
        /// </summary>
        public const int FIELD_LENGTH_ENTERPRISE = 6;
        /// <summary>
        /// ERP 單位欄位長度
        /// </summary>
        public const int FIELD_LENGTH_UNIT = 6;
    }
}
