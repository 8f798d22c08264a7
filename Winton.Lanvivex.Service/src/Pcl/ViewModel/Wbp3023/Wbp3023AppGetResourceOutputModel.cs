using Winton.Apos.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023
{
    /// <summary>
    /// 订单输出模型
    /// </summary>
    public class Wbp3023AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        #region K1mf列扩展属性

        /// <summary>
        /// 允许超额赎货
        /// </summary>
        public bool? IsOverCountCtrlEnabled { get; set; }

        /// <summary>
        /// 表头是否显示运输方式
        /// </summary>
        public bool? IsDisplayK1mf106 { get; set; }

        /// <summary>
        /// 表头是否显示运输条件
        /// </summary>
        public bool? IsDisplayK1mf117 { get; set; }

        /// <summary>
        /// 表头是否显示送货条件
        /// </summary>
        public bool? IsDisplayK1mf118 { get; set; }

        /// <summary>
        /// 表头是否显示配送方式
        /// </summary>
        public bool? IsDisplayK1mf119 { get; set; }

        /// <summary>
        /// 订单表头业务科目默认值
        /// </summary>
        public bool? IsDisplayK1mf304 { get; set; }

        /// <summary>
        /// 关联仓库选填
        /// </summary>
        public bool? Kamf175 { get; set; }

        #endregion K1mf列扩展属性
    }
}
