namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// 单据输出模型
    /// </summary>
    public class Wbp3010OutputModel : BillOutputModel<Wbik1mf, Wbp3010AppDetailModel>
    {
        /// <summary>
        /// 草稿明细行
        /// </summary>
        [JsonProperty]
        public List<Wbp3010AppDetailModel> DraftDetails { get; set; }
    }
}
