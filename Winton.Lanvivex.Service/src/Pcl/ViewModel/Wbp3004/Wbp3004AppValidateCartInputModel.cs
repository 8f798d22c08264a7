namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004
{
    /// <summary>
    /// 价格确认
    /// </summary>
    public class Wbp3004AppValidateCartInputModel : BillInputModel<Wbw3004Wbik1dt>
    {
        /// <summary>
        /// 供应商编码
        /// </summary>
        public string Supl001 { get; set; }

        /// <summary>
        /// 当进货成本与进销提示不一致时进行价格确认的参数。
        /// false表示重新计算进货成本、毛利率及预计毛利；
        /// true表示：是否以系统建议零售价计算进销率和毛利率。
        /// </summary>
        public bool KeepTheSamePrice { get; set; }
    }
}
