namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004
{
    /// <summary>
    /// 单据资料初始化数据模型
    /// </summary>
    public class Wbp3004AppNewInputModel : BillInputModel
    {
        /// <summary>
        /// 供应商编码
        /// </summary>
        public string Supl001 { get; set; }
    }
}
