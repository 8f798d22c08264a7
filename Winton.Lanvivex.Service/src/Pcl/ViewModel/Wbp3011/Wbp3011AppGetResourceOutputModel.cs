/*
 * Extends the inherited resource output with two text/value option lists and a flag for whether
 * selectors hide the store number. Being a nullable bool, the flag stays null unless it is
 * assigned, which is distinct from false.
 */
using System.Collections.Generic;
using Winton.Core;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3011
{
    public class Wbp3011AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        /// <summary>
        /// 取消原因
        /// </summary>
        public List<TextValueModel> Reasons
        {
            get;
            set;
        }

        /// <summary>
        /// 当前用户部门的配送网点
        /// </summary>
        public List<TextValueModel> Depts
        {
            get;
            set;
        }

        /// <summary>
        /// 在选择器中是否隐藏店铺编号
        /// </summary>
        public bool? IsHideStoreNoOnSelector
        {
            get;
            set;
        }
    }
}
