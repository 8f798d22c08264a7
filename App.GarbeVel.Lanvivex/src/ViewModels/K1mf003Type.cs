namespace App.GarbeVel.Lanvivex.ViewModels
{
    /// <summary>
    /// 統計單據用
    /// </summary>
    public enum K1mf003Type
    {
        /// <summary>
        /// 週
        /// </summary>
        Week,
        /// <summary>
        /// 月
        /// </summary>
        Month,
        /// <summary>
        /// 半年
        /// </summary>
        HalfYear,
        /// <summary>
        /// 年
        /// </summary>
        Year
    }
}
