/*
 * Output shapes for a one-page app view: a to-do list of bills, a news list and a separate
 * validation result. Both lists are ObservableCollection so a bound view can follow items being
 * added or removed, and every member carries JsonProperty so Newtonsoft.Json reads and writes it.
 * The DisplayName attributes attach the labels shown for each to-do field.
 */
using Winton.Core.MicroOrm;
using System;
using Winton.Apos.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.Model;
using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001
{
    public class Wbp2001AppOnePageOutputModel
    {
        [JsonProperty]
        public ObservableCollection<Wbp2001Todo> TodoList { get; set; }

        [JsonProperty]
        public ObservableCollection<WpoBmsgPoco> News { get; set; }
    }
    /// <summary>
    /// One to-do row describing a bill; BillGuid and BillId both identify it, and every value
    /// except strings is nullable so a row can be sent with only some fields filled.
    /// </summary>
    public class Wbp2001Todo
    {
        [JsonProperty]
        public Guid? BillGuid { get; set; }

        [JsonProperty]
        public string BillId { get; set; }

        [DisplayName("作業名稱"), JsonProperty]
        public string BillName { get; set; }

        [JsonProperty]
        public string DeptId { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [DisplayName("單據日期"), JsonProperty]
        public DateTime? BillDate { get; set; }
        /// <summary>
        /// 單號
        /// </summary>
        [DisplayName("單號"), JsonProperty]
        public string BillCode { get; set; }
        /// <summary>
        /// 核准狀態
        /// </summary>
        [DisplayName("核准狀態"), JsonProperty]
        public bool? BillSign { get; set; }
        /// <summary>
        /// 備註
        /// </summary>
        [DisplayName("備註"), JsonProperty]
        public string BillInfo { get; set; }
        /// <summary>
        /// 單據狀態
        /// </summary>
        [DisplayName("單據狀態"), JsonProperty]
        public int? BillState { get; set; }

       

        /// <summary>
        /// Text shown to describe the to-do item; it is kept apart from BillInfo, which holds the
        /// bill's remarks.
        /// </summary>
        [DisplayName("待辦事項描述"), JsonProperty]
        public string ShowInfo { get; set; }

        [JsonProperty]
        public string AppMsg { get; set; }
    }
    /// <summary>
    /// Holds only a single pass or fail flag for a validation call.
    /// </summary>
    public class Wbp2001ValidateOutputModel
    {
        [JsonProperty]
        public bool IsValid { get; set; }
    }
}
