/*
 * Plain data shapes for a user's login context and the stores or departments they can choose from;
 * none of the classes has behavior, and no list or string property is initialized.
 */
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.Model
{
    public class DeptModel
    {
        public string StoreName { get; set; }
        public string StoreId { get; set; }
        public string LoginDeptId { get; set; }
        public bool IsAeraStore { get; set; }
    }
    public class DeptsResultModel
    {
        /// <summary>
        /// Depts is null until assigned, so a DeptsResultModel created with new() has no list to
        /// iterate.
        /// </summary>
        public List<DeptModel> Depts { get; set; }
    }
    public class LoginUserModelPcl
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 操作账号对应用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string CompId { get; set; }
        /// <summary>
        /// 会社ID
        /// </summary>
        public string StoreId { get; set; }
        /// <summary>
        /// 会社名称
        /// </summary>
        public string StoreName { get; set; }

        /// <summary>
        /// 是否是开发店 = true
        /// </summary>
        public bool IsAeraStore { get; set; }
    }
}
