/*
 * Adds a text/value list of cancellation reasons to the inherited resource output; the list stays
 * null unless assigned.
 */
using System.Collections.Generic;
using Winton.Core;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3012
{
    public class Wbp3012AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        /// <summary>
        /// 取消原因
        /// </summary>
        public List<TextValueModel> Reasons
        {
            get;
            set;
        }   
    }
}
