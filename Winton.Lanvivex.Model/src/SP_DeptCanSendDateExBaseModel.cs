/*
 * Declares a row shape of ten nullable columns about send dates, an urgency flag, cutoff hours, a
 * day range, a kind code and an info text. It has no TableName, KeyField or validation attributes,
 * so any value may be null.
 */
using System;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;


namespace Winton.Lanvivex.Model
{

    public class SP_DeptCanSendDateExBaseModel : LanvivexCustActiveRecord
    {
        [JsonProperty]
        [Column]
        public DateTime? CurSendDate { get; set; }

        [JsonProperty]
        [Column]
        public DateTime? NextSendDate { get; set; }

        [JsonProperty]
        [Column]
        public bool? IsUrgent { get; set; }

        /// <summary>
        /// NextSendDate2 and NextSendDate3 sit alongside NextSendDate, and nothing here enforces an
        /// order among the three dates.
        /// </summary>
        [JsonProperty]
        [Column]
        public DateTime? NextSendDate2 { get; set; }

        [JsonProperty]
        [Column]
        public DateTime? NextSendDate3 { get; set; }

        [JsonProperty]
        [Column]
        public DateTime? RQDate { get; set; }

        [JsonProperty]
        [Column]
        public int? EndHours { get; set; }

        [JsonProperty]
        [Column]
        public int? RangeDays { get; set; }

        [Column]
        [JsonProperty]
        public int? Kind { get; set; }

        [JsonProperty]
        [Column]
        public string Info { get; set; }

    }
}
