/*
 * Entity for the Wd2itut table: each row ties an item's stock unit to a conversion unit through a
 * numerator and a denominator, scoped by enterprise. The key attribute names four fields with the
 * enterprise first, so one item may hold several conversion units; the same four fields set the
 * sort order. The string fields carry required and maximum-length checks that apply on save and
 * update.
 */
using System;
using Newtonsoft.Json;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Model;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Wd2itut的实体类
    /// </summary>
    [TableName("Wd2itut")]
    [KeyField("Itut710,Itut001,Itut002,Itut003")]
    [OrderBy("Itut710,Itut001,Itut002,Itut003")]

    public class Wd2itutBaseModel : LanvivexCustActiveRecord
    {
        [DisplayName("品號")]
        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Save | ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Save | ValidateAt.Update, 20)]
        public String Itut001 { get; set; }

        [DisplayName("庫存單位代號")]
        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Save | ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Save | ValidateAt.Update, 6)]
        public String Itut002 { get; set; }

        [DisplayName("換算單位代號")]
        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Save | ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Save | ValidateAt.Update, 6)]
        public String Itut003 { get; set; }

        /// <summary>
        /// Unlike the key fields, this and the denominator are nullable and have no checks, so a
        /// row can be saved without either.
        /// </summary>
        [DisplayName("換算分子")]
        [Column]
        [JsonProperty]
        public decimal? Itut004 { get; set; }

        [DisplayName("換算分母")]
        [Column]
        [JsonProperty]
        public decimal? Itut005 { get; set; }

        /// <summary>
        /// Declared after the other fields, yet it comes first in both the key and the ordering.
        /// </summary>
        [DisplayName("企業別代號")]
        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Save | ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Save | ValidateAt.Update, 6)]
        public String Itut710 { get; set; }

        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public Guid? Itut800 { get; set; }

        [DisplayName("")]
        [Column]
        [JsonProperty]
        public Guid? Itut880 { get; set; }

    }
}
