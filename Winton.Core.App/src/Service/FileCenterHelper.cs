/*
 * Pairs each picture kind (product picture, uploaded image, store attachment) with a URL builder
 * and a local file name builder in two sizes. URL builders read their base setting through
 * AppPropertiesHelper on every call, so a changed setting applies to the next call. File names
 * join the key, the size as its enum integer and the extension, so the thumbnail and full copies
 * of one picture never share a name.
 */
using System;

namespace Winton.Core.App.Service
{
    /// <summary>
    /// File center picture URLs and the local file names they are kept under. Thumbnail URLs come
    /// from the Medium*Url settings and full ones from the Large*Url settings, with the picture's
    /// key added as query string; names differ by size so both can be kept.
    /// </summary>
    public static class FileCenterHelper
    {
        public static string ProductPictureUrlThumbnail(string k1dt001, int? imge004)
        {
            // The ?? "" keeps Uri.EscapeDataString from throwing on null; a null imge004 leaves
            // "imge004=" empty. Example: "A B" and 2 give "k1dt001=A%20B&imge004=2".
            return AddQuery("MediumProductPictureUrl", "k1dt001=" + Uri.EscapeDataString(k1dt001 ?? "") + "&imge004=" + imge004);
        }

        public static string ProductPictureUrlFull(string k1dt001, int? imge004)
        {
            return AddQuery("LargeProductPictureUrl", "k1dt001=" + Uri.EscapeDataString(k1dt001 ?? "") + "&imge004=" + imge004);
        }

        public static string UploadImageUrlThumbnail(string systemFileName)
        {
            return AddQuery("MediumUploadImageUrl", "systemFileName=" + Uri.EscapeDataString(systemFileName ?? ""));
        }

        public static string UploadImageUrlFull(string systemFileName)
        {
            return AddQuery("LargeUploadImageUrl", "systemFileName=" + Uri.EscapeDataString(systemFileName ?? ""));
        }

        public static string StoreAttachmentUrlThumbnail(string pict001)
        {
            return AddQuery("MediumStoreAttachmentUrl", "pict001=" + Uri.EscapeDataString(pict001 ?? ""));
        }

        public static string StoreAttachmentUrlFull(string pict001)
        {
            return AddQuery("LargeStoreAttachmentUrl", "pict001=" + Uri.EscapeDataString(pict001 ?? ""));
        }

        public static string ProductPictureFileNameThumbnail(string k1dt001, int? imge004, string ext)
        {
            // The key is not escaped here. Example: "P1", 3 and "jpg" give "P1_3_" plus
            // THUMBNAIL's integer plus ".jpg"; a null imge004 gives "P1__" plus that integer plus
            // ".jpg".
            return FileName(k1dt001 + "_" + imge004, EnumImageSize.THUMBNAIL, ext);
        }

        public static string ProductPictureFileNameFull(string k1dt001, int? imge004, string ext)
        {
            return FileName(k1dt001 + "_" + imge004, EnumImageSize.FULL, ext);
        }

        public static string UploadImageFileNameThumbnail(string systemFileName, string ext)
        {
            return FileName(systemFileName, EnumImageSize.THUMBNAIL, ext);
        }

        public static string UploadImageFileNameFull(string systemFileName, string ext)
        {
            return FileName(systemFileName, EnumImageSize.FULL, ext);
        }

        public static string StoreAttachmentFileNameThumbnail(string pict001, string ext)
        {
            return FileName(pict001, EnumImageSize.THUMBNAIL, ext);
        }

        public static string StoreAttachmentFileNameFull(string pict001, string ext)
        {
            return FileName(pict001, EnumImageSize.FULL, ext);
        }

        static string AddQuery(string urlSetting, string query)
        {
            // A missing setting gives an empty base, so the result is just "?" followed by the
            // query.
            var url = AppPropertiesHelper.GetValue<string>(urlSetting) ?? string.Empty;
            // A base that already has a query gets the new pairs after "&": "pic?w=1" becomes
            // "pic?w=1&pict001=x".
            return url + (url.Contains("?") ? "&" : "?") + query;
        }

        /// <summary>
        /// ext is expected without its dot; passing ".jpg" would put two dots in the name.
        /// </summary>
        static string FileName(string key, EnumImageSize size, string ext)
        {
            return key + "_" + (int)size + "." + ext;
        }
    }
}
