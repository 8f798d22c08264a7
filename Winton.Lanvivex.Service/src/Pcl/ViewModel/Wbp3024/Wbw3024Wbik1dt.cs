/*
 * Detail-line model that adds two classification strings to the inherited Wbik1dt line and exposes
 * the second of them, Itpm015, as the row's GroupValue. It satisfies IBillWbik1dt with explicit
 * members that each forward to the inherited property of the same name, so the interface and the
 * class share one set of values. An IsSameUnit flag is recomputed from the unit fields on each
 * read and ignores writes. A row whose Itpm015 is null has a null GroupValue.
 */
using Newtonsoft.Json;
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024
{
    /// <summary>
    /// Extends the shared Wbik1dt line. Itpm014 and Itpm015 carry JsonProperty so Json.NET includes
    /// them with the inherited fields, and only Itpm015 feeds GroupValue.
    /// </summary>
    public class Wbw3024Wbik1dt : Wbik1dt, IBillWbik1dt
    {
        #region K1dt列扩展属性

        /// <summary>
        /// 订单明细分类（大类）
        /// </summary>
        [JsonProperty]
        public string Itpm014 { get; set; }

        /// <summary>
        /// 订单明细分类（中类）
        /// </summary>
        [JsonProperty]
        public string Itpm015 { get; set; }

        #endregion

        /// <summary>
        /// 分组字段给列表的重写用的
        /// </summary>
        public override string GroupValue => Itpm015;

        #region 重写的字段

        /// <summary>
        /// Every member in this region returns and assigns the inherited property directly, with no
        /// conversion or check. A null set through the interface therefore clears the class value
        /// as well.
        /// </summary>
        string IBillWbik1dt.K1dt001 { get => K1dt001; set => K1dt001 = value; }
        string IBillWbik1dt.K1dt002 { get => K1dt002; set => K1dt002 = value; }
        string IBillWbik1dt.K1dt003 { get => K1dt003; set => K1dt003 = value; }
        string IBillWbik1dt.K1dt003d { get => K1dt003d; set => K1dt003d = value; }
        string IBillWbik1dt.K1dt004 { get => K1dt004; set => K1dt004 = value; }
        string IBillWbik1dt.K1dt005 { get => K1dt005; set => K1dt005 = value; }
        string IBillWbik1dt.K1dt005d { get => K1dt005d; set => K1dt005d = value; }
        string IBillWbik1dt.K1dt006 { get => K1dt006; set => K1dt006 = value; }
        string IBillWbik1dt.K1dt007 { get => K1dt007; set => K1dt007 = value; }
        string IBillWbik1dt.K1dt011 { get => K1dt011; set => K1dt011 = value; }
        string IBillWbik1dt.K1dt011d { get => K1dt011d; set => K1dt011d = value; }
        /// <summary>
        /// The members ending in n are nullable decimals, so an unset value passes through as null
        /// rather than zero.
        /// </summary>
        decimal? IBillWbik1dt.K1dt011n { get => K1dt011n; set => K1dt011n = value; }
        string IBillWbik1dt.K1dt012 { get => K1dt012; set => K1dt012 = value; }
        string IBillWbik1dt.K1dt012d { get => K1dt012d; set => K1dt012d = value; }
        decimal? IBillWbik1dt.K1dt012n { get => K1dt012n; set => K1dt012n = value; }
        string IBillWbik1dt.K1dt013 { get => K1dt013; set => K1dt013 = value; }
        string IBillWbik1dt.K1dt013d { get => K1dt013d; set => K1dt013d = value; }
        decimal? IBillWbik1dt.K1dt013n { get => K1dt013n; set => K1dt013n = value; }
        decimal? IBillWbik1dt.K1dt101 { get => K1dt101; set => K1dt101 = value; }
        decimal? IBillWbik1dt.K1dt102 { get => K1dt102; set => K1dt102 = value; }
        decimal? IBillWbik1dt.K1dt103 { get => K1dt103; set => K1dt103 = value; }
        decimal? IBillWbik1dt.K1dt104 { get => K1dt104; set => K1dt104 = value; }
        decimal? IBillWbik1dt.K1dt105 { get => K1dt105; set => K1dt105 = value; }
        decimal? IBillWbik1dt.K1dt106 { get => K1dt106; set => K1dt106 = value; }
        decimal? IBillWbik1dt.K1dt107 { get => K1dt107; set => K1dt107 = value; }
        decimal? IBillWbik1dt.K1dt108 { get => K1dt108; set => K1dt108 = value; }
        decimal? IBillWbik1dt.K1dt109 { get => K1dt109; set => K1dt109 = value; }
        decimal? IBillWbik1dt.K1dt110 { get => K1dt110; set => K1dt110 = value; }
        decimal? IBillWbik1dt.K1dt201 { get => K1dt201; set => K1dt201 = value; }
        decimal? IBillWbik1dt.K1dt202 { get => K1dt202; set => K1dt202 = value; }
        decimal? IBillWbik1dt.K1dt203 { get => K1dt203; set => K1dt203 = value; }
        decimal? IBillWbik1dt.K1dt204 { get => K1dt204; set => K1dt204 = value; }
        decimal? IBillWbik1dt.K1dt301 { get => K1dt301; set => K1dt301 = value; }
        int? IBillWbik1dt.K1dt302 { get => K1dt302; set => K1dt302 = value; }
        int? IBillWbik1dt.K1dt303 { get => K1dt303; set => K1dt303 = value; }
        int? IBillWbik1dt.K1dt304 { get => K1dt304; set => K1dt304 = value; }
        int? IBillWbik1dt.K1dt305 { get => K1dt305; set => K1dt305 = value; }
        int? IBillWbik1dt.K1dt306 { get => K1dt306; set => K1dt306 = value; }
        bool? IBillWbik1dt.K1dt401 { get => K1dt401; set => K1dt401 = value; }
        bool? IBillWbik1dt.K1dt402 { get => K1dt402; set => K1dt402 = value; }
        bool? IBillWbik1dt.K1dt403 { get => K1dt403; set => K1dt403 = value; }
        bool? IBillWbik1dt.K1dt404 { get => K1dt404; set => K1dt404 = value; }
        bool? IBillWbik1dt.K1dt405 { get => K1dt405; set => K1dt405 = value; }
        string IBillWbik1dt.K1dt501 { get => K1dt501; set => K1dt501 = value; }
        string IBillWbik1dt.K1dt502 { get => K1dt502; set => K1dt502 = value; }
        string IBillWbik1dt.K1dt503 { get => K1dt503; set => K1dt503 = value; }
        string IBillWbik1dt.K1dt504 { get => K1dt504; set => K1dt504 = value; }
        string IBillWbik1dt.K1dt505 { get => K1dt505; set => K1dt505 = value; }
        string IBillWbik1dt.K1dt506 { get => K1dt506; set => K1dt506 = value; }
        string IBillWbik1dt.K1dt507 { get => K1dt507; set => K1dt507 = value; }
        string IBillWbik1dt.K1dt508 { get => K1dt508; set => K1dt508 = value; }
        /// <summary>
        /// The Guid and DateTime members are nullable as well, and nothing here supplies defaults.
        /// Callers see null until a value is set through either the class or the interface.
        /// </summary>
        System.Guid? IBillWbik1dt.K1dt601 { get => K1dt601; set => K1dt601 = value; }
        System.Guid? IBillWbik1dt.K1dt602 { get => K1dt602; set => K1dt602 = value; }
        System.Guid? IBillWbik1dt.K1dt603 { get => K1dt603; set => K1dt603 = value; }
        System.Guid? IBillWbik1dt.K1dt700 { get => K1dt700; set => K1dt700 = value; }
        System.DateTime? IBillWbik1dt.K1dt701 { get => K1dt701; set => K1dt701 = value; }
        System.DateTime? IBillWbik1dt.K1dt702 { get => K1dt702; set => K1dt702 = value; }
        System.DateTime? IBillWbik1dt.K1dt703 { get => K1dt703; set => K1dt703 = value; }
        System.DateTime? IBillWbik1dt.K1dt704 { get => K1dt704; set => K1dt704 = value; }
        System.Guid? IBillWbik1dt.K1dt800 { get => K1dt800; set => K1dt800 = value; }
        /// <summary>
        /// Read-only through the interface: an explicit implementation must match the interface's
        /// accessors, so no setter can be offered here for this flag.
        /// </summary>
        bool? IBillWbik1dt.HasProductPicture { get => HasProductPicture; }
        int? IBillWbik1dt.Imge004 { get => Imge004; set => Imge004 = value; }
        /// <summary>
        /// Unlike the picture flag, this one is writable through the interface, and the write lands
        /// on the inherited HasProductDesc.
        /// </summary>
        bool? IBillWbik1dt.HasProductDesc { get =>         HasProductDesc;
            set => HasProductDesc = value;
        }

        #endregion

        /// <summary>
        /// Repeats the unit-match rule of Wbp3023AppDetailModel line for line. The two copies are
        /// independent, so editing one leaves the other unchanged.
        /// </summary>
        public bool IsSameUnit
        {
            // With K1dt004 "KG" and K1dt011d null, the fallback compares K1dt005 with K1dt011, so
            // "KG" against "G" there yields false. With K1dt004 and K1dt011d both "KG", the result
            // is true whatever K1dt005 and K1dt011 hold.
            get => K1dt004 == null || K1dt011d == null ? K1dt005 == K1dt011 : K1dt004 == K1dt011d;
            // Assigned values are dropped without error, so reading back after a set returns the
            // computed comparison, not the assigned value.
            set
            {
            }
        }
    }
}
