namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// 即時更新可用餘額資訊
    /// </summary>
    public class Wbw3001RqykdamntUsingInfo
    {
        /// <summary>
        /// 應使用消費金額
        /// </summary>
        public decimal? Rqykdamnt { get; set; }

        /// <summary>
        /// 已輸入消費金額
        /// </summary>
        public decimal? UsingK1mf305 { get; set; }

        /// <summary>
        /// 剩餘消費金額
        /// </summary>
        public decimal? AvailableK1mf305 { get; set; }
    }
}
