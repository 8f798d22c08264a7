/*
 * Supplies a Xamarin.Forms ImageSource that fetches a picture from one of four remote source
 * kinds, caches it as a local file through IWebFileCenter, and returns it as an in-memory stream.
 * Static factories set SourceType with the identifying bindable properties; changing any of them
 * cancels a running load and raises OnSourceChanged. GetStreamAsync checks the identifier, then
 * GetStreamAsyncInternal builds URL, cookie header and CustId, asks the file center to download,
 * and reads the file at the reported path. The four private switches must stay aligned, each
 * mapping SourceType to URL, file name, download call and path.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Winton.Core.Base;
using System.IO;
using Xamarin.Forms;

using System.Net;
using System.Net.Http;

namespace Winton.Core.App.Service
{
    /// <summary>
    /// Resolved through DependencyService; each Download method has a matching Get...Path method,
    /// and WebImageSource reads the downloaded file from the path the matching getter returns
    /// rather than from anything the Download task returns.
    /// </summary>
    public interface IWebFileCenter
    {
        event EventHandler<WebFileCenterDownloadEventArgs> OnFileDownloaded;

        string GetProductPicturePath(WebFileCenterOptions options, string fileName);
        Task DownloadProductPicture(WebFileCenterOptions options, string fileName);

        string GetUrlFilePath(WebFileCenterOptions options, string fileName);
        Task DownloadUrlFile(WebFileCenterOptions options, string fileName);

        string GetDownloadFilePath(WebFileCenterOptions options, string fileName);
        Task DownloadUploadFile(WebFileCenterOptions options, string fileName);
    }

    public class WebImageSource : ImageSource
    {
        /// <summary>
        /// Both services are resolved once per instance, when it is constructed, from the global
        /// DependencyService instances.
        /// </summary>
        protected IWebFileCenter _webFileCenter = DependencyService.Get<IWebFileCenter>(DependencyFetchTarget.GlobalInstance);
        private ICommonLib _commLib = DependencyService.Get<ICommonLib>(DependencyFetchTarget.GlobalInstance);

        public const string NO_PHOTO = "icon_no_photo.png";

        /// <summary>
        /// Not bindable and set only by the static factories; an instance built with new keeps the
        /// enum default, ProductPicture.
        /// </summary>
        WebImageSourceType SourceType { get; set; }

        // 產品
        public static readonly BindableProperty K1dt001Property = BindableProperty.Create(
             propertyName: "K1dt001",
             returnType: typeof(string),
             declaringType: typeof(WebImageSource),
             defaultValue: default(string),
             defaultBindingMode: BindingMode.OneWay,
             propertyChanged: (bindable, oldvalue, newvalue) => ((WebImageSource)bindable).OnK1dt001Changed());
        /// <summary>
        /// Every property-changed handler here takes the same two steps: cancel the token of any
        /// load in progress (the null check covers the case where no load has created one), then
        /// OnSourceChanged so the consumer requests a new stream for the new value.
        /// </summary>
        void OnK1dt001Changed()
        {
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.Cancel();
            }

            OnSourceChanged();
        }

        public string K1dt001
        {
            get { return (string)GetValue(K1dt001Property); }
            set { SetValue(K1dt001Property, value); }
        }

        // 版次
        public static readonly BindableProperty Imge004Property = BindableProperty.Create(
            propertyName: "Imge004",
            returnType: typeof(int?),
            declaringType: typeof(WebImageSource),
            defaultValue: default(int?),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldvalue, newvalue) => ((WebImageSource)bindable).OnImge004Changed());

        void OnImge004Changed()
        {
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.Cancel();
            }

            OnSourceChanged();
        }

        public int? Imge004
        {
            get { return (int?)GetValue(Imge004Property); }
            set { SetValue(Imge004Property, value); }
        }

        //上傳過的圖
        public static readonly BindableProperty SystemFileNameProperty = BindableProperty.Create(
            propertyName: "SystemFileName",
            returnType: typeof(string),
            declaringType: typeof(WebImageSource),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldvalue, newvalue) => ((WebImageSource)bindable).OnSystemFileNameChanged());

        void OnSystemFileNameChanged()
        {
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.Cancel();
            }

            OnSourceChanged();
        }

        public string SystemFileName
        {
            get { return (string)GetValue(SystemFileNameProperty); }
            set { SetValue(SystemFileNameProperty, value); }
        }

        // 附件
        public static readonly BindableProperty Pict001Property = BindableProperty.Create(
             propertyName: "Pict001",
             returnType: typeof(string),
             declaringType: typeof(WebImageSource),
             defaultValue: default(string),
             defaultBindingMode: BindingMode.OneWay,
             propertyChanged: (bindable, oldvalue, newvalue) => ((WebImageSource)bindable).OnPict001Changed());
        void OnPict001Changed()
        {
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.Cancel();
            }

            OnSourceChanged();
        }

        public string Pict001
        {
            get { return (string)GetValue(Pict001Property); }
            set { SetValue(Pict001Property, value); }
        }

        // 傳完整檔名，讓intialize cache
        public static readonly BindableProperty FileNameProperty = BindableProperty.Create(
            propertyName: "FileName",
            returnType: typeof(string),
            declaringType: typeof(WebImageSource),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldvalue, newvalue) => ((WebImageSource)bindable).OnFileNameChanged());
        void OnFileNameChanged()
        {
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.Cancel();
            }

            OnSourceChanged();
        }

        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        // 網址 (會自動判斷要下載)
        public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(
            propertyName: "ImageUrl",
            returnType: typeof(string),
            declaringType: typeof(WebImageSource),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldvalue, newvalue) => ((WebImageSource)bindable).OnImageUrlChanged());
        void OnImageUrlChanged()
        {
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.Cancel();
            }

            OnSourceChanged();
        }

        public string ImageUrl
        {
            get { return (string)GetValue(ImageUrlProperty); }
            set { SetValue(ImageUrlProperty, value); }
        }

        /// <summary>
        /// Each factory fixes the SourceType that every later switch in this class branches on; a
        /// product picture needs a positive imge004 before anything is loaded.
        /// </summary>
        public static WebImageSource ProductPicture(string k1dt001, int? imge004)
        {
            return new WebImageSource
            {
                K1dt001 = k1dt001,
                Imge004 = imge004,
                SourceType = WebImageSourceType.ProductPicture
            };
        }

        /// <summary>
        /// FileName is used unchanged as the cache file name for this type, while the other types
        /// derive theirs from their identifiers.
        /// </summary>
        public static WebImageSource Url(string fileName, string url)
        {
            return new WebImageSource
            {
                FileName = fileName,
                ImageUrl = url,
                SourceType = WebImageSourceType.Url
            };
        }

        public static WebImageSource UploadImage(string systemFileName)
        {
            return new WebImageSource
            {
                SystemFileName = systemFileName,
                SourceType = WebImageSourceType.UploadImage
            };
        }

        public static WebImageSource StoreAttachment(string pict001)
        {
            return new WebImageSource
            {
                Pict001 = pict001,
                SourceType = WebImageSourceType.StoreAttachment
            };
        }

        /// <summary>
        /// Returns null, without raising loading events, when the identifier for the current type
        /// is missing; for example a product picture with Imge004 of null or 0 yields null, while
        /// K1dt001 is not checked. Otherwise the stream comes from GetStreamAsyncInternal, and a
        /// cancellation from either the caller's token or a property change surfaces as
        /// OperationCanceledException.
        /// </summary>
        public async Task<Stream> GetStreamAsync(CancellationToken userToken = default(CancellationToken))
        {
            switch (SourceType)
            {
                case WebImageSourceType.ProductPicture:
                    if (!Imge004.HasValue || Imge004 <= 0)
                    {
                        return null;
                    }
                    break;
                case WebImageSourceType.Url:
                    if (ImageUrl.IsNullOrTrimEmpty())
                    {
                        return null;
                    }
                    break;
                case WebImageSourceType.UploadImage:
                    if (SystemFileName.IsNoValue())
                    {
                        return null;
                    }
                    break;
                case WebImageSourceType.StoreAttachment:
                    if (Pict001.IsNoValue())
                    {
                        return null;
                    }
                    break;
                default:
                    return null;
            }

            // OnLoadingStarted comes first because, in Xamarin.Forms, it creates the
            // CancellationTokenSource that the Register call and the try block use.
            OnLoadingStarted();
            // Linking the caller's token this way means cancelling it cancels the same source the
            // property-change handlers cancel.
            userToken.Register(CancellationTokenSource.Cancel);

            Stream stream;            
            try
            {
                var token = CancellationTokenSource.Token;
                stream = await GetStreamAsyncInternal(token);
                // Throws if a cancel arrived while the download ran, so a result for an outdated
                // property value is dropped instead of being reported as completed.
                token.ThrowIfCancellationRequested();
                OnLoadingCompleted(false);
            }
            catch (OperationCanceledException)
            {
                // Reports the load as cancelled before rethrowing, so the caller still sees the
                // cancellation.
                OnLoadingCompleted(true);
                throw;
            }
            
            return stream;
        }

        /// <summary>
        /// Remote address for each type: thumbnail URLs built by FileCenterHelper for the
        /// identifier-based types, or ImageUrl as given; an unknown type gives an empty string.
        /// </summary>
        string GetImageDownloadUrl()
        {
            switch (SourceType)
            {
                case WebImageSourceType.ProductPicture:
                    return FileCenterHelper.ProductPictureUrlThumbnail(K1dt001, Imge004);
                case WebImageSourceType.Url:
                    return ImageUrl;
                case WebImageSourceType.UploadImage:
                    return FileCenterHelper.UploadImageUrlThumbnail(SystemFileName);
                case WebImageSourceType.StoreAttachment:
                    return FileCenterHelper.StoreAttachmentUrlThumbnail(Pict001);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Local cache file name, mirroring GetImageDownloadUrl: thumbnail names with a jpg
        /// extension for the identifier-based types, FileName as given for Url.
        /// </summary>
        string GetImageFileName() 
        {
            switch (SourceType)
            {
                case WebImageSourceType.ProductPicture:
                    return FileCenterHelper.ProductPictureFileNameThumbnail(K1dt001, Imge004, "jpg");
                case WebImageSourceType.Url:
                    return FileName;
                case WebImageSourceType.UploadImage:
                    return FileCenterHelper.UploadImageFileNameThumbnail(SystemFileName, "jpg");
                case WebImageSourceType.StoreAttachment:
                    return FileCenterHelper.StoreAttachmentFileNameThumbnail(Pict001, "jpg");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Starts the file center download that matches SourceType and awaits it; UploadImage and
        /// StoreAttachment both use DownloadUploadFile and differ only in the URL and file name
        /// passed in.
        /// </summary>
        async Task DownloadImage(WebFileCenterOptions options, string fileName)
        {
            bool result = false;

            EventHandler<WebFileCenterDownloadEventArgs> handler = (s, e) =>
            {
                result = true;
                return;
            };
            _webFileCenter.OnFileDownloaded += handler;

            switch (SourceType)
            {
                case WebImageSourceType.ProductPicture:
                    await _webFileCenter.DownloadProductPicture(options, fileName);
                    break;
                case WebImageSourceType.Url:
                    await _webFileCenter.DownloadUrlFile(options, fileName);
                    break;
                case WebImageSourceType.UploadImage:
                    await _webFileCenter.DownloadUploadFile(options, fileName);
                    break;
                case WebImageSourceType.StoreAttachment:
                    await _webFileCenter.DownloadUploadFile(options, fileName);
                    break;
                default:
                    break;
            }

            // Removing the handler after the awaited download keeps repeated loads from piling up
            // subscriptions on the shared file center instance.
            _webFileCenter.OnFileDownloaded -= handler;
        }

        /// <summary>
        /// Resolves where the downloaded file sits, using the path getter that pairs with the
        /// download call DownloadImage made for the same type; it is virtual, so a subclass can
        /// redirect the lookup.
        /// </summary>
        public virtual string GetImageFullFileName(WebFileCenterOptions options, string fileName)
        {
            switch (SourceType)
            {
                case WebImageSourceType.ProductPicture:
                    return _webFileCenter.GetProductPicturePath(options, fileName);
                case WebImageSourceType.Url:
                    return _webFileCenter.GetUrlFilePath(options, fileName);
                case WebImageSourceType.UploadImage:
                    return _webFileCenter.GetDownloadFilePath(options, fileName);
                case WebImageSourceType.StoreAttachment:
                    return _webFileCenter.GetDownloadFilePath(options, fileName);
                default:
                    return string.Empty;
            }
        }

        async Task<Stream> GetStreamAsyncInternal(CancellationToken cancellationToken = default(CancellationToken))
        {
            // Checked here and again in GetStreamAsync after the download; the download calls below
            // take no token.
            cancellationToken.ThrowIfCancellationRequested();

            // Headers travel inside the options, so the file center receives the app cookie string
            // with every image request.
            var headers = new Dictionary<string, string>
            {
                { "Cookie", CookieHelper.AppCookieString }
            };

            // Options bundle the type-specific URL, the CustId app property converted with
            // ToString, and the cookie header; the same instance goes to both the download and the
            // path lookup.
            var options = new WebFileCenterOptions
            {
                Url = GetImageDownloadUrl(),
                CustId = AppPropertiesHelper.GetValue("CustId").ToString(),
                Headers = headers
            };

            string fileName = GetImageFileName();
            await DownloadImage(options, fileName);

            string file = GetImageFullFileName(options, fileName);
            // A missing file after the download, whatever the cause, yields a null stream rather
            // than an exception.
            if (_commLib.FileExists(file) == false)
            {
                return null;
            }

            // The whole file is read into memory, so the returned stream holds no file handle and
            // the caller owns it.
            return new MemoryStream(_commLib.ReadAllBytes(file));
        }
    }

    public enum EnumImageSize
    {
        THUMBNAIL = 200,
        FULL = 1024,
        ORIGINAL = 1025
    }

    /// <summary>
    /// Selects the branch taken in every switch of WebImageSource; a new member must be added to
    /// each of them, or it falls to the default branches that return null or an empty string.
    /// </summary>
    public enum WebImageSourceType
    {
        ProductPicture,
        StoreAttachment,
        UploadImage,
        Url
    }
}
