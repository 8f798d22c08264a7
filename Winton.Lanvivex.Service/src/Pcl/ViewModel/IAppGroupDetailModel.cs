/*
 * Pairs a group title string with detail rows constrained to IBillWbik1dt.
 */
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{
    public interface IAppGroupDetailModel<T> where T : IBillWbik1dt
    {
        string GroupTitleValue { get; set; }
        List<T> Detail { get; set; }
    }
}
