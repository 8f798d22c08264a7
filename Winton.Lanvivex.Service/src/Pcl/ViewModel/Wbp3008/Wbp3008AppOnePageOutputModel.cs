/*
 * Page-row model that adds an expiry date, a reason code and a header GUID to each row, along with
 * fixed button flags: delete and confirm are always hidden, and check depends on the bill state.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// APP单据页面模型
    /// </summary>
    public class Wbp3008AppOnePageOutputModel : BillOnePageModel
    {
        /// <summary>
        /// 到期日
        /// </summary>
        [ResultColumn, JsonProperty]
        public System.DateTime? K1dt702 { get; set; }

        /// <summary>
        /// K1dt001申请原因代码
        /// </summary>
        [ResultColumn, JsonProperty]
        public string K1dt001 { get; set; }

        /// <summary>
        /// K1dt700单头GUID
        /// </summary>
        [ResultColumn, JsonProperty]
        public System.Guid? K1dt700 { get; set; }

        /// <summary>
        /// 其他单据状态
        /// </summary>
        [JsonProperty]
        public Dictionary<string, System.DateTime?> OtherBillState { get; set; }

        /// <summary>
        /// 删除按钮是否显示
        /// </summary>
        [JsonProperty]
        public override bool IsDisplayDeleteButton
        {
            get
            {
                // Overrides the base flag with a constant, so no row state can bring the delete
                // button back.
                return false;
            }
        }

        /// <summary>
        /// 确认按钮是否显示
        /// </summary>
        [JsonProperty]
        public bool IsDisplayConfirmedButton
        {
            get
            {
                // Not an override; it is a constant false that is written into the JSON for every
                // row.
                return false;
            }
        }

        /// <summary>
        /// 复核按钮是否显示
        /// </summary>
        [JsonProperty]
        public virtual bool IsDisplayCheckedButton
        {
            get
            {
                // True only when BillState equals 40, and every other value hides the button.
                // Because the property is virtual, a subclass can replace this test.
                return this.BillState == 40;
            }
        }
    }
}
