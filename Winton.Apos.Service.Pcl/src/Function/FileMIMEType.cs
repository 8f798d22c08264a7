/*
 * Maps upper-case, dot-prefixed file extensions to MIME types and answers whether an extension may
 * be previewed or counts as an image. Both checks upper-case their input before comparing it
 * against the dot-prefixed lists.
 */
using System.Collections.Generic;
using System.Linq;
using Winton.Apos.Service.Pcl;
using Winton.Core;

namespace Winton.Apos.Service.Pcl.Function
{
    /// <summary>
    /// 檔案型態
    /// </summary>
    public class FileMIMEType
    {
        /// <summary>
        /// Because this property is expression-bodied, each access builds a new dictionary. Its
        /// default comparer is case-sensitive, which is why callers upper-case keys before lookup.
        /// </summary>
        public static Dictionary<string, string> FileExt => new Dictionary<string, string>()
        {
            {".JPG","image/jpeg" },
            {".JPEG","image/jpeg" },
            {".GIF","image/gif" },
            {".BMP","image/x-bmp" },
            {".TXT","text/plain" },
            {".XLS","application/vnd.ms-excel" },
            {".XLSX","application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            {".DOC","application/msword" },
            {".DOCX","application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            {".PDF","application/pdf" },
            {".ZIP","application/zip" },
            {".RAR","application/x-rar-compressed" },
            {".PNG","image/png" },
            {".SQLITE","application/x-sqlite3" },
        };

        public static string[] FileAllowPreview = new string[] { ".JPG", ".JPEG", ".GIF", ".BMP", ".PNG", ".PDF" };

        /// <summary>
        /// Blank input gives false. The dot must be included, so ".pdf" is true and "pdf" is false;
        /// IsAvailableImage works the same way without PDF.
        /// </summary>
        public static bool AllowPreview(string ext) => ext.IsNullOrTrimEmpty() ? false : FileAllowPreview.Contains(ext.ToUpper());

        public static string[] ImageTypes = new string[] { ".JPG", ".JPEG", ".GIF", ".BMP", ".PNG" };

        public static bool IsAvailableImage(string ext) => ext.IsNullOrTrimEmpty() ? false : ImageTypes.Contains(ext.ToUpper());

    }
}
