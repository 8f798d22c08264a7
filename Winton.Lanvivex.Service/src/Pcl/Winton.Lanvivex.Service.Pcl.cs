/*
 * Defines data carriers and view models for the service: menu entries, message records, a token
 * login result, Wbp3012 new and edit payloads, one-page report inputs, and a field-resource model.
 * Several classes implement INotifyPropertyChanged through an OnPropertyChanged method that takes
 * its property name from CallerMemberName. AppOnePageInputModel fills default date ranges in its
 * constructor, and every report input below inherits them. AppResourceModel resolves field labels
 * through ResourceHelper, trying the Master list, then the Detail list, then the field name
 * itself, and answers case-insensitive edit, required and visible checks from plain name lists.
 */
namespace Winton.Lanvivex.Service.Pcl
{
    using Winton.Core;

    /// <summary>
    /// Only UnconfirmedQuality raises PropertyChanged. Changes to the other members are not
    /// reported to bindings.
    /// </summary>
    public class MenuModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region Member

        public bool? IsGroupHead { get; set; }
        public string No { get; set; }
        public string Title { get; set; }
        public bool IsNewable { get; set; }
        public bool IsEditable { get; set; }
        public bool IsDestroyable { get; set; }
        public bool IsConfirmable { get; set; }
        /// <summary>
        /// Private backing store for UnconfirmedQuality. Only the public property raises
        /// PropertyChanged.
        /// </summary>
        private int unconfirmedQuality { get; set; }

        /// <summary>
        /// The setter does not compare old and new values, so assigning the same number still
        /// raises PropertyChanged with the name "UnconfirmedQuality".
        /// </summary>
        public int UnconfirmedQuality
        {
            get { return unconfirmedQuality; }
            set
            {
                unconfirmedQuality = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Child entries of the same type, so menus can nest. The property has no initializer and
        /// starts null, so code walking the tree must check it before iterating.
        /// </summary>
        public System.Collections.Generic.List<MenuModel> Detail { get; set; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setter calls this with no
        /// argument.
        /// </summary>
        public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // The null-conditional call reads the event once and skips the call when no handler is
            // attached, so raising with no subscribers does nothing.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// With the default area and No "A1" this gives "Web/A1/Index". When No fails
        /// IsNotNullAndTrimEmpty the result is an empty string, not null. The value is rebuilt on
        /// each read, and no change is raised for it.
        /// </summary>
        public string Hash
        {
            get
            {
                if (No.IsNotNullAndTrimEmpty())
                {
                    // AreaName is read on each call, so the next read of Hash reflects an area
                    // change. A null AreaName interpolates as empty, so No "A1" then gives
                    // "/A1/Index".
                    return $"{AreaName}/{No}/Index";
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Starts as "Web". The setter raises no PropertyChanged, so a binding on Hash is not told
        /// when the area changes.
        /// </summary>
        public string AreaName
        {
            get { return _AreaName; }
            set
            {
                _AreaName = value;
            }
        }

        /// <summary>
        /// The field initializer runs before any constructor body or property assignment, so an
        /// instance whose AreaName is never set keeps "Web".
        /// </summary>
        private string _AreaName = "Web";
    }
}

namespace Winton.Lanvivex.Service.Pcl
{

    /// <summary>
    /// Every setter raises PropertyChanged, even when the new value equals the old one.
    /// </summary>
    public class WpoBmsgPoco : IWpoBmsgPoco,
        System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the Bmsg properties. Within this class each one is written only in
        /// its own setter, so every write goes through OnPropertyChanged.
        /// </summary>
        private string _Bmsg001;
        private string _Bmsg002;
        private int? _Bmsg003;
        private string _Bmsg004;
        private System.DateTime? _Bmsg005;
        private System.DateTime? _Bmsg006;
        private System.DateTime? _Bmsg007;
        private string _Bmsg008;
        private string _Bmsg009;
        private int? _Bmsg010;
        private string _Bmsg080;
        private int? _Bmsg081;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so outside code can also raise a notification by name to make bindings re-read a
        /// property without assigning it.
        /// </summary>
        public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each setter stores the value and then notifies with its own name through
        /// CallerMemberName. Setting Bmsg001, for example, raises PropertyChanged with "Bmsg001",
        /// so handlers that read the property see the new value.
        /// </summary>
        public string Bmsg001
        {
            get { return _Bmsg001; }
            set
            {
                _Bmsg001 = value;
                OnPropertyChanged();
            }
        }

        public string Bmsg002
        {
            get { return _Bmsg002; }
            set
            {
                _Bmsg002 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The int? and DateTime? members keep null apart from 0 or DateTime.MinValue, so an unset
        /// value can be told from a real zero or date.
        /// </summary>
        public int? Bmsg003
        {
            get { return _Bmsg003; }
            set
            {
                _Bmsg003 = value;
                OnPropertyChanged();
            }
        }

        public string Bmsg004
        {
            get { return _Bmsg004; }
            set
            {
                _Bmsg004 = value;
                OnPropertyChanged();
            }
        }

        public System.DateTime? Bmsg005
        {
            get { return _Bmsg005; }
            set
            {
                _Bmsg005 = value;
                OnPropertyChanged();
            }
        }

        public System.DateTime? Bmsg006
        {
            get { return _Bmsg006; }
            set
            {
                _Bmsg006 = value;
                OnPropertyChanged();
            }
        }

        public System.DateTime? Bmsg007
        {
            get { return _Bmsg007; }
            set
            {
                _Bmsg007 = value;
                OnPropertyChanged();
            }
        }

        public string Bmsg008
        {
            get { return _Bmsg008; }
            set
            {
                _Bmsg008 = value;
                OnPropertyChanged();
            }
        }

        public string Bmsg009
        {
            get { return _Bmsg009; }
            set
            {
                _Bmsg009 = value;
                OnPropertyChanged();
            }
        }

        public int? Bmsg010
        {
            get { return _Bmsg010; }
            set
            {
                _Bmsg010 = value;
                OnPropertyChanged();
            }
        }

        public string Bmsg080
        {
            get { return _Bmsg080; }
            set
            {
                _Bmsg080 = value;
                OnPropertyChanged();
            }
        }

        public int? Bmsg081
        {
            get { return _Bmsg081; }
            set
            {
                _Bmsg081 = value;
                OnPropertyChanged();
            }
        }
    }

}

namespace Winton.Lanvivex.Service.Pcl
{

    /// <summary>
    /// Status is an enum property with no initializer, so a new instance, or one deserialized from
    /// JSON without a status, reads Failed (0).
    /// </summary>
    public class TokenLoginResult
    {
        /// <summary>
        /// Members after Failed take implicit values, so inserting one anywhere but the end
        /// renumbers every later member. Newtonsoft.Json writes enums as numbers unless a string
        /// converter is set, so both ends must share the same order.
        /// </summary>
        public enum ResponseStatus
        {
            /// <summary>
            /// Failed is pinned to 0 so that default(ResponseStatus) and an absent value both mean
            /// failure. Every later member counts up from here.
            /// </summary>
            Failed = 0, // default is failed
            NoToken, // 1
            BadToken, // 2
            Success, // 3
            Expired, // 4
            AppNeedUpgrade, // 5 升级
            InvalidStore, // 6 權限,当前站点不可操作
            NoCreateRight, // 7 無操作權限
            NoUpdateRight, // 8
            NoDestroyRight, // 9
            NoConfirmRight, // 10
            NoExecuteRight, // 11
            NoLicenseEBA, // 12
        }

        public ResponseStatus Status { get; set; }
        public string Message { get; set; }
        public string AppUrl { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl
{

    /// <summary>
    /// Every member starts null and nothing here fills them, so consumers must check UserResponse,
    /// the lists and Supl001 before use.
    /// </summary>
    public class Wbp3012NewOutput
    {
        public Winton.Core.UserResponse UserResponse { get; set; }
        public Winton.Lanvivex.Service.Model.Wbik1mf MasterData { get; set; }
        public System.Collections.Generic.List<Winton.Core.TextValueModel> GroupTitles { get; set; }
        /// <summary>
        /// The generic argument must satisfy AppGroupDetailModel's IBillWbik1dt constraint, so
        /// Wbp3012AppDetailModel has to implement that interface for this to compile.
        /// </summary>
        public System.Collections.Generic.List<Winton.Lanvivex.Service.Pcl.ViewModel.AppGroupDetailModel<Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3012.Wbp3012AppDetailModel>> GroupDetail { get; set; }
        public System.Collections.Generic.List<Winton.Lanvivex.Service.Model.Wbik1dt> UngroupDetail { get; set; }
        public System.Collections.Generic.List<Winton.Lanvivex.Service.Model.Wbiitut> Units { get; set; }
        public string Supl001 { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl
{

    /// <summary>
    /// IsConfirmed is nullable, so an input that leaves it out can be told apart from one that
    /// sends false.
    /// </summary>
    public class Wbp3012EditInput
    {
        public bool? IsConfirmed { get; set; }
        public string K1mf100 { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl
{

    public class Wbp3012EditOutput
    {
        public Winton.Core.UserResponse UserResponse { get; set; }
        public Winton.Lanvivex.Service.Model.Wbik1mf Master { get; set; }
        public string Jsob001 { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl
{

    using Newtonsoft.Json;

    /// <summary>
    /// Each [JsonProperty] gives no name, so Newtonsoft.Json uses the property name as the JSON
    /// key. Bills holds MenuModel entries, and each builds its own Hash from its AreaName and No.
    /// </summary>
    public class WebPosLanvivexAppMenuModel
    {
        [JsonProperty]
        public int? GroupSno { get; set; }

        /// <summary>GroupKey 分類鍵</summary>
        [JsonProperty]
        public int? GroupKey { get; set; }

        [JsonProperty]
        public string GroupName { get; set; }

        [JsonProperty]
        public System.Collections.Generic.List<MenuModel> Bills { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{

    /// <summary>
    /// The constraint limits grouping to detail types that implement IBillWbik1dt. GroupTitleValue
    /// is a plain string, and Detail starts null.
    /// </summary>
    public class AppGroupDetailModel<T>
        where T : IBillWbik1dt
    {
        public string GroupTitleValue { get; set; }

        public System.Collections.Generic.List<T> Detail { get; set; }
    }
}

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{

    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// Fixes T to Wbik1dt, which must implement IBillWbik1dt for this class to compile. The nested
    /// CommonGroup is reached as AppGroupDetailModel.CommonGroup.
    /// </summary>
    public class AppGroupDetailModel : AppGroupDetailModel<Winton.Lanvivex.Service.Model.Wbik1dt>
    {
        /// <summary>
        /// Reserved group title values. A real group title equal to one of them cannot be told
        /// apart from it.
        /// </summary>
        public static class CommonGroup
        {
            public const string All = "__ALL__";
            public const string Hidden = "__HIDDEN__";
        }
    }
}

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{
    using Winton.Core;

    /// <summary>
    /// Internal, so only this assembly can call it. AppResourceModel uses it for both its Master
    /// and Detail label lists.
    /// </summary>
    internal static class ResourceHelper
    {
        /// <summary>
        /// Compares Field to field without regard to case, through ToUpper. Returns the first
        /// match's Name, or null when nothing matches. data, field and every Field checked before
        /// the match must be non-null, or the lookup throws.
        /// </summary>
        public static string GetNameByList(System.Collections.Generic.List<Winton.Core.FieldDefModel> data, string field)
        {
            // List.Find returns the first element the predicate accepts, or the default of
            // FieldDefModel when none does. If two entries differ only in case, the earlier one
            // wins, and the IsNullOrDefaultValue check below covers the no-match default.
            var fieldModel = data.Find(f => f.Field.ToUpper() == field.ToUpper());
            if (!fieldModel.IsNullOrDefaultValue())
            {
                return fieldModel.Name;
            }
            return null;
        }
    }

    /// <summary>
    /// Holds field labels for master and detail records, name lists for the edit, required and
    /// visible checks, and display and precision settings that are read from outside. Every list
    /// starts null.
    /// </summary>
    public class AppResourceModel : IAppResourceModel
    {
        public bool IsDisplayUnitPrice { get; set; }
        public System.Collections.Generic.List<Winton.Core.FieldDefModel> Master { get; set; }
        public System.Collections.Generic.List<Winton.Core.FieldDefModel> Detail { get; set; }

        /// <summary>
        /// Entries are matched ignoring case, so "k1mf001" in EditableFields makes
        /// IsEditable("K1MF001") true.
        /// </summary>
        public System.Collections.Generic.List<string> EditableFields { get; set; }
        public System.Collections.Generic.List<string> RequiredFields { get; set; }
        public System.Collections.Generic.List<string> VisiableFields { get; set; }

        /// <summary>
        /// Returns null rather than the field when Master has no match. GetName is the lookup that
        /// falls back.
        /// </summary>
        public string GetNameByMaster(string field)
        {
            return ResourceHelper.GetNameByList(Master, field);
        }

        /// <summary>
        /// Same as GetNameByMaster but searches only Detail, and likewise returns null when there
        /// is no match.
        /// </summary>
        public string GetNameByDetail(string field)
        {
            return ResourceHelper.GetNameByList(Detail, field);
        }
        /// <summary>
        /// Master labels win over detail labels for the same field. When neither list gives a name,
        /// the field itself comes back. For example, an unknown "K1mf001" returns "K1mf001".
        /// </summary>
        public string GetName(string field)
        {
            // Detail is searched only when the master lookup gives no name, so a null Detail list
            // is never touched once Master matches.
            var name = GetNameByMaster(field);
            if (name.IsNullOrDefaultValue())
            {
                name = GetNameByDetail(field);
            }
            // A name that IsNullOrDefaultValue rejects counts as missing even when an entry
            // matched, so an entry with no Name also falls back to the field text.
            if (!name.IsNullOrDefaultValue())
            {
                return name;
            }
            return field;
        }

        /// <summary>
        /// Ignores case. EditableFields and field must be non-null.
        /// </summary>
        public bool IsEditable(string field)
        {
            // Exists stops at the first match and returns false for an empty list, so a screen
            // with no editable fields marks every field read-only.
            return EditableFields.Exists(f => f.ToUpper() == field.ToUpper());
        }
        /// <summary>
        /// Ignores case. RequiredFields and field must be non-null.
        /// </summary>
        public bool IsRequired(string field)
        {
            // Exists returns false for an empty RequiredFields, so every field then counts as
            // optional.
            field = field.ToUpper();
            return RequiredFields.Exists(f => f.ToUpper() == field.ToUpper());
        }
        /// <summary>
        /// Ignores case. VisiableFields and field must be non-null.
        /// </summary>
        public bool IsVisible(string field)
        {
            // An empty VisiableFields makes every field report not visible. The list name is
            // matched by this property as spelled.
            field = field.ToUpper();
            return VisiableFields.Exists(f => f.ToUpper() == field.ToUpper());
        }
        /// <summary>
        /// True for a new instance, and stays true when the JSON omits it.
        /// </summary>
        public bool IsLanvivex2 { get; set; } = true;
        /// <summary>
        /// The three format strings are stored for callers. This class neither fills nor formats
        /// them.
        /// </summary>
        public string Lanvivex2ProductImageUrlFormat { get; set; }
        public string Lanvivex2UploadImageUrlFormat { get; set; }
        public string Lanvivex2UploadAttachmentUrlFormat { get; set; }
        /// <summary>
        /// When null, GetQuality skips rounding and passes the quality through NullToZero only.
        /// </summary>
        public Winton.Apos.Service.Pcl.Function.PrecisionService PrecisionSetting { get; set; }

        public string Title { get; set; }

        public System.Collections.Generic.List<Winton.Lanvivex2.Service.OnePageCategory> OnePageCategories { get; set; }
        public bool? IsAttachable { get; set; }

        /// <summary>
        /// CanConfirm and IsAttachable stay null until set. There is no helper here that folds them
        /// to a plain bool the way GetSetting5 does for Setting5.
        /// </summary>
        public bool? CanConfirm { get; set; }

        /// <summary>
        /// 明細帶有序號 (貼紙碼、條碼)，預覽時列出
        /// </summary>
        public bool IsSerialNumber { get; set; }

        /// <summary>
        /// 設定5：新單的明細預先帶入數量
        /// </summary>
        public bool? Setting5 { get; set; }

        /// <summary>
        /// Gives callers a plain bool through IsTrue instead of the nullable Setting5, so they do
        /// not handle null themselves.
        /// </summary>
        public bool GetSetting5()
        {
            return Setting5.IsTrue();
        }

        /// <summary>
        /// 帶入明細的數量：依數量精度 (Lpdt036) 取整，不超過明細的上限 K1dt103 (有上限時)
        /// </summary>
        public decimal? GetQuality(IBillWbik1dt item, decimal? quality)
        {
            // With PrecisionSetting set, the value comes from Lpdt036Round. Without it, quality
            // only passes through NullToZero, so a null quality becomes 0 on that path.
            var result = PrecisionSetting == null ? quality.NullToZero() : PrecisionSetting.Lpdt036Round(quality);
            // When K1dt103 passes IsGreaterThanZero and the result exceeds it, the cap replaces
            // the result. A rounded 12 with K1dt103 of 10 gives 10, and with 15 it stays 12. A
            // null result makes the lifted > comparison false, so it is returned unchanged.
            if (item.K1dt103.IsGreaterThanZero() && result > item.K1dt103)
            {
                result = item.K1dt103;
            }
            return result;
        }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{
    using Winton.Core;

    /// <summary>
    /// Shared base for one-page report requests: paging from PaginationRequestModel, K1mf filter
    /// ranges and flags, report and print options, and export column lists. The Wbw and Wbp inputs
    /// below extend it, and each still runs this constructor and its date defaults.
    /// </summary>
    public class AppOnePageInputModel : Winton.Core.PaginationRequestModel, ILanvivexReportInput
    {
        /// <summary>
        /// Defaults are applied before Newtonsoft.Json assigns properties. Dates missing from the
        /// JSON keep the defaults, while an explicit null in the JSON replaces them.
        /// </summary>
        public AppOnePageInputModel()
        {
            ResetDefault();
        }

        /// <summary>
        /// Reading this never yields null. An unset base value is replaced by 50 and stored in the
        /// base, so assigning null and then reading gives 50 again.
        /// </summary>
        protected override int? _PerPage
        {
            get
            {
                // This overrides the base property, so base-class code that reads _PerPage also
                // gets 50 instead of null. A request that sends 20 reads 20.
                if (!base._PerPage.HasValue)
                {
                    base._PerPage = 50;
                }
                return base._PerPage;
            }
            set
            {
                base._PerPage = value;
            }
        }

        public System.DateTime? K1mf003Begin { get; set; }
        public System.DateTime? K1mf003End { get; set; }
        public System.DateTime? K1mf004Begin { get; set; }
        public System.DateTime? K1mf004End { get; set; }
        public string K1mf101 { get; set; }
        public string K1mf001 { get; set; }
        public string K1mf002 { get; set; }
        /// <summary>
        /// Each Yes/No flag is a separate nullable bool, so a filter can ask for both, one or
        /// neither. The three K1mf201 flags below work the same way.
        /// </summary>
        public bool? K1mf006Yes { get; set; }
        public bool? K1mf006No { get; set; }
        public string K1mf011 { get; set; }
        public bool? K1mf201NotClosed { get; set; }
        public bool? K1mf201Closed { get; set; }
        public bool? K1mf201SetClosed { get; set; }
        public string K1mf100 { get; set; }
        public System.DateTime? K1mf997Begin { get; set; }
        public System.DateTime? K1mf997End { get; set; }

        /// <summary>
        /// Only fills dates that have no value, so any range the caller set is kept, and it can be
        /// run again after one is cleared. The K1mf997 range is never defaulted. Each default spans
        /// six months around today. AddMonths keeps the day unless the target month is shorter, in
        /// which case it falls back to that month's last day.
        /// </summary>
        public void ResetDefault()
        {
            if (!K1mf003Begin.HasValue)
            {
                // DateTime.Today has no time part, so every default bound is midnight. An End
                // bound therefore sits at the start of its day, not the end.
                K1mf003Begin = System.DateTime.Today.AddMonths(-3);
            }
            if (!K1mf003End.HasValue)
            {
                K1mf003End = System.DateTime.Today.AddMonths(3);
            }
            if (!K1mf004Begin.HasValue)
            {
                K1mf004Begin = System.DateTime.Today.AddMonths(-3);
            }
            if (!K1mf004End.HasValue)
            {
                K1mf004End = System.DateTime.Today.AddMonths(3);
            }
        }
        /// <summary>
        /// AppToken, AppVersion, Category, ReportType, IsPrint and Template are carried for the
        /// service. Nothing in this class reads them.
        /// </summary>
        public System.Guid? AppToken { get; set; }
        public string AppVersion { get; set; }
        public int? Category { get; set; }
        public string ReportType { get; set; }
        public bool? IsPrint { get; set; }
        public string Template { get; set; }
        public System.Collections.Generic.List<Winton.Core.ClientGridColumn> FixedFields { get; set; }
        public System.Collections.Generic.List<Winton.Core.ClientGridColumn> NonfixedFields { get; set; }

        /// <summary>
        /// Fixed columns always come before non-fixed ones, and each group keeps its own order. A
        /// list for which HasItem is false is skipped. The result is a new list, and it is empty
        /// rather than null when both lists are skipped.
        /// </summary>
        public System.Collections.Generic.List<Winton.Core.ClientGridColumn> GetExportColumns()
        {
            var columns = new System.Collections.Generic.List<Winton.Core.ClientGridColumn>();
            if (FixedFields.HasItem())
            {
                // The result is a new list, so adding to or removing from it leaves FixedFields
                // and NonfixedFields as they are. Two fixed and three non-fixed columns give five,
                // fixed first.
                columns.AddRange(FixedFields);
            }
            if (NonfixedFields.HasItem())
            {
                columns.AddRange(NonfixedFields);
            }
            return columns;
        }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{

    /// <summary>
    /// Account, Password, Sender, Receivers, Subject and Header raise PropertyChanged on set;
    /// K1mf100 does not.
    /// </summary>
    public class SendReportInputModel : System.ComponentModel.INotifyPropertyChanged
    {

        [Newtonsoft.Json.JsonProperty]
        public string K1mf100 { get; set; }


        private string _Account;

        [Newtonsoft.Json.JsonProperty]
        public string Account
        {
            get { return _Account; }
            // The value is stored before notifying, so a handler that reads Account during the
            // event sees the new value.
            set { _Account = value; OnPropertyChanged(); }
        }

        private string _Password;

        [Newtonsoft.Json.JsonProperty]
        public string Password
        {
            get { return _Password; }
            // Password carries [JsonProperty] like the other strings, so Newtonsoft.Json includes
            // it whenever this object is serialized.
            set { _Password = value; OnPropertyChanged(); }
        }

        private string _Sender;

        [Newtonsoft.Json.JsonProperty]
        public string Sender
        {
            get { return _Sender; }
            set { _Sender = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Receivers has no [JsonProperty], but Newtonsoft.Json handles public properties by
        /// default, so it is still serialized unless the settings exclude it. It starts null.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<string> _Receivers;

        public System.Collections.ObjectModel.ObservableCollection<string> Receivers
        {
            get { return _Receivers; }
            // Replacing the whole collection raises PropertyChanged. Adding or removing receivers
            // only raises the collection's own events.
            set { _Receivers = value; OnPropertyChanged(); }
        }

        private string _Subject;

        [Newtonsoft.Json.JsonProperty]
        public string Subject
        {
            get { return _Subject; }
            set { _Subject = value; OnPropertyChanged(); }
        }

        private string _Header;

        [Newtonsoft.Json.JsonProperty]
        public string Header
        {
            get { return _Header; }
            set { _Header = value; OnPropertyChanged(); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{

    /// <summary>
    /// Data is typed object, so after Newtonsoft.Json deserialization it holds whatever the library
    /// builds for untyped values, such as a JObject, JArray or primitive, rather than a specific
    /// model.
    /// </summary>
    public class AppCUDOutputModel : Winton.Core.Base.IUserResponse
    {
        public Winton.Core.UserResponse UserResponse { get; set; }
        public object Data { get; set; }
        public string Message { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{

    /// <summary>
    /// Adds nothing, so the returned resource has every AppResourceModel lookup and default,
    /// including IsLanvivex2 starting true.
    /// </summary>
    public class AppGetResourceOutputModel : AppResourceModel
    {
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbw5063
{
    /// <summary>
    /// Adds a year range, a month list and a cost kind to the shared filters. The inherited
    /// constructor still applies the K1mf003 and K1mf004 date defaults.
    /// </summary>
    public class Wbw5063AppOnePageInputModel : Winton.Lanvivex.Service.Pcl.ViewModel.AppOnePageInputModel
    {
        /// <summary>
        /// Non-nullable, so a year, month list entry or kind missing from the input becomes 0
        /// rather than null.
        /// </summary>
        public int DoYearS { get; set; }
        public int DoYearE { get; set; }
        /// <summary>
        /// DoMonths has no initializer and stays null when it is absent; only its elements are
        /// non-nullable.
        /// </summary>
        public System.Collections.Generic.List<int> DoMonths { get; set; }
        public int DoCostKind { get; set; }
    }
}

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbw5062
{

    /// <summary>
    /// Year and Month are strings, so any format or range check is left to the code that reads
    /// them.
    /// </summary>
    public class Wbw5062AppOnePageInputModel : AppOnePageInputModel
    {
        [Newtonsoft.Json.JsonProperty]
        public string Year { get; set; }
        [Newtonsoft.Json.JsonProperty]
        public string Month { get; set; }
        [Newtonsoft.Json.JsonProperty]
        public bool? ItemPreCount { get; set; }
        [Newtonsoft.Json.JsonProperty]
        public bool? TypePreCount { get; set; }
        /// <summary>
        /// These sort numbers have no [JsonProperty], but as public properties they are still
        /// serialized by default.
        /// </summary>
        public int? ItemSortNumber { get; set; }
        public int? TypeSortNumber { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbw5052
{

    /// <summary>
    /// Type and PriceKind add to the inherited filters. PriceKind is nullable, so an absent kind
    /// stays null rather than 0.
    /// </summary>
    public class Wbw5052AppOnePageInputModel : AppOnePageInputModel
    {
        [Newtonsoft.Json.JsonProperty]
        public string Type { get; set; }
        [Newtonsoft.Json.JsonProperty]
        public int? PriceKind { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbw3031
{

    /// <summary>
    /// Adds Odmf dates and numbers to BillOnePageModel and exposes the base K1mf values through
    /// IBillWbik1mf by explicit implementation. Those interface members are reached only through an
    /// IBillWbik1mf reference, while class code uses the base members directly.
    /// </summary>
    public class Wbw3031AppOnePageOutputModel : BillOnePageModel, Wbw3031IWbiK1mfPoco, IBillWbik1mf
    {
        [Newtonsoft.Json.JsonProperty]
        public System.DateTime? Odmf092 { get; set; }
        [Newtonsoft.Json.JsonProperty]
        public int? Odmf988 { get; set; }
        [Newtonsoft.Json.JsonProperty]
        public int? Odmf900 { get; set; }
        [Newtonsoft.Json.JsonProperty]
        public System.DateTime? Odmf992 { get; set; }

        /// <summary>
        /// Each member forwards to the base property of the same name, so reads and writes through
        /// IBillWbik1mf and through the class share one value.
        /// </summary>
        string IBillWbik1mf.K1mf000 { get => base.K1mf000; set => base.K1mf000 = value; }
        string IBillWbik1mf.K1mf001 { get => base.K1mf001; set => base.K1mf001 = value; }
        string IBillWbik1mf.K1mf002 { get => base.K1mf002; set => base.K1mf002 = value; }
        System.DateTime? IBillWbik1mf.K1mf003 { get => base.K1mf003; set => base.K1mf003 = value; }
        System.DateTime? IBillWbik1mf.K1mf004 { get => base.K1mf004; set => base.K1mf004 = value; }
        int? IBillWbik1mf.K1mf005 { get => base.K1mf005; set => base.K1mf005 = value; }
        bool? IBillWbik1mf.K1mf006 { get => base.K1mf006; set => base.K1mf006 = value; }
        System.DateTime? IBillWbik1mf.K1mf007 { get => base.K1mf007; set => base.K1mf007 = value; }
        bool? IBillWbik1mf.K1mf008 { get => base.K1mf008; set => base.K1mf008 = value; }
        string IBillWbik1mf.K1mf010 { get => base.K1mf010; set => base.K1mf010 = value; }
        string IBillWbik1mf.K1mf011 { get => base.K1mf011; set => base.K1mf011 = value; }
        string IBillWbik1mf.K1mf012 { get => base.K1mf012; set => base.K1mf012 = value; }
        string IBillWbik1mf.K1mf100 { get => base.K1mf100; set => base.K1mf100 = value; }
        string IBillWbik1mf.K1mf101 { get => base.K1mf101; set => base.K1mf101 = value; }
        string IBillWbik1mf.K1mf102 { get => base.K1mf102; set => base.K1mf102 = value; }
        string IBillWbik1mf.K1mf103 { get => base.K1mf103; set => base.K1mf103 = value; }
        string IBillWbik1mf.K1mf104 { get => base.K1mf104; set => base.K1mf104 = value; }
        string IBillWbik1mf.K1mf105 { get => base.K1mf105; set => base.K1mf105 = value; }
        string IBillWbik1mf.K1mf106 { get => base.K1mf106; set => base.K1mf106 = value; }
        string IBillWbik1mf.K1mf107 { get => base.K1mf107; set => base.K1mf107 = value; }
        bool? IBillWbik1mf.K1mf108 { get => base.K1mf108; set => base.K1mf108 = value; }
        bool? IBillWbik1mf.K1mf109 { get => base.K1mf109; set => base.K1mf109 = value; }
        string IBillWbik1mf.K1mf111 { get => base.K1mf111; set => base.K1mf111 = value; }
        string IBillWbik1mf.K1mf112 { get => base.K1mf112; set => base.K1mf112 = value; }
        string IBillWbik1mf.K1mf113 { get => base.K1mf113; set => base.K1mf113 = value; }
        string IBillWbik1mf.K1mf114 { get => base.K1mf114; set => base.K1mf114 = value; }
        string IBillWbik1mf.K1mf115 { get => base.K1mf115; set => base.K1mf115 = value; }
        string IBillWbik1mf.K1mf116 { get => base.K1mf116; set => base.K1mf116 = value; }
        string IBillWbik1mf.K1mf117 { get => base.K1mf117; set => base.K1mf117 = value; }
        string IBillWbik1mf.K1mf118 { get => base.K1mf118; set => base.K1mf118 = value; }
        string IBillWbik1mf.K1mf119 { get => base.K1mf119; set => base.K1mf119 = value; }
        int? IBillWbik1mf.K1mf201 { get => base.K1mf201; set => base.K1mf201 = value; }
        int? IBillWbik1mf.K1mf202 { get => base.K1mf202; set => base.K1mf202 = value; }
        int? IBillWbik1mf.K1mf203 { get => base.K1mf203; set => base.K1mf203 = value; }
        int? IBillWbik1mf.K1mf204 { get => base.K1mf204; set => base.K1mf204 = value; }
        int? IBillWbik1mf.K1mf205 { get => base.K1mf205; set => base.K1mf205 = value; }
        bool? IBillWbik1mf.K1mf230 { get => base.K1mf230; set => base.K1mf230 = value; }
        decimal? IBillWbik1mf.K1mf301 { get => base.K1mf301; set => base.K1mf301 = value; }
        decimal? IBillWbik1mf.K1mf302 { get => base.K1mf302; set => base.K1mf302 = value; }
        decimal? IBillWbik1mf.K1mf303 { get => base.K1mf303; set => base.K1mf303 = value; }
        decimal? IBillWbik1mf.K1mf304 { get => base.K1mf304; set => base.K1mf304 = value; }
        decimal? IBillWbik1mf.K1mf305 { get => base.K1mf305; set => base.K1mf305 = value; }
        System.DateTime? IBillWbik1mf.K1mf401 { get => base.K1mf401; set => base.K1mf401 = value; }
        System.DateTime? IBillWbik1mf.K1mf402 { get => base.K1mf402; set => base.K1mf402 = value; }
        System.DateTime? IBillWbik1mf.K1mf403 { get => base.K1mf403; set => base.K1mf403 = value; }
        System.DateTime? IBillWbik1mf.K1mf404 { get => base.K1mf404; set => base.K1mf404 = value; }
        System.DateTime? IBillWbik1mf.K1mf407 { get => base.K1mf407; set => base.K1mf407 = value; }
        string IBillWbik1mf.K1mf500 { get => base.K1mf500; set => base.K1mf500 = value; }
        System.DateTime? IBillWbik1mf.K1mf600 { get => base.K1mf600; set => base.K1mf600 = value; }
        System.Guid? IBillWbik1mf.K1mf800 { get => base.K1mf800; set => base.K1mf800 = value; }
        int? IBillWbik1mf.K1mf805 { get => base.K1mf805; set => base.K1mf805 = value; }
        int? IBillWbik1mf.K1mf930 { get => base.K1mf930; set => base.K1mf930 = value; }
        string IBillWbik1mf.K1mf931 { get => base.K1mf931; set => base.K1mf931 = value; }
        System.DateTime? IBillWbik1mf.K1mf997 { get => base.K1mf997; set => base.K1mf997 = value; }
        System.DateTime? IBillWbik1mf.K1mf999 { get => base.K1mf999; set => base.K1mf999 = value; }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp8001
{

    /// <summary>
    /// PriceKind, MonthKind and PdDate add to the inherited filters. ResetDefault does not touch
    /// PdDate, so it stays null unless sent.
    /// </summary>
    public class Wbp8001AppOnePageInputModel : Winton.Lanvivex.Service.Pcl.ViewModel.AppOnePageInputModel
    {
        public int? PriceKind { get; set; }
        public int? MonthKind { get; set; }
        public System.DateTime? PdDate { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5050
{

    /// <summary>
    /// Lmky003S and Lmky003E form a second date range that ResetDefault leaves alone, so they stay
    /// null unless the request sets them.
    /// </summary>
    public class Wbp5050AppOnePageInputModel : AppOnePageInputModel
    {
        public System.DateTime? Lmky003S { get; set; }
        public System.DateTime? Lmky003E { get; set; }

        public string ItemName { get; set; }

        public string Lmky007 { get; set; }

        public int? Lmky010 { get; set; }

        public string Lmky010name { get; set; }

        public string Ordertype { get; set; }

        public string Displaynum { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5040
{

    /// <summary>
    /// BeginDate and EndDate are separate from the inherited K1mf003 and K1mf004 pairs, which still
    /// receive ResetDefault's defaults. TopCount and Bwkg010 are nullable, so an absent value
    /// differs from 0.
    /// </summary>
    public class Wbp5040AppOnePageInputModel : AppOnePageInputModel
    {
        public string TypeName { get; set; }
        public string ItemName { get; set; }
        public System.DateTime? BeginDate { get; set; }
        public System.DateTime? EndDate { get; set; }
        public int? Bwkg010 { get; set; }
        public string OrderDirection { get; set; }
        public int? TopCount { get; set; }
    }

}

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5030
{
    /// <summary>
    /// stores is a list of Wbik2mf and starts null. The store range is also given as plain strings
    /// through StartStore, EndStore and their name and full-name variants.
    /// </summary>
    public class Wbp5030AppOnePageInputModel : AppOnePageInputModel
    {
        public string TypeName { get; set; }
        public string ProductName { get; set; }
        public string StartStore { get; set; }
        public string EndStore { get; set; }
        public string StartStoreName { get; set; }
        public string EndStoreName { get; set; }
        public string StoreName { get; set; }
        public System.Collections.Generic.List<Winton.Lanvivex.Service.Model.Wbik2mf> stores { get; set; }
        public bool? IsHaveStockAmount { get; set; }
        public bool? IsValid { get; set; }
        public string StartFullStore { get; set; }
        public string EndFullStore { get; set; }
    }
}
