/*
 * Adds read-only unit helpers to the detail row: both K1dt011 helpers fall back to the K1dt005
 * pair when K1dt011d is blank, and IsSameUnit compares units through them.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003
{
    using Winton.Core;
    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// app到货登记模型
    /// </summary>
    public class Wbp3003AppDetailModel : Wbik1dt
    {
        /// <summary>
        /// 包装单位代码
        /// </summary>
        public string K1dt011Unit
        {
            get
            {
                return this.K1dt011d.IsNullOrTrimEmpty() ? this.K1dt005d : this.K1dt011d;
            }
        }

        /// <summary>
        /// 单位编码，包含自定义单位的编码
        /// </summary>
        public string K1dt011UnitText
        {
            get
            {
                return this.K1dt011d.IsNullOrTrimEmpty() ? this.K1dt005 : this.K1dt011;
            }
        }

        /// <summary>
        /// 包装单位与 最少采购单位
        /// 是否一样。一样则是true，不一样则是false
        /// </summary>
        public bool IsSameUnit
        {
            get
            {
                // Codes are compared when K1dt005d and K1dt011Unit are both non-null; otherwise
                // the texts are. Example: K1dt011d blank and K1dt005d "A" makes K1dt011Unit "A",
                // so the result is true.
                return this.K1dt005d != default(string) && this.K1dt011Unit != default(string) ? this.K1dt005d == this.K1dt011Unit : this.K1dt005 == this.K1dt011UnitText;
            }
        }
    }
}
