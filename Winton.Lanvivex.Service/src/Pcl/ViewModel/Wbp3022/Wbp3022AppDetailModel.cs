/*
 * Extends the detail row with two serialized Itpm fields and computed unit values that use
 * K1dt011d/K1dt011 unless K1dt011d is blank, then falling back to K1dt004/K1dt005, and compares
 * them.
 */
using Newtonsoft.Json;
using Winton.Core;
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    public class Wbp3022AppDetailModel : Wbik1dt, IBillWbik1dt
    {

        [JsonProperty]
        public string Itpm014 { get; set; }

        [JsonProperty]
        public string Itpm015 { get; set; }

        public string K1dt011Unit
        {
            get
            {
                return this.K1dt011d.IsNullOrTrimEmpty() ? this.K1dt004 : this.K1dt011d;
            }
        }

        public string K1dt011UnitText
        {
            get
            {
                return this.K1dt011d.IsNullOrTrimEmpty() ? this.K1dt005 : this.K1dt011;
            }
        }

        public bool IsSameUnit
        {
            get
            {
                // A blank K1dt011d makes K1dt011Unit equal K1dt004, so a non-null K1dt004 then
                // yields true; the text comparison runs only when either code is null.
                if (this.K1dt004 != null && this.K1dt011Unit != null)
                {
                    return this.K1dt004 == this.K1dt011Unit;
                }

                return this.K1dt005 == this.K1dt011UnitText;
            }
        }
    }
}
