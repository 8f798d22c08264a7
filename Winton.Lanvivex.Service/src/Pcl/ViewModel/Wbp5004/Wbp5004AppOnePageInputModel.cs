/*
 * Base paging input plus an optional begin date and end date.
 */
using System;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5004
{
    public class Wbp5004AppOnePageInputModel : AppOnePageInputModel
    {
        public DateTime? BeginDate { get; set; }

        public DateTime? EndDate { get; set; }
    }
}
