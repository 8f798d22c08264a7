/*
 * Page-row model for a bill list that adds detail-row fields K1dt001 and K1dt700 and button flags
 * to BillOnePageModel, and exposes the inherited header fields through IBillWbik1mf. Each explicit
 * interface property forwards its get and set to the inherited property of the same name. Code
 * that sees the row only as IBillWbik1mf therefore reads and writes the same values the list
 * shows. The edit flag is derived from K1mf006, so a write to K1mf006 through the interface
 * changes it. The commit flag is a constant false.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3005
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Winton.Lanvivex.Service.Model;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// APP单据分页数据
    /// </summary>
    public class Wbp3005AppOnePageOutputModel : BillOnePageModel, Wbp3005IWbiK1mfPoco, IBillWbik1mf
    {
        /// <summary>
        /// 选取的单号
        /// </summary>
        [JsonProperty, ResultColumn]
        public string K1dt001 { get; set; }

        /// <summary>
        /// K1dt700来自主档的GUID
        /// </summary>
        [JsonProperty, ResultColumn]
        public System.Guid? K1dt700 { get; set; }

        /// <summary>
        /// 是否显示单据编辑按钮
        /// </summary>
        [JsonProperty]
        public override bool IsDisplayEditButton
        {
            get
            {
                // Edit is offered unless K1mf006 is true: null gives true, false gives true, and
                // true gives false. K1mf006 can also be set through IBillWbik1mf.K1mf006 below,
                // and the flag follows such writes on the next read.
                return this.K1mf006.HasValue ? !this.K1mf006.Value : true;
            }
        }

        /// <summary>
        /// 是否显示单据确认按钮
        /// </summary>
        [JsonProperty]
        public override bool IsDisplayCommitButton
        {
            get
            {
                // Fixed at false whatever the row's state, overriding the base flag, so rows of
                // this kind never show a commit button.
                return false;
            }
        }

        /// <summary>
        /// 其他单据状态
        /// </summary>
        [JsonProperty]
        public Dictionary<string, System.DateTime?> OtherBillState { get; set; }

        #region IWbiK1mfPoco

        /// <summary>
        /// In an explicit implementation, the simple name K1mf000 resolves to the inherited
        /// property and not back to this member, so the accessor does not recurse. Casting this to
        /// IBillWbik1mf inside the accessor would call itself without end.
        /// </summary>
        string IBillWbik1mf.K1mf000
        {
            // Returns the inherited value unchanged, with no conversion or defaulting, so a null
            // base value comes back as null.
            get
            {
                return K1mf000;
            }

            // Assigns straight to the inherited property, so any logic in that property's setter
            // also runs for writes made through the interface.
            set
            {
                K1mf000 = value;
            }
        }
        /// <summary>
        /// Because IBillWbik1mf is listed in this class's own base list, interface calls reach
        /// these explicit members even if a base type already implements the interface.
        /// </summary>
        string IBillWbik1mf.K1mf001
        {
            get
            {
                return K1mf001;
            }

            set
            {
                K1mf001 = value;
            }
        }
        string IBillWbik1mf.K1mf002
        {
            get
            {
                return K1mf002;
            }

            set
            {
                K1mf002 = value;
            }
        }
        /// <summary>
        /// Nullable DateTime fields pass through as they are; a null written through the interface
        /// clears the inherited value rather than being ignored.
        /// </summary>
        System.DateTime? IBillWbik1mf.K1mf003
        {
            get
            {
                return K1mf003;
            }

            set
            {
                K1mf003 = value;
            }
        }
        System.DateTime? IBillWbik1mf.K1mf004
        {
            get
            {
                return K1mf004;
            }

            set
            {
                K1mf004 = value;
            }
        }
        /// <summary>
        /// int? members keep the base type, so no narrowing or rounding happens between the
        /// interface and the class.
        /// </summary>
        int? IBillWbik1mf.K1mf005
        {
            get
            {
                return K1mf005;
            }

            set
            {
                K1mf005 = value;
            }
        }
        /// <summary>
        /// K1mf006 is the field IsDisplayEditButton reads. Setting it to true through this member
        /// hides the edit button for the row, while null or false shows it.
        /// </summary>
        bool? IBillWbik1mf.K1mf006
        {
            get
            {
                return K1mf006;
            }

            set
            {
                K1mf006 = value;
            }
        }
        System.DateTime? IBillWbik1mf.K1mf007
        {
            get
            {
                return K1mf007;
            }

            set
            {
                K1mf007 = value;
            }
        }
        /// <summary>
        /// bool? members keep all three states. Null is not folded into false here, which matters
        /// for readers that test HasValue, as IsDisplayEditButton does.
        /// </summary>
        bool? IBillWbik1mf.K1mf008
        {
            get
            {
                return K1mf008;
            }

            set
            {
                K1mf008 = value;
            }
        }
        /// <summary>
        /// String members pass references through, so an empty string and null stay distinct.
        /// </summary>
        string IBillWbik1mf.K1mf010
        {
            get
            {
                return K1mf010;
            }

            set
            {
                K1mf010 = value;
            }
        }
        string IBillWbik1mf.K1mf011
        {
            get
            {
                return K1mf011;
            }

            set
            {
                K1mf011 = value;
            }
        }
        string IBillWbik1mf.K1mf012
        {
            get
            {
                return K1mf012;
            }

            set
            {
                K1mf012 = value;
            }
        }
        /// <summary>
        /// The K1mf100 to K1mf107 strings follow the same pass-through pattern; each name must
        /// resolve to an accessible inherited property for the class to compile.
        /// </summary>
        string IBillWbik1mf.K1mf100
        {
            get
            {
                return K1mf100;
            }

            set
            {
                K1mf100 = value;
            }
        }
        string IBillWbik1mf.K1mf101
        {
            get
            {
                return K1mf101;
            }

            set
            {
                K1mf101 = value;
            }
        }
        string IBillWbik1mf.K1mf102
        {
            get
            {
                return K1mf102;
            }

            set
            {
                K1mf102 = value;
            }
        }
        string IBillWbik1mf.K1mf103
        {
            get
            {
                return K1mf103;
            }

            set
            {
                K1mf103 = value;
            }
        }
        string IBillWbik1mf.K1mf104
        {
            get
            {
                return K1mf104;
            }

            set
            {
                K1mf104 = value;
            }
        }
        string IBillWbik1mf.K1mf105
        {
            get
            {
                return K1mf105;
            }

            set
            {
                K1mf105 = value;
            }
        }
        string IBillWbik1mf.K1mf106
        {
            get
            {
                return K1mf106;
            }

            set
            {
                K1mf106 = value;
            }
        }
        string IBillWbik1mf.K1mf107
        {
            get
            {
                return K1mf107;
            }

            set
            {
                K1mf107 = value;
            }
        }
        /// <summary>
        /// K1mf108 and K1mf109 are bool? like K1mf006, but no display flag in this class depends on
        /// them.
        /// </summary>
        bool? IBillWbik1mf.K1mf108
        {
            get
            {
                return K1mf108;
            }

            set
            {
                K1mf108 = value;
            }
        }
        bool? IBillWbik1mf.K1mf109
        {
            get
            {
                return K1mf109;
            }

            set
            {
                K1mf109 = value;
            }
        }
        /// <summary>
        /// Strings K1mf111 to K1mf119 forward in the same way, each with its own accessor pair and
        /// no state shared between them.
        /// </summary>
        string IBillWbik1mf.K1mf111
        {
            get
            {
                return K1mf111;
            }

            set
            {
                K1mf111 = value;
            }
        }
        string IBillWbik1mf.K1mf112
        {
            get
            {
                return K1mf112;
            }

            set
            {
                K1mf112 = value;
            }
        }
        string IBillWbik1mf.K1mf113
        {
            get
            {
                return K1mf113;
            }

            set
            {
                K1mf113 = value;
            }
        }
        string IBillWbik1mf.K1mf114
        {
            get
            {
                return K1mf114;
            }

            set
            {
                K1mf114 = value;
            }
        }
        string IBillWbik1mf.K1mf115
        {
            get
            {
                return K1mf115;
            }

            set
            {
                K1mf115 = value;
            }
        }
        string IBillWbik1mf.K1mf116
        {
            get
            {
                return K1mf116;
            }

            set
            {
                K1mf116 = value;
            }
        }
        string IBillWbik1mf.K1mf117
        {
            get
            {
                return K1mf117;
            }

            set
            {
                K1mf117 = value;
            }
        }
        string IBillWbik1mf.K1mf118
        {
            get
            {
                return K1mf118;
            }

            set
            {
                K1mf118 = value;
            }
        }
        string IBillWbik1mf.K1mf119
        {
            get
            {
                return K1mf119;
            }

            set
            {
                K1mf119 = value;
            }
        }
        /// <summary>
        /// Integer fields K1mf201 to K1mf205 stay nullable end to end, so an unset value reads as
        /// null, not zero.
        /// </summary>
        int? IBillWbik1mf.K1mf201
        {
            get
            {
                return K1mf201;
            }

            set
            {
                K1mf201 = value;
            }
        }
        int? IBillWbik1mf.K1mf202
        {
            get
            {
                return K1mf202;
            }

            set
            {
                K1mf202 = value;
            }
        }
        int? IBillWbik1mf.K1mf203
        {
            get
            {
                return K1mf203;
            }

            set
            {
                K1mf203 = value;
            }
        }
        int? IBillWbik1mf.K1mf204
        {
            get
            {
                return K1mf204;
            }

            set
            {
                K1mf204 = value;
            }
        }
        int? IBillWbik1mf.K1mf205
        {
            get
            {
                return K1mf205;
            }

            set
            {
                K1mf205 = value;
            }
        }
        /// <summary>
        /// K1mf230 is a separate bool? flag; like K1mf008, it has no effect on the button flags
        /// here.
        /// </summary>
        bool? IBillWbik1mf.K1mf230
        {
            get
            {
                return K1mf230;
            }

            set
            {
                K1mf230 = value;
            }
        }
        /// <summary>
        /// decimal? amounts K1mf301 to K1mf305 pass through at full decimal precision, with no
        /// rounding in either accessor.
        /// </summary>
        decimal? IBillWbik1mf.K1mf301
        {
            get
            {
                return K1mf301;
            }

            set
            {
                K1mf301 = value;
            }
        }
        decimal? IBillWbik1mf.K1mf302
        {
            get
            {
                return K1mf302;
            }

            set
            {
                K1mf302 = value;
            }
        }
        decimal? IBillWbik1mf.K1mf303
        {
            get
            {
                return K1mf303;
            }

            set
            {
                K1mf303 = value;
            }
        }
        decimal? IBillWbik1mf.K1mf304
        {
            get
            {
                return K1mf304;
            }

            set
            {
                K1mf304 = value;
            }
        }
        decimal? IBillWbik1mf.K1mf305
        {
            get
            {
                return K1mf305;
            }

            set
            {
                K1mf305 = value;
            }
        }
        /// <summary>
        /// Date fields K1mf401 to K1mf404 and K1mf407 copy the whole DateTime? value, Kind
        /// included, since DateTime is a value type.
        /// </summary>
        System.DateTime? IBillWbik1mf.K1mf401
        {
            get
            {
                return K1mf401;
            }

            set
            {
                K1mf401 = value;
            }
        }
        System.DateTime? IBillWbik1mf.K1mf402
        {
            get
            {
                return K1mf402;
            }

            set
            {
                K1mf402 = value;
            }
        }
        System.DateTime? IBillWbik1mf.K1mf403
        {
            get
            {
                return K1mf403;
            }

            set
            {
                K1mf403 = value;
            }
        }
        System.DateTime? IBillWbik1mf.K1mf404
        {
            get
            {
                return K1mf404;
            }

            set
            {
                K1mf404 = value;
            }
        }
        System.DateTime? IBillWbik1mf.K1mf407
        {
            get
            {
                return K1mf407;
            }

            set
            {
                K1mf407 = value;
            }
        }
        string IBillWbik1mf.K1mf500
        {
            get
            {
                return K1mf500;
            }

            set
            {
                K1mf500 = value;
            }
        }
        System.DateTime? IBillWbik1mf.K1mf600
        {
            get
            {
                return K1mf600;
            }

            set
            {
                K1mf600 = value;
            }
        }
        /// <summary>
        /// Guid? K1mf800 passes through, and Guid.Empty and null remain different values.
        /// </summary>
        System.Guid? IBillWbik1mf.K1mf800
        {
            get
            {
                return K1mf800;
            }

            set
            {
                K1mf800 = value;
            }
        }
        /// <summary>
        /// K1mf805 and K1mf930 are int? pass-throughs that treat null the same way as K1mf201.
        /// </summary>
        int? IBillWbik1mf.K1mf805
        {
            get
            {
                return K1mf805;
            }

            set
            {
                K1mf805 = value;
            }
        }
        int? IBillWbik1mf.K1mf930
        {
            get
            {
                return K1mf930;
            }

            set
            {
                K1mf930 = value;
            }
        }
        string IBillWbik1mf.K1mf931
        {
            get
            {
                return K1mf931;
            }

            set
            {
                K1mf931 = value;
            }
        }
        /// <summary>
        /// K1mf997 and K1mf999 forward the same way as the other dates; like every member in this
        /// region, they add no validation.
        /// </summary>
        System.DateTime? IBillWbik1mf.K1mf997
        {
            get
            {
                return K1mf997;
            }

            set
            {
                K1mf997 = value;
            }
        }
        System.DateTime? IBillWbik1mf.K1mf999
        {
            get
            {
                return K1mf999;
            }

            set
            {
                K1mf999 = value;
            }
        }
        #endregion
    }
}
