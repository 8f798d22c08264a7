using System;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023
{
    /// <summary>
    /// App端-订单的新增输入模型
    /// </summary>
    public class Wbp3023AppNewInputModel : BillInputModel
    {
        /// <summary>
        /// 供应商编号
        /// </summary>
        public string Supl001 { get; set; }

        /// <summary>
        /// 经办人
        /// </summary>
        public string K1mf105 { get; set; }

        /// <summary>
        /// 交货日期
        /// </summary>
        public DateTime? K1mf003 { get; set; }
    }
}
