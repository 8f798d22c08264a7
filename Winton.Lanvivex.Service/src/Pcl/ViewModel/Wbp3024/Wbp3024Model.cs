/*
 * Request and response shapes for a bill made of one master record and its detail lines. They
 * cover app calls for creating a bill, validating a cart and maintaining a bill, plus a web-side
 * input and output pair. The detail model inherits the Wbik1dt fields and also exposes them
 * through IBillWbik1dt, so code written against that interface reads and writes the very same
 * values. Generic outputs accept any master and detail types that implement IBillWbik1mf and
 * IBillWbik1dt, while the concrete input and output fix them to Wbik1mf and Wbw3024Wbik1dt.
 */
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024
{
    /// <summary>
    /// Detail line for the app screens: Wbik1dt supplies the data, the explicit interface region
    /// below maps each IBillWbik1dt member onto it, and IsSameUnit is derived on every read.
    /// </summary>
    public class Wbp3024AppDetailModel : Service.Model.Wbik1dt, IBillWbik1dt
    {
        /// <summary>
        /// Compares two unit codes with ordinal string equality. When both K1dt004 and K1dt011d are
        /// set it compares those; if either is null it falls back to comparing K1dt005 with
        /// K1dt011. Example: K1dt004 "BOX" and K1dt011d "BOX" give true. With K1dt011d null,
        /// K1dt005 "PCS" and K1dt011 "PCS" also give true, and two nulls in the fallback give true
        /// as well.
        /// </summary>
        public Boolean IsSameUnit
        {
            get
            {
               if (K1dt004 != null && K1dt011d != null)
                    return K1dt004 == K1dt011d;
                else
                    return K1dt005 == K1dt011;
            }
            // Assigning does nothing, so a value sent by a client or a mapper is dropped and the
            // getter keeps deriving the result from the four fields.
            set
            {

            }
        }
        #region for TS Generic interface IBillWbik1dt

        /// <summary>
        /// Each explicit member below reads and writes the matching base property, so both views
        /// share one storage. Being explicit, they are reached only through an IBillWbik1dt
        /// reference and do not change the public members of the class.
        /// </summary>
        string IBillWbik1dt.K1dt001 { get => base.K1dt001; set => base.K1dt001 = value; }

        string IBillWbik1dt.K1dt002 { get => base.K1dt002; set => base.K1dt002 = value; }

        string IBillWbik1dt.K1dt003 { get => base.K1dt003; set => base.K1dt003 = value; }

        string IBillWbik1dt.K1dt003d { get => base.K1dt003d; set => base.K1dt003d = value; }

        string IBillWbik1dt.K1dt004 { get => base.K1dt004; set => base.K1dt004 = value; }

        string IBillWbik1dt.K1dt005 { get => base.K1dt005; set => base.K1dt005 = value; }

        string IBillWbik1dt.K1dt005d { get => base.K1dt005d; set => base.K1dt005d = value; }

        string IBillWbik1dt.K1dt006 { get => base.K1dt006; set => base.K1dt006 = value; }

        string IBillWbik1dt.K1dt007 { get => base.K1dt007; set => base.K1dt007 = value; }

        string IBillWbik1dt.K1dt011 { get => base.K1dt011; set => base.K1dt011 = value; }

        string IBillWbik1dt.K1dt011d { get => base.K1dt011d; set => base.K1dt011d = value; }

        decimal? IBillWbik1dt.K1dt011n { get => base.K1dt011n; set => base.K1dt011n = value; }

        string IBillWbik1dt.K1dt012 { get => base.K1dt012; set => base.K1dt012 = value; }

        string IBillWbik1dt.K1dt012d { get => base.K1dt012d; set => base.K1dt012d = value; }

        decimal? IBillWbik1dt.K1dt012n { get => base.K1dt012n; set => base.K1dt012n = value; }

        string IBillWbik1dt.K1dt013 { get => base.K1dt013; set => base.K1dt013 = value; }

        string IBillWbik1dt.K1dt013d { get => base.K1dt013d; set => base.K1dt013d = value; }

        decimal? IBillWbik1dt.K1dt013n { get => base.K1dt013n; set => base.K1dt013n = value; }

        decimal? IBillWbik1dt.K1dt101 { get => base.K1dt101; set => base.K1dt101 = value; }

        decimal? IBillWbik1dt.K1dt102 { get => base.K1dt102; set => base.K1dt102 = value; }

        decimal? IBillWbik1dt.K1dt103 { get => base.K1dt103; set => base.K1dt103 = value; }

        decimal? IBillWbik1dt.K1dt104 { get => base.K1dt104; set => base.K1dt104 = value; }

        decimal? IBillWbik1dt.K1dt105 { get => base.K1dt105; set => base.K1dt105 = value; }

        decimal? IBillWbik1dt.K1dt106 { get => base.K1dt106; set => base.K1dt106 = value; }

        decimal? IBillWbik1dt.K1dt107 { get => base.K1dt107; set => base.K1dt107 = value; }

        decimal? IBillWbik1dt.K1dt108 { get => base.K1dt108; set => base.K1dt108 = value; }

        decimal? IBillWbik1dt.K1dt109 { get => base.K1dt109; set => base.K1dt109 = value; }

        decimal? IBillWbik1dt.K1dt110 { get => base.K1dt110; set => base.K1dt110 = value; }

        decimal? IBillWbik1dt.K1dt201 { get => base.K1dt201; set => base.K1dt201 = value; }

        decimal? IBillWbik1dt.K1dt202 { get => base.K1dt202; set => base.K1dt202 = value; }

        decimal? IBillWbik1dt.K1dt203 { get => base.K1dt203; set => base.K1dt203 = value; }

        decimal? IBillWbik1dt.K1dt204 { get => base.K1dt204; set => base.K1dt204 = value; }

        decimal? IBillWbik1dt.K1dt301 { get => base.K1dt301; set => base.K1dt301 = value; }

        int? IBillWbik1dt.K1dt302 { get => base.K1dt302; set => base.K1dt302 = value; }

        int? IBillWbik1dt.K1dt303 { get => base.K1dt303; set => base.K1dt303 = value; }

        int? IBillWbik1dt.K1dt304 { get => base.K1dt304; set => base.K1dt304 = value; }

        int? IBillWbik1dt.K1dt305 { get => base.K1dt305; set => base.K1dt305 = value; }

        int? IBillWbik1dt.K1dt306 { get => base.K1dt306; set => base.K1dt306 = value; }

        bool? IBillWbik1dt.K1dt401 { get => base.K1dt401; set => base.K1dt401 = value; }

        bool? IBillWbik1dt.K1dt402 { get => base.K1dt402; set => base.K1dt402 = value; }

        bool? IBillWbik1dt.K1dt403 { get => base.K1dt403; set => base.K1dt403 = value; }

        bool? IBillWbik1dt.K1dt404 { get => base.K1dt404; set => base.K1dt404 = value; }

        bool? IBillWbik1dt.K1dt405 { get => base.K1dt405; set => base.K1dt405 = value; }

        string IBillWbik1dt.K1dt501 { get => base.K1dt501; set => base.K1dt501 = value; }

        string IBillWbik1dt.K1dt502 { get => base.K1dt502; set => base.K1dt502 = value; }

        string IBillWbik1dt.K1dt503 { get => base.K1dt503; set => base.K1dt503 = value; }

        string IBillWbik1dt.K1dt504 { get => base.K1dt504; set => base.K1dt504 = value; }

        string IBillWbik1dt.K1dt505 { get => base.K1dt505; set => base.K1dt505 = value; }

        string IBillWbik1dt.K1dt506 { get => base.K1dt506; set => base.K1dt506 = value; }

        string IBillWbik1dt.K1dt507 { get => base.K1dt507; set => base.K1dt507 = value; }

        string IBillWbik1dt.K1dt508 { get => base.K1dt508; set => base.K1dt508 = value; }

        Guid? IBillWbik1dt.K1dt601 { get => base.K1dt601; set => base.K1dt601 = value; }

        Guid? IBillWbik1dt.K1dt602 { get => base.K1dt602; set => base.K1dt602 = value; }

        Guid? IBillWbik1dt.K1dt603 { get => base.K1dt603; set => base.K1dt603 = value; }

        Guid? IBillWbik1dt.K1dt700 { get => base.K1dt700; set => base.K1dt700 = value; }

        DateTime? IBillWbik1dt.K1dt701 { get => base.K1dt701; set => base.K1dt701 = value; }

        DateTime? IBillWbik1dt.K1dt702 { get => base.K1dt702; set => base.K1dt702 = value; }

        DateTime? IBillWbik1dt.K1dt703 { get => base.K1dt703; set => base.K1dt703 = value; }

        DateTime? IBillWbik1dt.K1dt704 { get => base.K1dt704; set => base.K1dt704 = value; }

        Guid? IBillWbik1dt.K1dt800 { get => base.K1dt800; set => base.K1dt800 = value; }

        /// <summary>
        /// This is the only read-only member in the region; through the interface it returns
        /// whatever the base property holds, and it cannot be set.
        /// </summary>
        bool? IBillWbik1dt.HasProductPicture => base.HasProductPicture;


        int? IBillWbik1dt.Imge004 { get => base.Imge004; set => base.Imge004 = value; }

        bool? IBillWbik1dt.HasProductDesc { get => base.HasProductDesc; set => base.HasProductDesc = value; }

        #endregion
    }

    /// <summary>
    /// Resource output for the app that adds a Reasons list of text/value pairs to the base
    /// resource data.
    /// </summary>
    public class Wbp3024AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        public List<Core.TextValueModel> Reasons { get; set; }
    }

    /// <summary>
    /// Maintain result whose master and detail types are chosen by the caller. FreeOrders is always
    /// typed as Wbw3024Wbik1dt whatever T is, and [JsonProperty] makes Newtonsoft include it even
    /// under opt-in member serialization.
    /// </summary>
    public class Wbp3024AppMaintainOutputModel<TMaster, T> : BillOutputModel<TMaster, T>
        where TMaster : IBillWbik1mf
        where T : IBillWbik1dt
    {
        /// <summary>
        /// 散客單的異動性訂單
        /// </summary>
        [JsonProperty]
        public List<Wbw3024Wbik1dt> FreeOrders { get; set; }
    }

    /// <summary>
    /// Input for starting a new bill. It declares no detail type of its own, only TempDetails as
    /// plain strings and the three party fields documented below.
    /// </summary>
    public class Wbp3024AppNewInputModel : BillInputModel
    {
        public List<string> TempDetails { get; set; }

        /// <summary>訂單收受者編號. </summary>
        public string Supl001 { get; set; }
        /// <summary>取貨地. </summary>
        public string Supl013 { get; set; }
        /// <summary>送貨地. </summary>
        public string Supl002 { get; set; }
    }

    /// <summary>
    /// Cart check input whose details are typed as Wbp3024AppDetailModel, so each line carries
    /// IsSameUnit and the interface mapping above; K1mf101 sits beside K1mf107.
    /// </summary>
    public class Wbp3024AppValidateCartInputModel : BillInputModel<Wbp3024AppDetailModel>
    {
        /// <summary>
        /// 商品編號
        /// </summary>
        public string K1mf107 { get; set; }

        public string K1mf101 { get; set; }
    }

    /// <summary>
    /// Adds no members: cart validation returns the generic bill output shape under its own type
    /// name, with the same master and detail constraints.
    /// </summary>
    public class Wbp3024AppValidateCartOutputModel<TMaster, T> : BillOutputModel<TMaster, T>
        where TMaster : IBillWbik1mf
        where T : IBillWbik1dt
    {
    }

    /// <summary>
    /// Web-side bill input fixed to Wbik1mf and Wbw3024Wbik1dt. It repeats the app New input fields
    /// and adds K1mf105, K1mf107 and K1mf101, and it implements IUserResponsed and IBillDataModel
    /// besides the bill input interface.
    /// </summary>
    public class Wbp3024InputModel : BillInputModel<Service.Model.Wbik1mf, Wbw3024Wbik1dt>, IBillInputModel<Service.Model.Wbik1mf, Wbw3024Wbik1dt>, IUserResponsed, IBillDataModel<Service.Model.Wbik1mf, Wbw3024Wbik1dt>
    {
        public List<string> TempDetails { get; set; }

        /// <summary>訂單收受者編號. </summary>
        public string Supl001 { get; set; }
        /// <summary>取貨地. </summary>
        public string Supl013 { get; set; }
        /// <summary>送貨地. </summary>
        public string Supl002 { get; set; }

        /// <summary>
        /// 經銷商編號
        /// </summary>
        public string K1mf105 { get; set; }

        /// <summary>
        /// 商品編號
        /// </summary>
        public string K1mf107 { get; set; }

        public string K1mf101 { get; set; }
    }

    /// <summary>
    /// Non-generic counterpart of the app maintain output, bound to Wbik1mf and Wbw3024Wbik1dt,
    /// with the same FreeOrders list.
    /// </summary>
    public class Wbw3024OutputModel : BillOutputModel<Service.Model.Wbik1mf, Wbw3024Wbik1dt>
    {
        /// <summary>
        /// 散客單的異動性訂單
        /// </summary>
        [JsonProperty]
        public List<Wbw3024Wbik1dt> FreeOrders { get; set; }
    }
}
