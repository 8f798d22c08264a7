/*
 * Keeps one balance row per enterprise and store, keyed and sorted on Rqyk710 then Rqyk001.
 * Required checks run only on add. Length and currency checks run only on edit, so a 12-character
 * limit is not enforced when a row is first inserted.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    [TableName("Wporqyk")]
    [KeyField("Rqyk710,Rqyk001")]
    [OrderBy("Rqyk710,Rqyk001")]
    public class WporqykBaseModel : LanvivexCustActiveRecord
    {
        [DisplayName("門市")]
        [Column]
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Edit, 12)]
        [JsonProperty]
        public string Rqyk001 { get; set; }

        [DisplayName("企業別代號")]
        [Column]
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Edit, 12)]
        [JsonProperty]
        public string Rqyk710 { get; set; }

        /// <summary>
        /// The GUID is required on add even though it is not part of the key.
        /// </summary>
        [DisplayName("GUID")]
        [Column]
        [RequiredField(ValidateAt.Add)]
        [JsonProperty]
        public Guid? Rqyk800 { get; set; }

        [DisplayName("餘額")]
        [Column]
        [Currency(ValidateAt.Edit)]
        [JsonProperty]
        public decimal? Rqykdamnt { get; set; }
    }
}
