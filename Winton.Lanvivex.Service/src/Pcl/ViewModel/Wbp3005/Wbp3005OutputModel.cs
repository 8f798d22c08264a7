namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3005
{
    using System.Collections.Generic;
    using Winton.Lanvivex.Service.Model;
    using Winton.Core;

    /// <summary>
    /// 内调主单模型
    /// </summary>
    public class Wbp3005OutputModel : BillOutputModel<Wbik1mf, Wbik1dt>
    {
        /// <summary>
        /// 部门清单。
        /// </summary>
        public List<TextValueModel> Depts { get; set; }
    }
}
