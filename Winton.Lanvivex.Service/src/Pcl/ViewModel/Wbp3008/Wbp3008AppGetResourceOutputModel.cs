namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Winton.Core;
    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// app查询获取资源项应答模型
    /// </summary>
    public class Wbp3008AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        /// <summary>
        /// 取得报损原因清单
        /// </summary>
        public List<TextValueModel> Reasons { get; set; }
    }
}
