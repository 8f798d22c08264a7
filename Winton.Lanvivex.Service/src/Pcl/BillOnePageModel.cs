/*
 * Exposes a Wbik1mf bill header through the IBillOnePageModel set of interfaces. Each member shown
 * is an explicit interface implementation: its getter returns, and its setter assigns, the Wbik1mf
 * property of the same name through base. The interface view and the class view therefore share
 * one stored value. K1mf006 and K1mf007 are implemented once for IBillWbik1mf and once for
 * IBillStatus, and both pairs reach the same base properties.
 */
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl
{
    /// <summary>
    /// Declares no members of its own; it bundles the three interfaces so one type can be passed
    /// where all three are needed.
    /// </summary>
    public interface IBillOnePageModel : IBillWbik1mf, IBillStatus, IBillDisplayCommand
    {
    }

    /// <summary>
    /// Because the members below are explicit, they are reachable only through an IBillWbik1mf or
    /// IBillStatus reference. Code holding a BillOnePageModel or Wbik1mf reference reads the base
    /// properties directly and gets the same values.
    /// </summary>
    public class BillOnePageModel : Wbik1mf, IBillOnePageModel
    {
        /// <summary>
        /// An explicit property's type must match the interface member exactly, so if IBillWbik1mf
        /// changes the type of K1mf000, this declaration must change with it.
        /// </summary>
        string IBillWbik1mf.K1mf000
        {
            get
            {
                // base.K1mf000 is a non-virtual call to the Wbik1mf implementation, so an override
                // of K1mf000 in a subclass of BillOnePageModel would not be seen through the
                // interface.
                return base.K1mf000;
            }

            set
            {
                // The setter writes straight into Wbik1mf's storage, so a value set through the
                // interface is the value that Wbik1mf-typed code reads back.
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
        /// The DateTime? value passes through untouched, so a null date stays null in both views.
        /// </summary>
        System.DateTime? IBillWbik1mf.K1mf003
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

        System.DateTime? IBillWbik1mf.K1mf004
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
        /// No range check or conversion happens here; any int? value, null included, reaches
        /// base.K1mf005 as given.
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
        /// This bool? keeps all three states, with null not folded into false. IBillStatus.K1mf006
        /// further down targets the same base property.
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

        System.DateTime? IBillWbik1mf.K1mf007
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

        /// <summary>
        /// Strings pass through with no trimming and no mapping of null to empty, so blank and null
        /// stay distinct.
        /// </summary>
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
        /// This is the header's own K1mf100. The K1mf100 declared on BillInputModel is a separate
        /// property on another type, and this forwarder does not link the two.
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

        /// <summary>
        /// K1mf111 through K1mf119 are separate string properties, and each forwarder touches only
        /// its own base member.
        /// </summary>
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
        /// The int? members K1mf201 to K1mf205 each forward to their own base property and share no
        /// state.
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
        /// decimal? amounts are neither rounded nor scaled on the way through, so the base keeps
        /// full precision.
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

        /// <summary>
        /// The DateTime? members K1mf401 to K1mf407 forward with no time-zone or Kind conversion,
        /// so the stored value keeps the Kind it was given.
        /// </summary>
        System.DateTime? IBillWbik1mf.K1mf401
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

        System.DateTime? IBillWbik1mf.K1mf402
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

        System.DateTime? IBillWbik1mf.K1mf403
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

        System.DateTime? IBillWbik1mf.K1mf404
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

        System.DateTime? IBillWbik1mf.K1mf407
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

        /// <summary>
        /// No default is applied when null is assigned to K1mf600; base.K1mf600 becomes null.
        /// </summary>
        System.DateTime? IBillWbik1mf.K1mf600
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
        /// The Guid? passes through unchanged. BillInputModel declares its own Guid? K1mf800 on a
        /// separate type, and this forwarder reads only Wbik1mf's value.
        /// </summary>
        System.Guid? IBillWbik1mf.K1mf800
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
        /// K1mf930 (int?) and K1mf931 (string) are independent base properties, each with its own
        /// forwarder.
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

        /// <summary>
        /// K1mf997 and K1mf999 are both DateTime? and are stored only in Wbik1mf, like every other
        /// forwarded value.
        /// </summary>
        System.DateTime? IBillWbik1mf.K1mf997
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

        System.DateTime? IBillWbik1mf.K1mf999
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

        /// <summary>
        /// This is the second implementation of K1mf006, for IBillStatus. It and
        /// IBillWbik1mf.K1mf006 share base.K1mf006, so a write through either interface is visible
        /// through the other.
        /// </summary>
        bool? IBillStatus.K1mf006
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

        /// <summary>
        /// K1mf007 works the same way: the IBillStatus view and the IBillWbik1mf view read and
        /// write the one base.K1mf007.
        /// </summary>
        System.DateTime? IBillStatus.K1mf007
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
    }
}
