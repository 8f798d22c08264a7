/*
 * Input for cart validation that types the BillInputModel base with Wbp3012AppDetailModel rows and
 * adds two master-level codes, unvalidated here.
 */
using Winton.Apos.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3012
{
    public class Wbp3012AppValidateCartInputModel
        : BillInputModel<Wbp3012AppDetailModel>
    {
        /// <summary>
        /// 店铺编号
        /// </summary>
        public string K1mf107 { get; set; }

        /// <summary>
        /// 用户登录编号
        /// </summary>
        public string K1mf101 { get; set; }
    }
}
