/*
 * Extends the bill header contract with two export flags, each paired with a nullable date, plus
 * an OtherBillState dictionary.
 */
using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    public interface Wbp3022IWbiK1mfPoco : IBillWbik1mf
    {
        bool Exported { get; set; }

        /// <summary>
        /// 导出日时
        /// </summary>
        DateTime? ExportedDate { get; set; }

        /// <summary>
        /// These flags are non-nullable and default to false, while their dates can stay null
        /// independently of them.
        /// </summary>
        bool ExportedAndConfirmed { get; set; }

        /// <summary>
        /// 导出并确定日时
        /// </summary>
        DateTime? ExportedAndConfirmedDate { get; set; }

        /// <summary>
        /// 其他单据的状态
        /// </summary>
        Dictionary<string, DateTime?> OtherBillState { get; set; }
    }
}
