/*
 * View model for one page of a bill, with members marked for Newtonsoft JSON serialization. It
 * adds export and confirmation flags with their nullable dates, button visibility flags and a
 * string-keyed map of nullable dates to what BillOnePageModel provides. The only derived value is
 * IsEditable, which combines the base rule with Exported.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    using Newtonsoft.Json;
    using System;
    using Winton.Lanvivex.Model;

    public class Wbp3022AppOnePageOutputModel : BillOnePageModel, Wbp3022IWbiK1mfPoco, IBillWbik1mf
    {
        /// <summary>
        /// Backs Exported.
        /// </summary>
        bool _Exported;

        /// <summary>
        /// Backs IsStockImport.
        /// </summary>
        bool _IsStockImport;

        [JsonProperty]
        public bool IsStockImport
        {
            get
            {
                return _IsStockImport;
            }
            set
            {
                _IsStockImport = value;
            }
        }

        /// <summary>
        /// 已匯出。
        /// <para>Primitive: <c>[定稿]</c></para>
        /// </summary>
        [JsonProperty]
        public bool Exported
        {
            get
            {
                return _Exported;
            }
            set
            {
                _Exported = value;
            }
        }

        /// <summary>
        /// 匯出日期。
        /// <para>Primitive: <c>[定稿時間]</c></para>
        /// </summary>
        [JsonProperty]
        public DateTime? ExportedDate
        {
            // Nullable, and nothing in this class keeps it in step with Exported, so callers must
            // set both.
            get;
            set;
        }

        /// <summary>
        /// 已匯出並確認。
        /// <para>Primitive: <c>[確認入庫]</c></para>
        /// </summary>
        [JsonProperty]
        public bool ExportedAndConfirmed
        {
            get;
            set;
        }

        /// <summary>
        /// 已匯出並確認日期。
        /// <para>Primitive: <c>[確認入庫時間]</c></para>
        /// </summary>
        [JsonProperty]
        public DateTime? ExportedAndConfirmedDate
        {
            get;
            set;
        }

        [JsonProperty]
        public override bool IsEditable
        {
            get
            {
                // Once Exported is true the bill is read-only here, even when the base would allow
                // editing.
                if (!base.IsEditable || this.Exported == true) return false;

                // Reached only when the base allows editing and Exported is false; base true with
                // Exported true gives false.
                return true;
            }
        }

        /// <summary>
        /// 退貨允退數
        /// </summary>
        public Nullable<int> Transferable
        {
            // Unlike the other properties here, it carries no [JsonProperty] attribute.
            get;
            set;
        }

        /// <summary>
        /// These visibility flags are plain settable values; nothing in this class derives them
        /// from the export state.
        /// </summary>
        [JsonProperty]
        public bool IsDisplayTransferButton { get; set; }

        [JsonProperty]
        public bool IsDisplayCaseClosedButton { get; set; }

        [JsonProperty]
        public bool IsDisplaySendMailButton { get; set; }

        /// <summary>
        /// It has no initializer, so it stays null until a caller assigns a dictionary.
        /// </summary>
        [JsonProperty]
        public System.Collections.Generic.Dictionary<string, DateTime?> OtherBillState
        {
            get;
            set;
        }
    }
}
