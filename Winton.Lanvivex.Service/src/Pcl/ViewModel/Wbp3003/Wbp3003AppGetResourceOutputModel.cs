namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003
{
    /// <summary>
    /// app获取数据资能力类
    /// </summary>
    public class Wbp3003AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        /// <summary>
        /// 是否启用备货单
        /// </summary>
        public bool? IsEnablePdqb { get; set; }
    }
}
