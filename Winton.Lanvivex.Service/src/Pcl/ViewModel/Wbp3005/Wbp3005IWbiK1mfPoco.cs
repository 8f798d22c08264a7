/*
 * Extends the bill header contract with K1dt001, a nullable K1dt700 Guid, and an OtherBillState
 * dictionary mapping strings to nullable dates.
 */
using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3005
{
    public interface Wbp3005IWbiK1mfPoco : IBillWbik1mf
    {
        string K1dt001 { get; set; }

        Guid? K1dt700 { get; set; }

        /// <summary>
        /// 其他单据的状态
        /// </summary>
        Dictionary<string, DateTime?> OtherBillState { get; set; }
    }
}
