/*
 * App detail row that adds a stored difference quantity with change notification and a row kind,
 * and re-implements IBillWbik1dt explicitly. Each explicit interface property forwards to the
 * inherited member of the same name. A row handled as IBillWbik1dt therefore reads and writes
 * exactly the fields the base row holds. ChaYiIQTY is separate storage: nothing in this class
 * derives it from K1dt107 or K1dt108, so changing those leaves it untouched until it is assigned
 * again.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010
{
    using System;
    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// app模型
    /// </summary>
    public class Wbp3010AppDetailModel : Wbik1dt, IBillWbik1dt
    {
        /// <summary>
        /// Private auto-property used as the backing store. Keeping it separate lets the public
        /// setter add notification, while reads through the getter never raise anything.
        /// </summary>
        private decimal? _ChaYiIQTY { get; set; }

        /// <summary>
        /// K1dt107差异数量(自动计算字段): K1dt107-K1dt108
        /// </summary>
        public decimal? ChaYiIQTY
        {
            // Returns the last assigned value, which is null until the first set because nothing
            // here initializes it.
            get { return _ChaYiIQTY; }
            // The ChaYiIQTY setter is the only path that both stores the value and notifies; a
            // direct write to _ChaYiIQTY inside the class would skip the notification.
            set
            {
                // The value is stored before notifying, so listeners that read ChaYiIQTY in their
                // handler see the new value.
                _ChaYiIQTY = value;
                // Raised on every assignment, even when the value is unchanged. The literal must
                // equal the property name, or a rename would keep notifying under the old name.
                OnPropertyChanged("ChaYiIQTY");
            }
        }

        /// <summary>
        /// 明细行类型（报条1，生鲜2），用于前端照相上传
        /// </summary>
        public int? RecordKind { get; set; }

        #region IBillWbik1dt

        /// <summary>
        /// Listing IBillWbik1dt on this class makes these explicit members the ones that interface
        /// calls reach, even if the base row already implements the interface.
        /// </summary>
        string IBillWbik1dt.K1dt001
        {
            get
            {
                // The simple name K1dt001 binds to the inherited property and not to this explicit
                // member, so the accessor does not recurse.
                return K1dt001;
            }

            set
            {
                // Assigns to the inherited property, so any logic in its setter also runs for
                // writes made through the interface.
                K1dt001 = value;
            }
        }
        string IBillWbik1dt.K1dt002
        {
            get
            {
                return K1dt002;
            }

            set
            {
                K1dt002 = value;
            }
        }
        string IBillWbik1dt.K1dt003
        {
            get
            {
                return K1dt003;
            }

            set
            {
                K1dt003 = value;
            }
        }
        /// <summary>
        /// The d-suffixed strings forward separately from their plain partners, so writing K1dt003
        /// through the interface leaves K1dt003d as it was.
        /// </summary>
        string IBillWbik1dt.K1dt003d
        {
            get
            {
                return K1dt003d;
            }

            set
            {
                K1dt003d = value;
            }
        }
        string IBillWbik1dt.K1dt004
        {
            get
            {
                return K1dt004;
            }

            set
            {
                K1dt004 = value;
            }
        }
        string IBillWbik1dt.K1dt005
        {
            get
            {
                return K1dt005;
            }

            set
            {
                K1dt005 = value;
            }
        }
        /// <summary>
        /// K1dt005 and K1dt005d are separate members, as with K1dt003; changing one through the
        /// interface does not update the other.
        /// </summary>
        string IBillWbik1dt.K1dt005d
        {
            get
            {
                return K1dt005d;
            }

            set
            {
                K1dt005d = value;
            }
        }
        string IBillWbik1dt.K1dt006
        {
            get
            {
                return K1dt006;
            }

            set
            {
                K1dt006 = value;
            }
        }
        string IBillWbik1dt.K1dt007
        {
            get
            {
                return K1dt007;
            }

            set
            {
                K1dt007 = value;
            }
        }
        /// <summary>
        /// K1dt011, K1dt011d and K1dt011n are three independent properties. The interface offers no
        /// way to set them together, so changing one leaves the other two as they were.
        /// </summary>
        string IBillWbik1dt.K1dt011
        {
            get
            {
                return K1dt011;
            }

            set
            {
                K1dt011 = value;
            }
        }
        string IBillWbik1dt.K1dt011d
        {
            get
            {
                return K1dt011d;
            }

            set
            {
                K1dt011d = value;
            }
        }
        /// <summary>
        /// decimal? pass-through, with no rounding or scaling between the interface and the class.
        /// </summary>
        decimal? IBillWbik1dt.K1dt011n
        {
            get
            {
                return K1dt011n;
            }

            set
            {
                K1dt011n = value;
            }
        }
        /// <summary>
        /// The K1dt012 and K1dt013 triplets repeat the K1dt011 pattern: the code, the d variant and
        /// the n variant each forward on their own.
        /// </summary>
        string IBillWbik1dt.K1dt012
        {
            get
            {
                return K1dt012;
            }

            set
            {
                K1dt012 = value;
            }
        }
        string IBillWbik1dt.K1dt012d
        {
            get
            {
                return K1dt012d;
            }

            set
            {
                K1dt012d = value;
            }
        }
        decimal? IBillWbik1dt.K1dt012n
        {
            get
            {
                return K1dt012n;
            }

            set
            {
                K1dt012n = value;
            }
        }
        string IBillWbik1dt.K1dt013
        {
            get
            {
                return K1dt013;
            }

            set
            {
                K1dt013 = value;
            }
        }
        string IBillWbik1dt.K1dt013d
        {
            get
            {
                return K1dt013d;
            }

            set
            {
                K1dt013d = value;
            }
        }
        decimal? IBillWbik1dt.K1dt013n
        {
            get
            {
                return K1dt013n;
            }

            set
            {
                K1dt013n = value;
            }
        }
        /// <summary>
        /// Decimals K1dt101 to K1dt110 forward unchanged, each with its own accessor pair and no
        /// shared state.
        /// </summary>
        decimal? IBillWbik1dt.K1dt101
        {
            get
            {
                return K1dt101;
            }

            set
            {
                K1dt101 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt102
        {
            get
            {
                return K1dt102;
            }

            set
            {
                K1dt102 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt103
        {
            get
            {
                return K1dt103;
            }

            set
            {
                K1dt103 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt104
        {
            get
            {
                return K1dt104;
            }

            set
            {
                K1dt104 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt105
        {
            get
            {
                return K1dt105;
            }

            set
            {
                K1dt105 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt106
        {
            get
            {
                return K1dt106;
            }

            set
            {
                K1dt106 = value;
            }
        }
        /// <summary>
        /// Writing K1dt107 here does not touch ChaYiIQTY or raise a ChaYiIQTY notification; only
        /// the ChaYiIQTY setter does that.
        /// </summary>
        decimal? IBillWbik1dt.K1dt107
        {
            get
            {
                return K1dt107;
            }

            set
            {
                K1dt107 = value;
            }
        }
        /// <summary>
        /// The same holds for K1dt108: the stored difference keeps its old value after this write.
        /// </summary>
        decimal? IBillWbik1dt.K1dt108
        {
            get
            {
                return K1dt108;
            }

            set
            {
                K1dt108 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt109
        {
            get
            {
                return K1dt109;
            }

            set
            {
                K1dt109 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt110
        {
            get
            {
                return K1dt110;
            }

            set
            {
                K1dt110 = value;
            }
        }
        /// <summary>
        /// K1dt201 to K1dt204 are further decimal? pass-throughs, and null stays null rather than
        /// becoming zero.
        /// </summary>
        decimal? IBillWbik1dt.K1dt201
        {
            get
            {
                return K1dt201;
            }

            set
            {
                K1dt201 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt202
        {
            get
            {
                return K1dt202;
            }

            set
            {
                K1dt202 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt203
        {
            get
            {
                return K1dt203;
            }

            set
            {
                K1dt203 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt204
        {
            get
            {
                return K1dt204;
            }

            set
            {
                K1dt204 = value;
            }
        }
        decimal? IBillWbik1dt.K1dt301
        {
            get
            {
                return K1dt301;
            }

            set
            {
                K1dt301 = value;
            }
        }
        /// <summary>
        /// K1dt302 to K1dt306 are int?, whereas K1dt301 is decimal?, so the 300 range does not
        /// share one type.
        /// </summary>
        int? IBillWbik1dt.K1dt302
        {
            get
            {
                return K1dt302;
            }

            set
            {
                K1dt302 = value;
            }
        }
        int? IBillWbik1dt.K1dt303
        {
            get
            {
                return K1dt303;
            }

            set
            {
                K1dt303 = value;
            }
        }
        int? IBillWbik1dt.K1dt304
        {
            get
            {
                return K1dt304;
            }

            set
            {
                K1dt304 = value;
            }
        }
        int? IBillWbik1dt.K1dt305
        {
            get
            {
                return K1dt305;
            }

            set
            {
                K1dt305 = value;
            }
        }
        int? IBillWbik1dt.K1dt306
        {
            get
            {
                return K1dt306;
            }

            set
            {
                K1dt306 = value;
            }
        }
        /// <summary>
        /// Flags K1dt401 to K1dt405 keep all three states; null is passed through and is not read
        /// as false.
        /// </summary>
        bool? IBillWbik1dt.K1dt401
        {
            get
            {
                return K1dt401;
            }

            set
            {
                K1dt401 = value;
            }
        }
        bool? IBillWbik1dt.K1dt402
        {
            get
            {
                return K1dt402;
            }

            set
            {
                K1dt402 = value;
            }
        }
        bool? IBillWbik1dt.K1dt403
        {
            get
            {
                return K1dt403;
            }

            set
            {
                K1dt403 = value;
            }
        }
        bool? IBillWbik1dt.K1dt404
        {
            get
            {
                return K1dt404;
            }

            set
            {
                K1dt404 = value;
            }
        }
        bool? IBillWbik1dt.K1dt405
        {
            get
            {
                return K1dt405;
            }

            set
            {
                K1dt405 = value;
            }
        }
        /// <summary>
        /// Strings K1dt501 to K1dt508 forward as references, so empty and null stay distinct.
        /// </summary>
        string IBillWbik1dt.K1dt501
        {
            get
            {
                return K1dt501;
            }

            set
            {
                K1dt501 = value;
            }
        }
        string IBillWbik1dt.K1dt502
        {
            get
            {
                return K1dt502;
            }

            set
            {
                K1dt502 = value;
            }
        }
        string IBillWbik1dt.K1dt503
        {
            get
            {
                return K1dt503;
            }

            set
            {
                K1dt503 = value;
            }
        }
        string IBillWbik1dt.K1dt504
        {
            get
            {
                return K1dt504;
            }

            set
            {
                K1dt504 = value;
            }
        }
        string IBillWbik1dt.K1dt505
        {
            get
            {
                return K1dt505;
            }

            set
            {
                K1dt505 = value;
            }
        }
        string IBillWbik1dt.K1dt506
        {
            get
            {
                return K1dt506;
            }

            set
            {
                K1dt506 = value;
            }
        }
        string IBillWbik1dt.K1dt507
        {
            get
            {
                return K1dt507;
            }

            set
            {
                K1dt507 = value;
            }
        }
        string IBillWbik1dt.K1dt508
        {
            get
            {
                return K1dt508;
            }

            set
            {
                K1dt508 = value;
            }
        }
        /// <summary>
        /// Guid? fields K1dt601 to K1dt603 pass through, and Guid.Empty and null remain different
        /// values.
        /// </summary>
        Guid? IBillWbik1dt.K1dt601
        {
            get
            {
                return K1dt601;
            }

            set
            {
                K1dt601 = value;
            }
        }
        Guid? IBillWbik1dt.K1dt602
        {
            get
            {
                return K1dt602;
            }

            set
            {
                K1dt602 = value;
            }
        }
        Guid? IBillWbik1dt.K1dt603
        {
            get
            {
                return K1dt603;
            }

            set
            {
                K1dt603 = value;
            }
        }
        /// <summary>
        /// K1dt700 forwards the same way; a null written here clears the inherited value rather
        /// than being skipped.
        /// </summary>
        Guid? IBillWbik1dt.K1dt700
        {
            get
            {
                return K1dt700;
            }

            set
            {
                K1dt700 = value;
            }
        }
        /// <summary>
        /// DateTime? values K1dt701 to K1dt704 are copied whole, Kind included, because DateTime is
        /// a value type.
        /// </summary>
        DateTime? IBillWbik1dt.K1dt701
        {
            get
            {
                return K1dt701;
            }

            set
            {
                K1dt701 = value;
            }
        }
        DateTime? IBillWbik1dt.K1dt702
        {
            get
            {
                return K1dt702;
            }

            set
            {
                K1dt702 = value;
            }
        }
        DateTime? IBillWbik1dt.K1dt703
        {
            get
            {
                return K1dt703;
            }

            set
            {
                K1dt703 = value;
            }
        }
        DateTime? IBillWbik1dt.K1dt704
        {
            get
            {
                return K1dt704;
            }

            set
            {
                K1dt704 = value;
            }
        }
        /// <summary>
        /// K1dt800 is a Guid? pass-through like K1dt700.
        /// </summary>
        Guid? IBillWbik1dt.K1dt800
        {
            get
            {
                return K1dt800;
            }

            set
            {
                K1dt800 = value;
            }
        }
        /// <summary>
        /// An explicit implementation must match the interface's accessors, so this getter-only
        /// form means HasProductPicture cannot be set through IBillWbik1dt.
        /// </summary>
        bool? IBillWbik1dt.HasProductPicture
        {
            get { return HasProductPicture; }
        }
        /// <summary>
        /// Imge004 is int? and can be both read and written through the interface, unlike
        /// HasProductPicture.
        /// </summary>
        int? IBillWbik1dt.Imge004
        {
            get
            {
                return Imge004;
            }

            set
            {
                Imge004 = value;
            }
        }
        /// <summary>
        /// Unlike HasProductPicture, HasProductDesc has both accessors, so the interface can change
        /// it.
        /// </summary>
        bool? IBillWbik1dt.HasProductDesc
        {
            get
            {
                return HasProductDesc;
            }
            set
            {
                HasProductDesc = value;
            }
        }
        #endregion
    }
}
