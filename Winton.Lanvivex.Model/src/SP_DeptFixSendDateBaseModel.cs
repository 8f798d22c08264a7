/*
 * Declares a four-column nullable row shape holding a request date, a send date, cutoff hours and
 * a day range, with no table, key or validation attributes.
 */
using System;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;


namespace Winton.Lanvivex.Model
{

    public class SP_DeptFixSendDateBaseModel : LanvivexCustActiveRecord
    {
        [Column]
        [JsonProperty]
        public DateTime? RQDate { get; set; }

        [JsonProperty]
        [Column]
        public DateTime? SendDate { get; set; }

        [Column]
        [JsonProperty]
        public int? EndHours { get; set; }

        [Column]
        [JsonProperty]
        public int? RangeDays { get; set; }

    }
}
