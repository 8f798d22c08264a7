/*
 * Describes one bill attachment for upload and display. It extends the Wbipict record with
 * JSON-serialized upload fields, derives a MIME type and a full file name from SystemFileName and
 * Ext, and implements IUploadImageModel. Wbipict queries fill SystemFileName, FileName and Ext
 * through column aliases. AddFile fills the same name fields from a full name, so
 * AddFile("a1b2.jpg") followed by FullName gives back "a1b2.jpg".
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Winton.Core;
using Winton.Core.MicroOrm;


namespace Winton.Apos.Service.Pcl.Function
{
    public class BillUploadImageModel : Winton.Apos.Service.Model.Wbipict, IUploadImageModel
    {
        [JsonProperty]
        public bool? IsNewFile { get; set; }

        [JsonProperty]
        public Guid? TempId { set; get; }

        [JsonProperty]
        public string TempFileName { set; get; }

        [JsonProperty]
        public int? ImageSize { get; set; }

        [ResultColumn, JsonProperty]
        public string SystemFileName { get; set; }

        [ResultColumn, JsonProperty]
        public string FileName { get; set; }

        [ResultColumn, JsonProperty]
        public string Ext { get; set; }

        [JsonProperty]
        public int Size { get; set; }

        [JsonProperty]
        public string Path { get; set; }

        public string ContentType
        {
            get
            {
                // Blank Ext gives an empty type. Upper-casing makes the lookup match the
                // upper-case keys whatever case Ext has. An unknown extension yields an empty
                // string rather than an exception.
                if (this.Ext.IsNullOrTrimEmpty())
                    return string.Empty;

                if (!FileMIMEType.FileExt.ContainsKey(this.Ext.NullToStringEmpty().ToUpper()))
                    return string.Empty;

                return FileMIMEType.FileExt[this.Ext.NullToStringEmpty().ToUpper()].NullToStringEmpty();
            }
        }

        /// <summary>
        /// 顯示用URL
        /// </summary>
        string _UploadImageBaseUrl { set; get; }
        [JsonProperty]
        public string UploadImageBaseUrl
        {
            get
            {
                return _UploadImageBaseUrl;
            }
            set
            {
                _UploadImageBaseUrl = value;
                if (_UploadImageBaseUrl != null && _UploadImageBaseUrl.EndsWith("/"))
                {
                    _UploadImageBaseUrl = _UploadImageBaseUrl.TrimEnd('/');
                }
            }
        }

        /// <summary>
        /// 顯示用URL
        /// </summary>
        [JsonProperty]
        public string FileApi { get; set; }

        /// <summary>
        /// 檔案全名：系統檔名加副檔名，例如 "a1b2.jpg"
        /// </summary>
        public string FullName => this.Ext.IsNullOrTrimEmpty() ? this.SystemFileName : this.SystemFileName + "." + this.Ext.TrimStart('.');

        /// <summary>
        /// 以檔案全名設定這筆附件的系統檔名與副檔名
        /// </summary>
        public Task AddFile(string fullName)
        {
            // Splits at the last dot, so "photo.v2.png" gives SystemFileName "photo.v2" and Ext
            // "png" without the dot. With no dot the whole name becomes SystemFileName and Ext
            // keeps its earlier value.
            var dot = fullName.NullToStringEmpty().LastIndexOf('.');
            this.SystemFileName = dot < 0 ? fullName : fullName.Substring(0, dot);
            this.Ext = dot < 0 ? this.Ext : fullName.Substring(dot + 1);
            return Task.CompletedTask;
        }

    }
}
