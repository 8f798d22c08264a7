/*
 * Page-row model whose edit and commit flags derive from the inherited header fields K1mf006 and
 * K1mf007, with delete always hidden.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// APP单据分页数据
    /// </summary>
    public class Wbp3010AppOnePageOutputModel : BillOnePageModel
    {
        /// <summary>
        /// 选取的单号
        /// </summary>
        [JsonProperty]
        public string K1dt001 { get; set; }

        /// <summary>
        /// K1dt700来自主档的GUID
        /// </summary>
        [JsonProperty]
        public System.Guid? K1dt700 { get; set; }

        /// <summary>
        /// 是否显示单据编辑按钮
        /// </summary>
        [JsonProperty]
        public override bool IsDisplayEditButton
        {
            get
            {
                // When K1mf006 is true, edit depends on K1mf007: if K1mf007 is unset, edit shows,
                // and if K1mf007 is set, edit is hidden.
                if (this.K1mf006.HasValue && this.K1mf006.Value)
                {
                    return !this.K1mf007.HasValue;
                }

                // When K1mf006 is null or false, edit always shows, whatever K1mf007 holds.
                return true;
            }
        }

        /// <summary>
        /// 是否显示单据确认按钮
        /// </summary>
        [JsonProperty]
        public override bool IsDisplayCommitButton
        {
            get
            {
                // Commit shows unless K1mf006 is true, so with K1mf006 true and K1mf007 null, edit
                // shows but commit does not.
                return this.K1mf006.HasValue ? !this.K1mf006.Value : true;
            }
        }

        /// <summary>
        /// 删除按钮是否显示
        /// </summary>
        [JsonProperty]
        public override bool IsDisplayDeleteButton
        {
            get
            {
                // Constant false that overrides the base flag for every row.
                return false;
            }
        }

        /// <summary>
        /// 其他单据状态
        /// </summary>
        [JsonProperty]
        public Dictionary<string, System.DateTime?> OtherBillState { get; set; }
    }
}
