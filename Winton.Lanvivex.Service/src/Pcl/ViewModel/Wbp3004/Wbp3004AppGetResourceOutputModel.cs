namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004
{
    /// <summary>
    /// 获取资源项应答模型
    /// </summary>
    public class Wbp3004AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        /// <summary>
        /// 是否要显示运费。
        /// </summary>
        public bool? IsDisplayShippingFee { get; set; }

        /// <summary>
        /// 是否允许设置超数量。
        /// </summary>
        public bool? IsOverCountCtrlEnabled { get; set; }

        /// <summary>
        /// 是否允许设置高于合同价。
        /// </summary>
        public bool? IsOverPriceCtrlEnabled { get; set; }

        /// <summary>
        /// 是否要显示周期编号-吉。
        /// </summary>
        public bool? IsDisplayK1mf106 { get; set; }

        /// <summary>
        /// 是否要显示退货条码块名称。
        /// </summary>
        public bool? IsDisplayK1mf117 { get; set; }

        /// <summary>
        /// 是否要显示退货条码块KSS种类。
        /// </summary>
        public bool? IsDisplayK1mf118 { get; set; }

        /// <summary>
        /// 是否要显示退货条码块。
        /// </summary>
        public bool? IsDisplayK1mf119 { get; set; }

        /// <summary>
        /// 是否要显示运费-吉。
        /// </summary>
        public bool? IsDisplayK1mf304 { get; set; }
    }
}
