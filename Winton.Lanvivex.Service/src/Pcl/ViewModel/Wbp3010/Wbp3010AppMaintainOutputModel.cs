namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// app输出模型
    /// </summary>
    /// <typeparam name="TMaster">单头类型</typeparam>
    /// <typeparam name="T">单身类型</typeparam>
    public class Wbp3010AppMaintainOutputModel<TMaster, T> : BillOutputModel<TMaster, T>
        where TMaster : IBillWbik1mf
        where T : IBillWbik1dt
    {
        /// <summary>
        /// 商品列表
        /// </summary>
        [JsonProperty]
        public List<Wbp3010AppDetailModel> Units { get; set; }
    }
}
