/*
 * Represents one bill detail row. It inherits the row fields from Wbik1dt, adds IsSameUnit, and
 * maps the IBillWbik1dt members onto the base fields. IsSameUnit is derived on each read from two
 * pairs of unit fields and ignores assignment, so it cannot drift from the fields it compares. The
 * same type is the detail row of Wbp3012AppValidateCartInputModel and satisfies the T constraint
 * of the Wbp3012 output models. The forwarding region adds no logic, so reading or writing through
 * the interface touches the inherited storage.
 */
using System;
using Winton.Apos.Model;
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3012
{
    public class Wbp3012AppDetailModel : Wbik1dt, IBillWbik1dt
    {
        /// <summary>
        /// IsSameUnit
        /// </summary>
        public bool IsSameUnit
        {
            // Chooses the comparison in two steps. When K1dt005d and K1dt011d are both non-null,
            // they decide alone; otherwise the K1dt005 and K1dt011 pair decides. String == is
            // ordinal and case-sensitive, and two nulls compare equal. Example: K1dt005d "X" and
            // K1dt011d "X" give true even if K1dt005 is "A" and K1dt011 is "B". With K1dt011d
            // null, K1dt005 "A" and K1dt011 "A" give true. With K1dt011d null and both K1dt005 and
            // K1dt011 null, the result is also true.
            get
            {
                // Both sides must be non-null. If only one side is set, the code drops to the
                // fallback pair instead of comparing a value with null, so "X" against null is
                // never reported as different here.
                if (K1dt005d != null && K1dt011d != null)
                {
                    return K1dt005d == K1dt011d;
                }
                else
                {
                    // The fallback pair also decides when only one of K1dt005d and K1dt011d is
                    // set. Any mismatch in that pair is then ignored.
                    return K1dt005 == K1dt011;
                }
            }
            // Assigned values are discarded, and each later read recomputes from the unit fields.
            // Example: setting false on a row whose units match still reads back true.
            set { }
        }

        #region IBillWbik1dt Members

        /// <summary>
        /// Each explicit forward is reached only through an IBillWbik1dt reference and passes get
        /// and set to the same-named base field. The interface path and direct access therefore
        /// share one stored value. If a base property is virtual, base bypasses subclass overrides
        /// on this path.
        /// </summary>
        string IBillWbik1dt.K1dt001
        {
            get
            {
                return base.K1dt001;
            }
            set
            {
                base.K1dt001 = value;
            }
        }

        string IBillWbik1dt.K1dt002
        {
            get
            {
                return base.K1dt002;
            }
            set
            {
                base.K1dt002 = value;
            }
        }

        string IBillWbik1dt.K1dt003
        {
            get
            {
                return base.K1dt003;
            }
            set
            {
                base.K1dt003 = value;
            }
        }

        /// <summary>
        /// Each plain field and its d-suffixed counterpart are forwarded separately. Nothing here
        /// keeps them in step when only one of them is written.
        /// </summary>
        string IBillWbik1dt.K1dt003d
        {
            get
            {
                return base.K1dt003d;
            }
            set
            {
                base.K1dt003d = value;
            }
        }

        string IBillWbik1dt.K1dt004
        {
            get
            {
                return base.K1dt004;
            }
            set
            {
                base.K1dt004 = value;
            }
        }

        string IBillWbik1dt.K1dt005
        {
            get
            {
                return base.K1dt005;
            }
            set
            {
                base.K1dt005 = value;
            }
        }

        /// <summary>
        /// Writing K1dt005d or K1dt011d through the interface lands on the base fields that
        /// IsSameUnit reads, so the next IsSameUnit read reflects the change. Nothing is recomputed
        /// or signalled at write time.
        /// </summary>
        string IBillWbik1dt.K1dt005d
        {
            get
            {
                return base.K1dt005d;
            }
            set
            {
                base.K1dt005d = value;
            }
        }

        string IBillWbik1dt.K1dt006
        {
            get
            {
                return base.K1dt006;
            }
            set
            {
                base.K1dt006 = value;
            }
        }

        string IBillWbik1dt.K1dt007
        {
            get
            {
                return base.K1dt007;
            }
            set
            {
                base.K1dt007 = value;
            }
        }

        string IBillWbik1dt.K1dt011
        {
            get
            {
                return base.K1dt011;
            }
            set
            {
                base.K1dt011 = value;
            }
        }

        string IBillWbik1dt.K1dt011d
        {
            get
            {
                return base.K1dt011d;
            }
            set
            {
                base.K1dt011d = value;
            }
        }

        /// <summary>
        /// A decimal? passes through without rounding, so its scale is kept: 2.500 stays 2.500.
        /// </summary>
        decimal? IBillWbik1dt.K1dt011n
        {
            get
            {
                return base.K1dt011n;
            }
            set
            {
                base.K1dt011n = value;
            }
        }

        string IBillWbik1dt.K1dt012
        {
            get
            {
                return base.K1dt012;
            }
            set
            {
                base.K1dt012 = value;
            }
        }

        string IBillWbik1dt.K1dt012d
        {
            get
            {
                return base.K1dt012d;
            }
            set
            {
                base.K1dt012d = value;
            }
        }

        decimal? IBillWbik1dt.K1dt012n
        {
            get
            {
                return base.K1dt012n;
            }
            set
            {
                base.K1dt012n = value;
            }
        }

        string IBillWbik1dt.K1dt013
        {
            get
            {
                return base.K1dt013;
            }
            set
            {
                base.K1dt013 = value;
            }
        }

        string IBillWbik1dt.K1dt013d
        {
            get
            {
                return base.K1dt013d;
            }
            set
            {
                base.K1dt013d = value;
            }
        }

        decimal? IBillWbik1dt.K1dt013n
        {
            get
            {
                return base.K1dt013n;
            }
            set
            {
                base.K1dt013n = value;
            }
        }

        /// <summary>
        /// Numeric detail values are forwarded one to one. No totals or conversions among K1dt101
        /// through K1dt110 are computed on this path, so writing one leaves the others unchanged.
        /// </summary>
        decimal? IBillWbik1dt.K1dt101
        {
            get
            {
                return base.K1dt101;
            }
            set
            {
                base.K1dt101 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt102
        {
            get
            {
                return base.K1dt102;
            }
            set
            {
                base.K1dt102 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt103
        {
            get
            {
                return base.K1dt103;
            }
            set
            {
                base.K1dt103 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt104
        {
            get
            {
                return base.K1dt104;
            }
            set
            {
                base.K1dt104 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt105
        {
            get
            {
                return base.K1dt105;
            }
            set
            {
                base.K1dt105 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt106
        {
            get
            {
                return base.K1dt106;
            }
            set
            {
                base.K1dt106 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt107
        {
            get
            {
                return base.K1dt107;
            }
            set
            {
                base.K1dt107 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt108
        {
            get
            {
                return base.K1dt108;
            }
            set
            {
                base.K1dt108 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt109
        {
            get
            {
                return base.K1dt109;
            }
            set
            {
                base.K1dt109 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt110
        {
            get
            {
                return base.K1dt110;
            }
            set
            {
                base.K1dt110 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt201
        {
            get
            {
                return base.K1dt201;
            }
            set
            {
                base.K1dt201 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt202
        {
            get
            {
                return base.K1dt202;
            }
            set
            {
                base.K1dt202 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt203
        {
            get
            {
                return base.K1dt203;
            }
            set
            {
                base.K1dt203 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt204
        {
            get
            {
                return base.K1dt204;
            }
            set
            {
                base.K1dt204 = value;
            }
        }

        decimal? IBillWbik1dt.K1dt301
        {
            get
            {
                return base.K1dt301;
            }
            set
            {
                base.K1dt301 = value;
            }
        }

        /// <summary>
        /// A null int? stays null; no zero default is substituted.
        /// </summary>
        int? IBillWbik1dt.K1dt302
        {
            get
            {
                return base.K1dt302;
            }
            set
            {
                base.K1dt302 = value;
            }
        }

        int? IBillWbik1dt.K1dt303
        {
            get
            {
                return base.K1dt303;
            }
            set
            {
                base.K1dt303 = value;
            }
        }

        int? IBillWbik1dt.K1dt304
        {
            get
            {
                return base.K1dt304;
            }
            set
            {
                base.K1dt304 = value;
            }
        }

        int? IBillWbik1dt.K1dt305
        {
            get
            {
                return base.K1dt305;
            }
            set
            {
                base.K1dt305 = value;
            }
        }

        int? IBillWbik1dt.K1dt306
        {
            get
            {
                return base.K1dt306;
            }
            set
            {
                base.K1dt306 = value;
            }
        }

        /// <summary>
        /// A bool? keeps null distinct from false; no coalescing happens on the interface path.
        /// </summary>
        bool? IBillWbik1dt.K1dt401
        {
            get
            {
                return base.K1dt401;
            }
            set
            {
                base.K1dt401 = value;
            }
        }

        bool? IBillWbik1dt.K1dt402
        {
            get
            {
                return base.K1dt402;
            }
            set
            {
                base.K1dt402 = value;
            }
        }

        bool? IBillWbik1dt.K1dt403
        {
            get
            {
                return base.K1dt403;
            }
            set
            {
                base.K1dt403 = value;
            }
        }

        bool? IBillWbik1dt.K1dt404
        {
            get
            {
                return base.K1dt404;
            }
            set
            {
                base.K1dt404 = value;
            }
        }

        bool? IBillWbik1dt.K1dt405
        {
            get
            {
                return base.K1dt405;
            }
            set
            {
                base.K1dt405 = value;
            }
        }

        string IBillWbik1dt.K1dt501
        {
            get
            {
                return base.K1dt501;
            }
            set
            {
                base.K1dt501 = value;
            }
        }

        string IBillWbik1dt.K1dt502
        {
            get
            {
                return base.K1dt502;
            }
            set
            {
                base.K1dt502 = value;
            }
        }

        string IBillWbik1dt.K1dt503
        {
            get
            {
                return base.K1dt503;
            }
            set
            {
                base.K1dt503 = value;
            }
        }

        string IBillWbik1dt.K1dt504
        {
            get
            {
                return base.K1dt504;
            }
            set
            {
                base.K1dt504 = value;
            }
        }

        string IBillWbik1dt.K1dt505
        {
            get
            {
                return base.K1dt505;
            }
            set
            {
                base.K1dt505 = value;
            }
        }

        string IBillWbik1dt.K1dt506
        {
            get
            {
                return base.K1dt506;
            }
            set
            {
                base.K1dt506 = value;
            }
        }

        string IBillWbik1dt.K1dt507
        {
            get
            {
                return base.K1dt507;
            }
            set
            {
                base.K1dt507 = value;
            }
        }

        string IBillWbik1dt.K1dt508
        {
            get
            {
                return base.K1dt508;
            }
            set
            {
                base.K1dt508 = value;
            }
        }

        /// <summary>
        /// A null Guid? stays null; no identifier is generated here.
        /// </summary>
        Guid? IBillWbik1dt.K1dt601
        {
            get
            {
                return base.K1dt601;
            }
            set
            {
                base.K1dt601 = value;
            }
        }

        Guid? IBillWbik1dt.K1dt602
        {
            get
            {
                return base.K1dt602;
            }
            set
            {
                base.K1dt602 = value;
            }
        }

        Guid? IBillWbik1dt.K1dt603
        {
            get
            {
                return base.K1dt603;
            }
            set
            {
                base.K1dt603 = value;
            }
        }

        Guid? IBillWbik1dt.K1dt700
        {
            get
            {
                return base.K1dt700;
            }
            set
            {
                base.K1dt700 = value;
            }
        }

        /// <summary>
        /// A DateTime? is copied unchanged, including its Kind; no time-zone conversion is applied.
        /// </summary>
        DateTime? IBillWbik1dt.K1dt701
        {
            get
            {
                return base.K1dt701;
            }
            set
            {
                base.K1dt701 = value;
            }
        }

        DateTime? IBillWbik1dt.K1dt702
        {
            get
            {
                return base.K1dt702;
            }
            set
            {
                base.K1dt702 = value;
            }
        }

        DateTime? IBillWbik1dt.K1dt703
        {
            get
            {
                return base.K1dt703;
            }
            set
            {
                base.K1dt703 = value;
            }
        }

        DateTime? IBillWbik1dt.K1dt704
        {
            get
            {
                return base.K1dt704;
            }
            set
            {
                base.K1dt704 = value;
            }
        }

        Guid? IBillWbik1dt.K1dt800
        {
            get
            {
                return base.K1dt800;
            }
            set
            {
                base.K1dt800 = value;
            }
        }
        /// <summary>
        /// This member is get-only here, so interface callers can read it but not set it. Its value
        /// comes from the base member alone.
        /// </summary>
        bool? IBillWbik1dt.HasProductPicture
        {
            get
            {
                return base.HasProductPicture;
            }
        }
        /// <summary>
        /// Unlike HasProductPicture, this member and HasProductDesc have setters that write
        /// straight through to the base.
        /// </summary>
        int? IBillWbik1dt.Imge004   
        {
            get
            {
                return base.Imge004;
            }
            set
            {
                base.Imge004 = value;
            }
        }

        /// <summary>
        /// A null assigned through the interface is stored as null on the base, not as false.
        /// </summary>
        bool? IBillWbik1dt.HasProductDesc {
            get
            {
                return base.HasProductDesc;
            }
            set
            {
                base.HasProductDesc = value;
            }
        }
        #endregion IBillWbik1dt Members
    }
}
