/*
 * Detail row variant adding serialized item fields, a unit-equality check and a group value that
 * falls back to Itpm015.
 */
using Newtonsoft.Json;
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023
{
    public class Wbw3023Wbik1dt : Wbik1dt, IBillWbik1dt
    {
        [JsonProperty]
        public string Itgd023 { get; set; }

        [JsonProperty]
        public string Itgd008 { get; set; }

        public bool IsSameUnit
        {
            get
            {
                if (this.K1dt004 != null && this.K1dt011d != null)
                {
                    return this.K1dt004 == this.K1dt011d;
                }

                return this.K1dt005 == this.K1dt011;
            }
            // The setter discards the value, so assigning or deserializing IsSameUnit never
            // changes the computed result.
            set
            {
            }
        }

        [JsonProperty]
        public string Itpm014 { get; set; }

        [JsonProperty]
        public string Itpm015 { get; set; }

        [JsonProperty]
        public override string GroupValue
        {
            get
            {
                // A set group value, even an empty string, wins over Itpm015; assigning null
                // restores the fallback.
                if (this._GroupValue != null)
                {
                    return _GroupValue;
                }
                return Itpm015;
            }
            set
            {
                this._GroupValue = value;
            }
        }
    }
}
