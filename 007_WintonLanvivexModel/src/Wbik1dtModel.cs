using Newtonsoft.Json;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Extends the base record with picture and description flags and a grouping value for display.
    /// </summary>
    public class Wbik1dtModel : Wbik1dtBaseModel
    {
        private int? _imge004;

        [JsonProperty]
        public bool? HasProductPicture => _imge004.HasValue;

        [JsonProperty]
        [ResultColumn]
        public int? Imge004
        {
            get
            {
                return _imge004;
            }
            set
            {
                _imge004 = value;
                OnPropertyChanged(nameof(Imge004));
            }
        }

        [JsonProperty]
        [ResultColumn]
        public bool? HasProductDesc { get; set; }

        [JsonProperty]
        public virtual string GroupValue
        {
            get
            {
                // An explicitly set group value wins; setting it to null falls back to K1dt004.
                if (_GroupValue != null)
                {
                    return _GroupValue;
                }

                return K1dt004;
            }

            set
            {
                _GroupValue = value;
            }
        }

        protected string _GroupValue { get; set; }
    }
}
