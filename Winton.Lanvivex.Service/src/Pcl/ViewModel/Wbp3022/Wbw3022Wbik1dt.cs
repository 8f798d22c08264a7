/*
 * Detail row whose grouping and unit values fall back to other fields. GroupValue uses Itpm015
 * until a value is set. The unit getters use K1dt004 and K1dt005 when K1dt011d is blank, and
 * IsSameUnit compares the base unit with the result.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    using Newtonsoft.Json;
    using Winton.Core;
    using Winton.Lanvivex.Service.Model;

    public class Wbw3022Wbik1dt : Wbik1dt, IBillWbik1dt
    {
        [JsonProperty]
        public override string GroupValue
        {
            get
            {
                return (base._GroupValue ?? this.Itpm015);
            }
            set
            {
                // Assigning null brings back the Itpm015 fallback.
                base._GroupValue = value;
            }
        }

        /// <summary>
        /// 一頁式代碼描述
        /// </summary>
        [JsonProperty]
        public string Itpm014
        {
            get;
            set;
        }

        /// <summary>
        /// 商品類別編號
        /// </summary>
        [JsonProperty]
        public string Itpm015
        {
            get;
            set;
        }

        public string K1dt011Unit { get { return this.K1dt011d.IsNullOrTrimEmpty() ? this.K1dt004 : this.K1dt011d; } }

        /// <summary>
        /// Unlike K1dt011Unit, a non-blank K1dt011d returns K1dt011 rather than K1dt011d.
        /// </summary>
        public string K1dt011UnitText { get { return this.K1dt011d.IsNullOrTrimEmpty() ? this.K1dt005 : this.K1dt011; } }

        public bool IsSameUnit
        {
            get
            {
                // A blank K1dt011d always gives true: either both units equal K1dt004, or both are
                // null and the texts both equal K1dt005.
                if (this.K1dt004 != null && this.K1dt011Unit != null)
                {
                    return this.K1dt004 == this.K1dt011Unit;
                }
                else
                {
                    return this.K1dt005 == this.K1dt011UnitText;
                }
            }
        }
    }
}
