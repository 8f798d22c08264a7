namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3005
{
    using System.Collections.Generic;
    using Winton.Core;

    /// <summary>
    /// 获取资源项应答模型
    /// </summary>
    public class Wbp3005AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        /// <summary>
        /// 取得仓库档
        /// </summary>
        public List<TextValueModel> Stores { get; set; }

        /// <summary>
        /// 取得部门
        /// </summary>
        public List<TextValueModel> Depts { get; set; }

        /// <summary>
        /// 是否要在仓库选择器中隐藏编码。
        /// </summary>
        public bool? IsHideStoreNoOnSelector { get; set; }
    }
}
