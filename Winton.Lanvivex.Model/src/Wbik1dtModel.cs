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

        /// <summary>
        /// The group's text shown as its title; unset, it is the group value itself.
        /// </summary>
        [JsonProperty]
        public string GroupDesc
        {
            get { return _GroupDesc ?? GroupValue; }
            set { _GroupDesc = value; }
        }

        private string _GroupDesc { get; set; }

        /// <summary>
        /// The line's code under rule 101 (a sticker code or a barcode, as T1dt101Type tells) and its
        /// title.
        /// </summary>
        [JsonProperty]
        public string T1dt101Title { get; set; }

        [JsonProperty]
        public string T1dt101Value { get; set; }

        [JsonProperty]
        public int? T1dt101Type { get; set; }
    }
}
