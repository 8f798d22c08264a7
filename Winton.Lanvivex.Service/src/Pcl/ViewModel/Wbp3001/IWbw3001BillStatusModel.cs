using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// 单据状态信息 接口
    /// </summary>
    public interface IWbw3001BillStatusModel: IBillWbik1mf
    {
        /// <summary>
        /// 在线订货订单
        /// </summary>
        bool? Rqmf021 { get; set; }

        /// <summary>
        /// 商店id
        /// </summary>
        Guid? Rqmf802 { get; set; }

        /// <summary>
        /// 商店系统
        /// </summary>
        int? Rqmf803 { get; set; }

        /// <summary>
        /// 商店订单状态
        /// </summary>
        int? Rqmf900 { get; set; }

        /// <summary>
        /// Store order fields on the bill status view; all of them may be null when no store order
        /// is linked.
        /// </summary>
        DateTime? Rqmf990 { get; set; }

        /// <summary>
        /// 收款日
        /// </summary>
        DateTime? Rqmf992 { get; set; }

        /// <summary>
        /// 出荷単の配送要求日
        /// </summary>
        DateTime? Jhfk030 { get; set; }

        /// <summary>
        /// 配送要求メモ
        /// </summary>
        string Jhfk100 { get; set; }

        /// <summary>
        /// Together with Jhfk030 and Jhfk100 this describes the linked shipment, so it may be null
        /// when none exists.
        /// </summary>
        Guid? Jhfk800 { get; set; }

        /// <summary>
        /// 下单入口状态
        /// </summary>
        bool? DoSend { get; set; }

        /// <summary>
        /// 交货日
        /// </summary>
        DateTime? Rqmd016 { get; set; }

        /// <summary>
        /// 其他单据的状态
        /// </summary>
        Dictionary<string, DateTime?> OtherBillState { get; set; }
    }
}
