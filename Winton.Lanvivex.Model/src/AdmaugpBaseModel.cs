/*
 * Maps the Admaugp table to a record type keyed and ordered by Augp710, Augp001 and Augp002.
 * Validation is attached only to the key columns, and every limit in the class is checked at
 * ValidateAt.Save.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    [TableName("Admaugp")]
    [OrderBy("Augp710,Augp001,Augp002")]
    [KeyField("Augp710,Augp001,Augp002")]
    public class AdmaugpBaseModel : LanvivexCustActiveRecord
    {
        
        /// <summary>
        /// Each key part carries both a required check and a length limit at Save: 20 characters
        /// for Augp001 and Augp002, and 6 for Augp710.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 20)]
        [DisplayName("使用者代號")]
        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Save)]
        public string Augp001 { get; set; }

        
        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("群組代號")]
        [RequiredField(ValidateAt.Save)]
        public string Augp002 { get; set; }

        
        [DisplayName("企業別代號")]
        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Save)]
        [MaxStringLength(ValidateAt.Save, 6)]
        public string Augp710 { get; set; }

        
        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public Guid? Augp800 { get; set; }

        
        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public Guid? Augp880 { get; set; }

    }
}
