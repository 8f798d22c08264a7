/*
 * Wraps the Wbw3001Wbik1mf header so one instance can be passed to code typed against
 * IBillWbik1mf, IWbw3001BillStatusModel or IBillOnePageModel. The explicit interface members store
 * nothing of their own and only forward to base properties, so the class view and the interface
 * view read the same data. On top of the inherited fields the class adds two derived flags and one
 * plain flag, all marked for Newtonsoft.Json serialization. The derived flags are computed from
 * K1mf006, K1mf007 and Jhfk100 at each read, so they need no call order or refresh step.
 */
using Newtonsoft.Json;
using System;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex2.Service.Form.Bill3001;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// One order header for the app, exposed both as Wbw3001Wbik1mf and through IBillWbik1mf.
    /// </summary>
    public class Wbp3001AppOnePageOutputModel : Wbw3001Wbik1mf, IWbw3001BillStatusModel, IBillOnePageModel
    {
        /// <summary>
        /// Each explicit IBillWbik1mf member below reads and writes the matching base property.
        /// Access through the interface and through the class therefore share one value, and a
        /// property added to IBillWbik1mf needs its own forwarding line here.
        /// </summary>
        string IBillWbik1mf.K1mf000 { get { return base.K1mf000; } set { base.K1mf000 = value; } }

        /// <summary>
        /// Each type here must match the interface member exactly. A null written through the
        /// interface stays null on the base property, so an unset value stays unset in both views.
        /// </summary>
        string IBillWbik1mf.K1mf001 { get { return base.K1mf001; } set { base.K1mf001 = value; } }

        string IBillWbik1mf.K1mf002 { get { return base.K1mf002; } set { base.K1mf002 = value; } }

        DateTime? IBillWbik1mf.K1mf003 { get { return base.K1mf003; } set { base.K1mf003 = value; } }

        DateTime? IBillWbik1mf.K1mf004 { get { return base.K1mf004; } set { base.K1mf004 = value; } }

        int? IBillWbik1mf.K1mf005 { get { return base.K1mf005; } set { base.K1mf005 = value; } }

        bool? IBillWbik1mf.K1mf006 { get { return base.K1mf006; } set { base.K1mf006 = value; } }

        DateTime? IBillWbik1mf.K1mf007 { get { return base.K1mf007; } set { base.K1mf007 = value; } }

        bool? IBillWbik1mf.K1mf008 { get { return base.K1mf008; } set { base.K1mf008 = value; } }

        string IBillWbik1mf.K1mf010 { get { return base.K1mf010; } set { base.K1mf010 = value; } }

        string IBillWbik1mf.K1mf011 { get { return base.K1mf011; } set { base.K1mf011 = value; } }

        string IBillWbik1mf.K1mf012 { get { return base.K1mf012; } set { base.K1mf012 = value; } }

        /// <summary>
        /// The getters and setters call base directly, so they reach the Wbw3001Wbik1mf
        /// implementation even if a subclass of this model overrides the same property.
        /// </summary>
        string IBillWbik1mf.K1mf100 { get { return base.K1mf100; } set { base.K1mf100 = value; } }

        string IBillWbik1mf.K1mf101 { get { return base.K1mf101; } set { base.K1mf101 = value; } }

        string IBillWbik1mf.K1mf102 { get { return base.K1mf102; } set { base.K1mf102 = value; } }

        string IBillWbik1mf.K1mf103 { get { return base.K1mf103; } set { base.K1mf103 = value; } }

        string IBillWbik1mf.K1mf104 { get { return base.K1mf104; } set { base.K1mf104 = value; } }

        string IBillWbik1mf.K1mf105 { get { return base.K1mf105; } set { base.K1mf105 = value; } }

        string IBillWbik1mf.K1mf106 { get { return base.K1mf106; } set { base.K1mf106 = value; } }

        string IBillWbik1mf.K1mf107 { get { return base.K1mf107; } set { base.K1mf107 = value; } }

        bool? IBillWbik1mf.K1mf108 { get { return base.K1mf108; } set { base.K1mf108 = value; } }

        bool? IBillWbik1mf.K1mf109 { get { return base.K1mf109; } set { base.K1mf109 = value; } }

        string IBillWbik1mf.K1mf111 { get { return base.K1mf111; } set { base.K1mf111 = value; } }

        string IBillWbik1mf.K1mf112 { get { return base.K1mf112; } set { base.K1mf112 = value; } }

        string IBillWbik1mf.K1mf113 { get { return base.K1mf113; } set { base.K1mf113 = value; } }

        string IBillWbik1mf.K1mf114 { get { return base.K1mf114; } set { base.K1mf114 = value; } }

        string IBillWbik1mf.K1mf115 { get { return base.K1mf115; } set { base.K1mf115 = value; } }

        string IBillWbik1mf.K1mf116 { get { return base.K1mf116; } set { base.K1mf116 = value; } }

        string IBillWbik1mf.K1mf117 { get { return base.K1mf117; } set { base.K1mf117 = value; } }

        string IBillWbik1mf.K1mf118 { get { return base.K1mf118; } set { base.K1mf118 = value; } }

        string IBillWbik1mf.K1mf119 { get { return base.K1mf119; } set { base.K1mf119 = value; } }

        /// <summary>
        /// The int?, decimal? and DateTime? members forward nullable values unchanged, with no
        /// defaulting or conversion between the two views.
        /// </summary>
        int? IBillWbik1mf.K1mf201 { get { return base.K1mf201; } set { base.K1mf201 = value; } }

        int? IBillWbik1mf.K1mf202 { get { return base.K1mf202; } set { base.K1mf202 = value; } }

        int? IBillWbik1mf.K1mf203 { get { return base.K1mf203; } set { base.K1mf203 = value; } }

        int? IBillWbik1mf.K1mf204 { get { return base.K1mf204; } set { base.K1mf204 = value; } }

        int? IBillWbik1mf.K1mf205 { get { return base.K1mf205; } set { base.K1mf205 = value; } }

        bool? IBillWbik1mf.K1mf230 { get { return base.K1mf230; } set { base.K1mf230 = value; } }

        decimal? IBillWbik1mf.K1mf301 { get { return base.K1mf301; } set { base.K1mf301 = value; } }

        decimal? IBillWbik1mf.K1mf302 { get { return base.K1mf302; } set { base.K1mf302 = value; } }

        decimal? IBillWbik1mf.K1mf303 { get { return base.K1mf303; } set { base.K1mf303 = value; } }

        decimal? IBillWbik1mf.K1mf304 { get { return base.K1mf304; } set { base.K1mf304 = value; } }

        decimal? IBillWbik1mf.K1mf305 { get { return base.K1mf305; } set { base.K1mf305 = value; } }

        DateTime? IBillWbik1mf.K1mf401 { get { return base.K1mf401; } set { base.K1mf401 = value; } }

        DateTime? IBillWbik1mf.K1mf402 { get { return base.K1mf402; } set { base.K1mf402 = value; } }

        DateTime? IBillWbik1mf.K1mf403 { get { return base.K1mf403; } set { base.K1mf403 = value; } }

        DateTime? IBillWbik1mf.K1mf404 { get { return base.K1mf404; } set { base.K1mf404 = value; } }

        DateTime? IBillWbik1mf.K1mf407 { get { return base.K1mf407; } set { base.K1mf407 = value; } }

        string IBillWbik1mf.K1mf500 { get { return base.K1mf500; } set { base.K1mf500 = value; } }

        DateTime? IBillWbik1mf.K1mf600 { get { return base.K1mf600; } set { base.K1mf600 = value; } }

        /// <summary>
        /// Guid? is forwarded like the others, so a header without this identifier reads as null
        /// through both the interface and the class.
        /// </summary>
        Guid? IBillWbik1mf.K1mf800 { get { return base.K1mf800; } set { base.K1mf800 = value; } }

        int? IBillWbik1mf.K1mf805 { get { return base.K1mf805; } set { base.K1mf805 = value; } }

        int? IBillWbik1mf.K1mf930 { get { return base.K1mf930; } set { base.K1mf930 = value; } }

        string IBillWbik1mf.K1mf931 { get { return base.K1mf931; } set { base.K1mf931 = value; } }

        DateTime? IBillWbik1mf.K1mf997 { get { return base.K1mf997; } set { base.K1mf997 = value; } }

        DateTime? IBillWbik1mf.K1mf999 { get { return base.K1mf999; } set { base.K1mf999 = value; } }
        /// <summary>
        /// 隱藏審核註記
        /// </summary>
        [JsonProperty]
        public override Boolean IsNeedDeleteConfirmation
        {
            // Only K1mf007 and Jhfk100 decide this flag; K1mf006 plays no part here, unlike in
            // IsEditable below.
            get
            {
                // True only when K1mf007 has no value and Jhfk100 is null, empty or whitespace.
                // The value is recomputed on every read, and with no setter incoming JSON cannot
                // change it.
                if (!this.K1mf007.HasValue && this.Jhfk100.IsNullOrTrimEmpty())
                {
                    // Example: with K1mf007 null and Jhfk100 set to "  ", this returns true,
                    // because a whitespace-only value counts as empty in this test.
                    return true;
                }
                // Any value in K1mf007, or any Jhfk100 with visible characters, ends here with
                // false.
                return false;
            }
        }
        /// <summary>
        /// Like the flag above, this is get-only and derived. Serialized output reflects the state
        /// at the moment of serialization, and deserialization cannot set it.
        /// </summary>
        [JsonProperty]
        public override Boolean IsEditable
        {
            get
            {
                // A header whose K1mf006 is unset or false is always editable.
                if ((this.K1mf006 == null || this.K1mf006 == false))
                {
                    // Example: with K1mf006 null and both K1mf007 and Jhfk100 set, this still
                    // returns true, because the later checks are never reached.
                    return true;
                }
                // Execution reaches this point only when K1mf006 holds true, so this check and the
                // next one both pass, and the inner null test alone decides the result.
                if ((this.K1mf006.HasValue))
                {
                    if ((this.K1mf006.Value))
                    {
                        // When K1mf006 is true, the order stays editable only while both K1mf007
                        // and Jhfk100 are null. This test is stricter than
                        // IsNeedDeleteConfirmation. With K1mf006 true, K1mf007 null and Jhfk100
                        // "", this returns false while IsNeedDeleteConfirmation returns true.
                        if ((this.K1mf007 == null && this.Jhfk100 == null))
                        {
                            // Example: with K1mf006 true and both K1mf007 and Jhfk100 null, the
                            // header is editable.
                            return true;
                        }
                    }
                }
                // This is reached only with K1mf006 true and at least one of K1mf007 or Jhfk100
                // non-null. For example, K1mf006 true with K1mf007 set gives false.
                return false;
            }
        }
        /// <summary>
        /// Plain settable value, unlike the two computed flags above.
        /// </summary>
        [JsonProperty]
        public virtual Boolean IsDisplayPayBillButton { get; set; }
    }
}
