namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023
{
    /// <summary>
    /// 订单-验证赎货车（APP端）输入模型
    /// </summary>
    public class Wbp3023AppValidateCartInputModel: BillInputModel<Wbp3023AppDetailModel>
    {
        /// <summary>
        /// 保持相同单价
        /// </summary>
        public bool KeepTheSamePrice { get; set; }

        /// <summary>
        /// 供应商编号
        /// </summary>
        public string Supl001 { get; set; }
    }
}
