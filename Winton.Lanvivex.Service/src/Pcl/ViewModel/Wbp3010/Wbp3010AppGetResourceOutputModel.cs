namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010
{
    using System.Collections.Generic;
    using Winton.Core;

    /// <summary>
    /// 採購部網上預報維護 获取权限资源项
    /// </summary>
    public class Wbp3010AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        /// <summary>
        /// 取得仓库档
        /// </summary>
        public List<TextValueModel> Stores { get; set; }
    }
}
