/*
 * Describes field metadata for a screen: master and detail field definitions, lists of editable,
 * required and visible field names with matching per-field query methods, precision settings, a
 * title, page categories, and optional attach and confirm flags.
 */
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Lanvivex2.Service;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{
    public interface IAppResourceModel
    {
        bool IsDisplayUnitPrice { get; set; }

        List<FieldDefModel> Master { get; set; }

        List<FieldDefModel> Detail { get; set; }

        List<string> EditableFields { get; set; }

        List<string> RequiredFields { get; set; }

        List<string> VisiableFields { get; set; }

        bool IsLanvivex2 { get; set; }

        string Lanvivex2ProductImageUrlFormat { get; set; }

        string Lanvivex2UploadImageUrlFormat { get; set; }

        string Lanvivex2UploadAttachmentUrlFormat { get; set; }

        string GetNameByMaster(string field);

        string GetNameByDetail(string field);

        string GetName(string field);

        /// <summary>
        /// The interface does not tie these queries to the three field-name lists; each implementer
        /// decides whether they agree.
        /// </summary>
        bool IsEditable(string field);

        bool IsRequired(string field);

        bool IsVisible(string field);

        PrecisionService PrecisionSetting { get; set; }

        string Title { get; set; }

        List<OnePageCategory> OnePageCategories { get; set; }

        bool? IsAttachable { get; set; }

        bool? CanConfirm { get; set; }
    }
}
