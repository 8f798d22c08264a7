/*
 * Describes one bill as returned for a single-page view. It extends BillOnePageModel with three
 * source-order columns, a map of related bill states, and two read-only button flags derived from
 * BillState. The IBillWbik1mf region maps each listed interface member onto the same-named base
 * member, so code written against the interface reads and writes the base model's storage. None of
 * these forwards adds logic, conversion or defaults. The button flags hold no state of their own
 * and are recomputed on each read, so they follow BillState as soon as it changes.
 */
using System;
using System.Collections.Generic;
using Winton.Apos.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Core.MicroOrm;
using Newtonsoft.Json;
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3011
{
    /// <summary>
    /// Wbp3011AppOnePageOutputModel
    /// </summary>
    public class Wbp3011AppOnePageOutputModel : BillOnePageModel
        , Wbp3011IWbiK1mfPoco
        , IBillWbik1mf
    {
        /// <summary>
        /// 发货日期
        /// </summary>
        [ResultColumn, JsonProperty]
        public DateTime? K1dt702
        {
            // The value is null until assigned, because DateTime? has no default date.
            // JsonProperty keeps it in Newtonsoft output even when a type serializes opted-in
            // members only.
            get;
            set;
        }

        /// <summary>
        /// 来源订单号
        /// </summary>
        [ResultColumn, JsonProperty]
        public string K1dt001
        {
            // Stays null until assigned. No check or trimming happens here, so whatever the query
            // or caller supplies is serialized as it is.
            get;
            set;
        }

        /// <summary>
        /// 来源订单FSID
        /// </summary>
        [ResultColumn, JsonProperty]
        public System.Guid? K1dt700
        {
            // Nothing in this class ties this Guid? to K1dt001. Each is set on its own, and either
            // one can be null while the other has a value.
            get;
            set;
        }

        /// <summary>
        /// 相关单据状态
        /// </summary>
        [JsonProperty]
        public Dictionary<string, DateTime?> OtherBillState { get; set; }

        #region 按钮样式定制
        /// <summary>
        /// 是否显示“删除”按钮
        /// </summary>
        [JsonProperty]
        public override bool IsDisplayDeleteButton
        {
            // Computed from BillState, with no setter: it is true only when BillState is exactly
            // 0, so any other state, including 40, hides the button. This override does not
            // consult the base implementation.
            get { return this.BillState == 0; }
        }

        /// <summary>
        /// 是否在右上角显示作废按钮
        /// </summary>
        [JsonProperty]
        public virtual bool IsDisplayConfirmedButton
        {
            // Virtual and get-only, so a subclass can redefine it. As written here, both flags
            // read the same BillState, which cannot be 0 and 40 at once, so this flag and
            // IsDisplayDeleteButton are never both true. Example: BillState 40 gives true here and
            // false for delete, and BillState 0 gives the reverse.
            get
            {
                return this.BillState == 40; //待执行
            }
        }
        #endregion

        #region IBillWbik1mf Members

        /// <summary>
        /// These explicit implementations are reached only through an IBillWbik1mf reference, while
        /// direct access on this class uses the inherited members. Each one forwards get and set to
        /// the same-named base member, so both paths share one stored value: a value set through
        /// the interface is seen at once on base.K1mf000. Calling base rather than this also means
        /// that, if the base property is virtual, an override in a subclass is bypassed on the
        /// interface path.
        /// </summary>
        string IBillWbik1mf.K1mf000
        {
            get
            {
                return base.K1mf000;
            }
            set
            {
                base.K1mf000 = value;
            }
        }

        string IBillWbik1mf.K1mf001
        {
            get
            {
                return base.K1mf001;
            }
            set
            {
                base.K1mf001 = value;
            }
        }

        string IBillWbik1mf.K1mf002
        {
            get
            {
                return base.K1mf002;
            }
            set
            {
                base.K1mf002 = value;
            }
        }

        /// <summary>
        /// Date members pass the DateTime? through unchanged, keeping both null and the value's
        /// Kind. No time-zone conversion or truncation to the date happens on this path.
        /// </summary>
        DateTime? IBillWbik1mf.K1mf003
        {
            get
            {
                return base.K1mf003;
            }
            set
            {
                base.K1mf003 = value;
            }
        }

        DateTime? IBillWbik1mf.K1mf004
        {
            get
            {
                return base.K1mf004;
            }
            set
            {
                base.K1mf004 = value;
            }
        }

        /// <summary>
        /// Nullable numbers are forwarded as they are: a null on the base stays null here, and no
        /// zero default is substituted.
        /// </summary>
        int? IBillWbik1mf.K1mf005
        {
            get
            {
                return base.K1mf005;
            }
            set
            {
                base.K1mf005 = value;
            }
        }

        /// <summary>
        /// A bool? keeps three states. Callers reading through the interface must treat null
        /// separately from false, because no coalescing is done here.
        /// </summary>
        bool? IBillWbik1mf.K1mf006
        {
            get
            {
                return base.K1mf006;
            }
            set
            {
                base.K1mf006 = value;
            }
        }

        DateTime? IBillWbik1mf.K1mf007
        {
            get
            {
                return base.K1mf007;
            }
            set
            {
                base.K1mf007 = value;
            }
        }

        bool? IBillWbik1mf.K1mf008
        {
            get
            {
                return base.K1mf008;
            }
            set
            {
                base.K1mf008 = value;
            }
        }

        string IBillWbik1mf.K1mf010
        {
            get
            {
                return base.K1mf010;
            }
            set
            {
                base.K1mf010 = value;
            }
        }

        string IBillWbik1mf.K1mf011
        {
            get
            {
                return base.K1mf011;
            }
            set
            {
                base.K1mf011 = value;
            }
        }

        string IBillWbik1mf.K1mf012
        {
            get
            {
                return base.K1mf012;
            }
            set
            {
                base.K1mf012 = value;
            }
        }

        /// <summary>
        /// The 100-series string members forward the same way. Null and empty strings pass through
        /// without normalization, and no validation of these codes is done on this path.
        /// </summary>
        string IBillWbik1mf.K1mf100
        {
            get
            {
                return base.K1mf100;
            }
            set
            {
                base.K1mf100 = value;
            }
        }

        string IBillWbik1mf.K1mf101
        {
            get
            {
                return base.K1mf101;
            }
            set
            {
                base.K1mf101 = value;
            }
        }

        string IBillWbik1mf.K1mf102
        {
            get
            {
                return base.K1mf102;
            }
            set
            {
                base.K1mf102 = value;
            }
        }

        string IBillWbik1mf.K1mf103
        {
            get
            {
                return base.K1mf103;
            }
            set
            {
                base.K1mf103 = value;
            }
        }

        string IBillWbik1mf.K1mf104
        {
            get
            {
                return base.K1mf104;
            }
            set
            {
                base.K1mf104 = value;
            }
        }

        string IBillWbik1mf.K1mf105
        {
            get
            {
                return base.K1mf105;
            }
            set
            {
                base.K1mf105 = value;
            }
        }

        string IBillWbik1mf.K1mf106
        {
            get
            {
                return base.K1mf106;
            }
            set
            {
                base.K1mf106 = value;
            }
        }

        string IBillWbik1mf.K1mf107
        {
            get
            {
                return base.K1mf107;
            }
            set
            {
                base.K1mf107 = value;
            }
        }

        bool? IBillWbik1mf.K1mf108
        {
            get
            {
                return base.K1mf108;
            }
            set
            {
                base.K1mf108 = value;
            }
        }

        bool? IBillWbik1mf.K1mf109
        {
            get
            {
                return base.K1mf109;
            }
            set
            {
                base.K1mf109 = value;
            }
        }

        string IBillWbik1mf.K1mf111
        {
            get
            {
                return base.K1mf111;
            }
            set
            {
                base.K1mf111 = value;
            }
        }

        string IBillWbik1mf.K1mf112
        {
            get
            {
                return base.K1mf112;
            }
            set
            {
                base.K1mf112 = value;
            }
        }

        string IBillWbik1mf.K1mf113
        {
            get
            {
                return base.K1mf113;
            }
            set
            {
                base.K1mf113 = value;
            }
        }

        string IBillWbik1mf.K1mf114
        {
            get
            {
                return base.K1mf114;
            }
            set
            {
                base.K1mf114 = value;
            }
        }

        string IBillWbik1mf.K1mf115
        {
            get
            {
                return base.K1mf115;
            }
            set
            {
                base.K1mf115 = value;
            }
        }

        string IBillWbik1mf.K1mf116
        {
            get
            {
                return base.K1mf116;
            }
            set
            {
                base.K1mf116 = value;
            }
        }

        string IBillWbik1mf.K1mf117
        {
            get
            {
                return base.K1mf117;
            }
            set
            {
                base.K1mf117 = value;
            }
        }

        string IBillWbik1mf.K1mf118
        {
            get
            {
                return base.K1mf118;
            }
            set
            {
                base.K1mf118 = value;
            }
        }

        string IBillWbik1mf.K1mf119
        {
            get
            {
                return base.K1mf119;
            }
            set
            {
                base.K1mf119 = value;
            }
        }

        /// <summary>
        /// Writes go straight to the base setter, so any logic in that setter also runs for
        /// interface callers. Nothing is cached on this class, so a later base write is visible
        /// here at once.
        /// </summary>
        int? IBillWbik1mf.K1mf201
        {
            get
            {
                return base.K1mf201;
            }
            set
            {
                base.K1mf201 = value;
            }
        }

        int? IBillWbik1mf.K1mf202
        {
            get
            {
                return base.K1mf202;
            }
            set
            {
                base.K1mf202 = value;
            }
        }

        int? IBillWbik1mf.K1mf203
        {
            get
            {
                return base.K1mf203;
            }
            set
            {
                base.K1mf203 = value;
            }
        }

        int? IBillWbik1mf.K1mf204
        {
            get
            {
                return base.K1mf204;
            }
            set
            {
                base.K1mf204 = value;
            }
        }

        int? IBillWbik1mf.K1mf205
        {
            get
            {
                return base.K1mf205;
            }
            set
            {
                base.K1mf205 = value;
            }
        }

        bool? IBillWbik1mf.K1mf230
        {
            get
            {
                return base.K1mf230;
            }
            set
            {
                base.K1mf230 = value;
            }
        }

        /// <summary>
        /// A decimal? keeps its scale across the forward because the value is copied without
        /// rounding. For example, 12.50 stays 12.50 and does not become 12.5.
        /// </summary>
        decimal? IBillWbik1mf.K1mf301
        {
            get
            {
                return base.K1mf301;
            }
            set
            {
                base.K1mf301 = value;
            }
        }

        decimal? IBillWbik1mf.K1mf302
        {
            get
            {
                return base.K1mf302;
            }
            set
            {
                base.K1mf302 = value;
            }
        }

        decimal? IBillWbik1mf.K1mf303
        {
            get
            {
                return base.K1mf303;
            }
            set
            {
                base.K1mf303 = value;
            }
        }

        decimal? IBillWbik1mf.K1mf304
        {
            get
            {
                return base.K1mf304;
            }
            set
            {
                base.K1mf304 = value;
            }
        }

        decimal? IBillWbik1mf.K1mf305
        {
            get
            {
                return base.K1mf305;
            }
            set
            {
                base.K1mf305 = value;
            }
        }

        DateTime? IBillWbik1mf.K1mf401
        {
            get
            {
                return base.K1mf401;
            }
            set
            {
                base.K1mf401 = value;
            }
        }

        DateTime? IBillWbik1mf.K1mf402
        {
            get
            {
                return base.K1mf402;
            }
            set
            {
                base.K1mf402 = value;
            }
        }

        DateTime? IBillWbik1mf.K1mf403
        {
            get
            {
                return base.K1mf403;
            }
            set
            {
                base.K1mf403 = value;
            }
        }

        DateTime? IBillWbik1mf.K1mf404
        {
            get
            {
                return base.K1mf404;
            }
            set
            {
                base.K1mf404 = value;
            }
        }

        DateTime? IBillWbik1mf.K1mf407
        {
            get
            {
                return base.K1mf407;
            }
            set
            {
                base.K1mf407 = value;
            }
        }

        string IBillWbik1mf.K1mf500
        {
            get
            {
                return base.K1mf500;
            }
            set
            {
                base.K1mf500 = value;
            }
        }

        DateTime? IBillWbik1mf.K1mf600
        {
            get
            {
                return base.K1mf600;
            }
            set
            {
                base.K1mf600 = value;
            }
        }

        /// <summary>
        /// A null Guid? stays null; no new identifier is generated when the value is missing.
        /// </summary>
        Guid? IBillWbik1mf.K1mf800
        {
            get
            {
                return base.K1mf800;
            }
            set
            {
                base.K1mf800 = value;
            }
        }

        int? IBillWbik1mf.K1mf805
        {
            get
            {
                return base.K1mf805;
            }
            set
            {
                base.K1mf805 = value;
            }
        }

        /// <summary>
        /// The interface path exposes setters for these members too. Code that holds only an
        /// IBillWbik1mf reference can therefore change any of them on this bill.
        /// </summary>
        int? IBillWbik1mf.K1mf930
        {
            get
            {
                return base.K1mf930;
            }
            set
            {
                base.K1mf930 = value;
            }
        }

        string IBillWbik1mf.K1mf931
        {
            get
            {
                return base.K1mf931;
            }
            set
            {
                base.K1mf931 = value;
            }
        }

        DateTime? IBillWbik1mf.K1mf997
        {
            get
            {
                return base.K1mf997;
            }
            set
            {
                base.K1mf997 = value;
            }
        }

        /// <summary>
        /// A member added to IBillWbik1mf compiles without a forward here only if the base already
        /// exposes a matching public member. Otherwise a new explicit forward like these is needed.
        /// </summary>
        DateTime? IBillWbik1mf.K1mf999
        {
            get
            {
                return base.K1mf999;
            }
            set
            {
                base.K1mf999 = value;
            }
        }
        #endregion IBillWbik1mf Members
    }
}
