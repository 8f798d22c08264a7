/*
 * Declares the shared bill header contract: every member is a read-write property, and the
 * value-typed fields are nullable, so an unset value stays null instead of becoming zero, false or
 * a minimum date. Other interfaces in this document, such as IWbw3001BillStatusModel and the
 * Wbp3005, Wbp3011, Wbp3022, Wbw3008 and Wbw3031 bill models, extend it with screen-specific
 * fields.
 */
using Winton.Apos.Service.Pcl;
using Winton.Core;
using System;

namespace Winton.Lanvivex.Service.Pcl
{
    public interface IBillWbik1mf
    {
        string K1mf000 { get; set; }

        string K1mf001 { get; set; }

        string K1mf002 { get; set; }

        DateTime? K1mf003 { get; set; }

        DateTime? K1mf004 { get; set; }

        int? K1mf005 { get; set; }

        bool? K1mf006 { get; set; }

        DateTime? K1mf007 { get; set; }

        bool? K1mf008 { get; set; }

        string K1mf010 { get; set; }

        string K1mf011 { get; set; }

        string K1mf012 { get; set; }

        string K1mf100 { get; set; }

        string K1mf101 { get; set; }

        string K1mf102 { get; set; }

        string K1mf103 { get; set; }

        string K1mf104 { get; set; }

        string K1mf105 { get; set; }

        string K1mf106 { get; set; }

        string K1mf107 { get; set; }

        bool? K1mf108 { get; set; }

        bool? K1mf109 { get; set; }

        string K1mf111 { get; set; }

        string K1mf112 { get; set; }

        string K1mf113 { get; set; }

        string K1mf114 { get; set; }

        string K1mf115 { get; set; }

        string K1mf116 { get; set; }

        string K1mf117 { get; set; }

        string K1mf118 { get; set; }

        string K1mf119 { get; set; }

        int? K1mf201 { get; set; }

        int? K1mf202 { get; set; }

        int? K1mf203 { get; set; }

        int? K1mf204 { get; set; }

        int? K1mf205 { get; set; }

        bool? K1mf230 { get; set; }

        /// <summary>
        /// These amounts are decimal rather than double, so base-10 values such as 0.1 are held
        /// exactly, and null still differs from 0.
        /// </summary>
        decimal? K1mf301 { get; set; }

        decimal? K1mf302 { get; set; }

        decimal? K1mf303 { get; set; }

        decimal? K1mf304 { get; set; }

        decimal? K1mf305 { get; set; }

        DateTime? K1mf401 { get; set; }

        DateTime? K1mf402 { get; set; }

        DateTime? K1mf403 { get; set; }

        DateTime? K1mf404 { get; set; }

        DateTime? K1mf407 { get; set; }

        string K1mf500 { get; set; }

        DateTime? K1mf600 { get; set; }

        Guid? K1mf800 { get; set; }

        int? K1mf805 { get; set; }

        int? K1mf930 { get; set; }

        string K1mf931 { get; set; }

        /// <summary>
        /// 單據的附件 (憑證影像)：已存的與新上傳的
        /// </summary>
        System.Collections.Generic.List<Apos.Service.Pcl.Function.BillUploadImageModel> Upload1s { get; set; }

        /// <summary>
        /// The creator and editor ids are strings and each timestamp is nullable, so a record can
        /// leave them unset.
        /// </summary>
        string CreatorId { get; set; }

        DateTime? CreateAt { get; set; }

        DateTime? K1mf997 { get; set; }

        string EditorId { get; set; }

        DateTime? EditAt { get; set; }

        DateTime? K1mf999 { get; set; }

        /// <summary>
        /// BillState, BillStateName and BillStateShortName are set independently; nothing here
        /// keeps the names in step with the number, so code that changes the state must also
        /// refresh both names.
        /// </summary>
        int? BillState { get; set; }

        string BillStateName { get; set; }

        string BillStateShortName { get; set; }
    }
}
