/*
 * Maps rows of the Admaugd table to a record type derived from LanvivexCustActiveRecord, with one
 * property per column. The class attributes name the table and a three-part key of Augd710,
 * Augd001 and Augd002, which is also the sort order. The property attributes add JSON
 * serialization, display labels and validation stages. The four audit properties override
 * inherited members and are stored in columns Augd996 to Augd999.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Key and sort order list the same three columns, so rows come back grouped by Augd710 first,
    /// then by Augd001.
    /// </summary>
    [OrderBy("Augd710,Augd001,Augd002")]
    [KeyField("Augd710,Augd001,Augd002")]
    [TableName("Admaugd")]
    public class AdmaugdBaseModel : LanvivexCustActiveRecord
    {
        
        /// <summary>
        /// Each key part is required at ValidateAt.Save, but its length limit is attached to
        /// ValidateAt.Update, which is a different stage.
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 20)]
        [RequiredField(ValidateAt.Save)]
        [JsonProperty]
        [Column]
        [DisplayName("使用者代號")]
        public string Augd001 { get; set; }

        
        [RequiredField(ValidateAt.Save)]
        [Column]
        [DisplayName("部門代號")]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Augd002 { get; set; }

        
        [MaxStringLength(ValidateAt.Update, 6)]
        [DisplayName("企業別代號")]
        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Save)]
        public string Augd710 { get; set; }

        
        [JsonProperty]
        [DisplayName("GUID")]
        [Column]
        public Guid? Augd800 { get; set; }

        
        [JsonProperty]
        [DisplayName("")]
        [Column]
        public Guid? Augd880 { get; set; }

        
        /// <summary>
        /// The Column argument maps the inherited CreatorId to Augd996 rather than to a column
        /// named after the property; the next three overrides follow the same pattern.
        /// </summary>
        [DisplayName("建立人員")]
        [Column("Augd996")]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Update, 20)]
        public override string CreatorId { get; set; }

        
        [DisplayName("建立日期")]
        [Column("Augd997")]
        [JsonProperty]
        public override DateTime? CreateAt { get; set; }

        
        [MaxStringLength(ValidateAt.Update, 20)]
        [Column("Augd998")]
        [JsonProperty]
        [DisplayName("上次修改人員")]
        public override string EditorId { get; set; }

        
        [JsonProperty]
        [DisplayName("上次修改日期")]
        [Column("Augd999")]
        public override DateTime? EditAt { get; set; }


    }
}
