using System;
using System.Diagnostics.CodeAnalysis;
using Winton.Apos.Service.Model;
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023
{
    /// <summary>
    /// 订单的保存输入模型
    /// </summary>
    public class Wbw3023InputModel : BillInputModel<Wbik1mf, Wbw3023Wbik1dt>
    {
        /// <summary>
        /// 保持相同单价
        /// </summary>
        public bool KeepTheSamePrice { get; set; }

        #region 扩展的表头数据

        /// <summary>
        /// 供应商编号
        /// </summary>
        [SuppressMessage("Style", "IDE1006:命名样式",
            Justification = "<挂起>")]
        public string Supl001 { get; set; }

        #region K1mf列扩展属性

        /// <summary>
        /// 经办人
        /// </summary>
        public string K1mf105 { get; set; }

        /// <summary>
        /// 交货日期
        /// </summary>
        public DateTime? K1mf003 { get; set; }

        #endregion

        #endregion 扩展的表头数据
    }
}
