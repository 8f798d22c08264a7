/*
 * Gets photos from the device camera or the system image picker and returns them as JPEG bytes,
 * and also holds two Xamarin.Forms Android handlers. TakePictureAsync and PickImageAsync each
 * store a new TaskCompletionSource in a static field and start an activity with request code 1000
 * or 1001. The static OnResult receives the activity result, decodes the image scaled down toward
 * MAX_SIZE, compresses it and completes that task. Because the pending task, target file and
 * intent are static, only one request is tracked at a time, and a new call replaces the previous
 * task. WebImageSourceHandler decodes web images with a placeholder fallback, and WuiEntryRenderer
 * applies select-all-on-focus to entries.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Util;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Widget;
using Java.IO;
using Java.Lang;
using System;
using Environment = Android.OS.Environment;
using System.Linq;
using Xamarin.Forms;
using Stream = System.IO.Stream;
using System.Threading.Tasks;
using System.IO;
using Android.App;
using Winton.Core.App.Service;
using App.GarbeVel.Lanvivex.Droid.Services;

namespace App.GarbeVel.Lanvivex.Droid.Renderer
{
    public class CameraProvider : ICameraProvider
    {
        /// <summary>
        /// Target file the camera app writes to; OnResult reads its path after a request-code 1000
        /// result.
        /// </summary>
        private static Java.IO.File CameraFile;
		private static Java.IO.File PictureDirectory;
        /// <summary>
        /// Last camera intent that was built, kept so AfterGrantCameraPermission can launch it;
        /// OnResult clears it.
        /// </summary>
        private static Intent CameraIntent;
        /// <summary>
        /// Pending result shared by both capture paths; OnResult completes it, with null when the
        /// activity did not return Ok.
        /// </summary>
        private static TaskCompletionSource<CameraResult> TCS;
        public const string FolderName = "WintonLANVIVEX";
        /// <summary>
        /// Bound in pixels on both width and height, passed to ShrinkImage for camera and picked
        /// images alike.
        /// </summary>
        public const int MAX_SIZE = 1440;

        public Task<CameraResult> TakePictureAsync()
        {
			CameraIntent = null;
            CameraFile = null;
            // Replaces the shared task, so from now on OnResult completes this call's task.
            TCS = new TaskCompletionSource<CameraResult>();
			if (SdkVersionUtils.IsAfter24())
			{
				CameraIntent = TaskPictureByFileProvider();
				// Without camera permission, the permission request is started and the task is
				// returned still pending; AfterGrantCameraPermission launches the stored intent
				// later, and OnResult then completes this task.
				if (!CheckCameraPermission())
				{
					return TCS.Task; 
				}
			}
			else
			{
				CameraIntent = TaskPicture();
			}
            // Request code 1000 marks a camera result in OnResult.
            MainActivity.Instance.StartActivityForResult(CameraIntent, 1000);
            return TCS.Task;
        }

		/// <summary>
		/// Relaunches the intent saved by TakePictureAsync, reusing the same target file and the
		/// still-pending task.
		/// </summary>
		public static void AfterGrantCameraPermission()
		{
			MainActivity.Instance.StartActivityForResult(CameraIntent, 1000);     
		}

		/// <summary>
		/// Builds a capture intent that writes to a new photo_&lt;guid&gt;.jpg in the app's
		/// external Pictures folder, exposed through a FileProvider content URI; returns null when
		/// no activity can handle image capture.
		/// </summary>
		Intent TaskPictureByFileProvider()
		{
			Intent intent = new Intent(MediaStore.ActionImageCapture);
            if (intent.ResolveActivity(MainActivity.Instance.PackageManager) != null)
            {
                Android.Net.Uri uriToFile;
                try
                {
                    var docsDir = MainActivity.Instance.GetExternalFilesDir(Environment.DirectoryPictures);
                    CameraFile = new Java.IO.File(docsDir, string.Format("photo_{0}.jpg", Guid.NewGuid()));
                    if (CameraFile != null)
                    {
                        using (var dir = new Java.IO.File(docsDir, string.Empty))
                        {
                            // Creates the folder when it is missing, and fails with an IOException
                            // if it cannot be made.
                            if (!dir.Exists() && !dir.Mkdirs())
                                throw new Java.IO.IOException("Couldn't create directory, have you added the WRITE_EXTERNAL_STORAGE permission?");
                        }
                    }
                }
                catch (Java.IO.IOException e)
                {
                    throw e;
                }
				// The authority is the package name plus ".fileprovider", which must match a
				// provider declared for the app.
				uriToFile = FileProvider.GetUriForFile(MainActivity.Instance, new CommonLib().GetPackageName() + ".fileprovider", CameraFile);
                intent.PutExtra(MediaStore.ExtraOutput, uriToFile);
				return intent;	
            }
			return null;
		}


		/// <summary>
		/// Path used when SdkVersionUtils.IsAfter24 is false: saves into a WintonLANVIVEX folder
		/// under the shared public Pictures directory and hands the camera app a plain file URI.
		/// </summary>
		Intent TaskPicture()
		{
			Intent intent = new Intent(MediaStore.ActionImageCapture);

			PictureDirectory = new Java.IO.File(Environment.GetExternalStoragePublicDirectory(Environment.DirectoryPictures), FolderName);

			if (!PictureDirectory.Exists())
			{
				PictureDirectory.Mkdirs();
			}

			CameraFile = new Java.IO.File(PictureDirectory, string.Format("photo_{0}.jpg", Guid.NewGuid()));

			intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(CameraFile));
			return intent;
		}

		/// <summary>
		/// Returns true when SdkVersionUtils.IsAfter24 is false or camera permission is already
		/// granted; otherwise requests it with code 1003 and returns false.
		/// </summary>
		public bool CheckCameraPermission()
		{
			if (SdkVersionUtils.IsAfter24() 
				&& ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.Camera) != Permission.Granted)
			{	
				ActivityCompat.RequestPermissions(MainActivity.Instance,
					new[] {Android.Manifest.Permission.Camera},
					1003);
				return false;
			}
			return true;
		}

        public Task<CameraResult> PickImageAsync()
        {
            var imageIntent = new Intent();
            imageIntent.SetType("image/*");
            imageIntent.SetAction(Intent.ActionGetContent);
            // Request code 1001 marks a picked image in OnResult.
            MainActivity.Instance.StartActivityForResult(Intent.CreateChooser(imageIntent, "Select Picture"), 1001);
            TCS = new TaskCompletionSource<CameraResult>();
            return TCS.Task;
        }

        /// <summary>
        /// Any result other than Ok completes the task with null. Code 1000 decodes the camera
        /// file; code 1001 decodes the URI in intent.Data and names it with a new
        /// photo_&lt;guid&gt;.jpg. Both store the shrunk JPEG bytes in Content.
        /// </summary>
        public static void OnResult(int requestCode, Result resultCode, Intent intent, ContentResolver contentResolver)
        {
            // check if it's the same request code and that the user actually picked an image
            if (resultCode != Result.Ok)
			{
				TCS.TrySetResult(null); 	
				CameraIntent = null;
				return;
			}
			
			var result = new CameraResult();

			if (requestCode == 1000)
            {
                // The bitmap is only needed until it is compressed, so it is disposed right after.
                using (var bitmap = ShrinkImage(CameraFile.Path, MAX_SIZE, MAX_SIZE))
				{
					result.Content = GetBytes(bitmap);
				}
				
				result.FilePath = CameraFile.Path;
                
				result.FileName = CameraFile.Name;

				TCS.TrySetResult(result);
            }
            else if (requestCode == 1001)
            {
                if (intent != null)
                {
                    using (var bitmap = ShrinkImage(contentResolver, intent.Data, MAX_SIZE, MAX_SIZE))
					{
						result.Content = GetBytes(bitmap);
					}
					
					result.FileName = string.Format("photo_{0}.jpg", Guid.NewGuid());
                    
					// For a picked image this is the path part of the returned URI, not a file
					// written by the camera.
					result.FilePath = intent.Data.Path;

                    TCS.TrySetResult(result);
                }
            }
			CameraIntent = null; 
        }

        /// <summary>
        /// Loads the image source through the matching Forms handler and returns it as JPEG bytes.
        /// </summary>
        public async Task<byte[]> GetBitmap(ImageSource imageSource)
        {
            using (var bitmap = await GetImageFromImageSource(imageSource, MainActivity.Instance))
            {
                return GetBytes(bitmap);
            }
        }

        public static byte[] GetBytes(Bitmap bitmap)
        {
            using (var stream = new MemoryStream())
            {
                // Quality 80 JPEG; camera, picked and ImageSource images all use this same
                // encoding.
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 80, stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Only FileImageSource and StreamImageSource are handled; any other source type throws
        /// NotImplementedException.
        /// </summary>
        async Task<Bitmap> GetImageFromImageSource(ImageSource imageSource, Context context)
        {
            Xamarin.Forms.Platform.Android.IImageSourceHandler handler;

            if (imageSource is FileImageSource)
            {
                handler = new Xamarin.Forms.Platform.Android.FileImageSourceHandler();
            }
            else if (imageSource is StreamImageSource)
            {
                handler = new Xamarin.Forms.Platform.Android.StreamImagesourceHandler();
            }
            else
            {
                throw new NotImplementedException();
            }

            var bmp = await handler.LoadImageAsync(imageSource, context);
            return bmp;
        }

        /// <summary>
        /// Decodes the file subsampled toward the requested size. On any decode exception it halves
        /// both sizes and retries, which gives a larger sample factor. Starting from 1440 it tries
        /// 1440, 720, 360 and 180, then rethrows when halving gives 90, which is below the 100
        /// floor.
        /// </summary>
        static Bitmap ShrinkImage(string fileName, int requestWidth, int requestHeight)
        {
            var options = GetShrinkImageOptions(GetSampleSize(fileName, requestWidth, requestHeight));
            try
            {
                return BitmapFactory.DecodeFile(fileName, options);
            }
            catch (System.Exception e)
            {
                requestWidth /= 2;
                requestHeight /= 2;
                if (requestWidth < 100 || requestHeight < 100)
                    throw e;			
                return ShrinkImage(fileName, requestWidth, requestHeight);
            }
        }

        /// <summary>
        /// Uses the same retry scheme as the file overload, but each attempt opens the URI twice:
        /// once to read the bounds and once to decode.
        /// </summary>
        static Bitmap ShrinkImage(ContentResolver contentResolver, Android.Net.Uri uri, int requestWidth, int requestHeight)
        {
            var options = GetShrinkImageOptions(GetSampleSize(contentResolver, uri, requestWidth, requestHeight));
            try
            {
                using (var stream = contentResolver.OpenInputStream(uri))
                    return BitmapFactory.DecodeStream(stream, null, options);
            }
            catch (System.Exception e)
            {
                requestWidth /= 2;
                requestHeight /= 2;
                if (requestWidth < 100 || requestHeight < 100)
                    throw e;
                return ShrinkImage(contentResolver, uri, requestWidth, requestHeight);
            }
        }

        /// <summary>
        /// With InJustDecodeBounds false the decoder returns pixels, scaled down by sampleSize.
        /// </summary>
        static BitmapFactory.Options GetShrinkImageOptions(int sampleSize)
        {
            return new BitmapFactory.Options
            {
                InJustDecodeBounds = false,
                InSampleSize = sampleSize
            };
        }

        /// <summary>
        /// Reads only the image dimensions into options, with no pixel data, then turns them into a
        /// sample factor.
        /// </summary>
        static int GetSampleSize(ContentResolver contentResolver, Android.Net.Uri uri, int requestWidth, int requestHeight)
        {
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };

            using (var stream = contentResolver.OpenInputStream(uri))
            {
                BitmapFactory.DecodeStream(stream, null, options);
                return GetSampleRatio(options, requestWidth, requestHeight);
            }
        }

        static int GetSampleSize(string fileName, int requestWidth, int requestHeight)
        {
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            // With InJustDecodeBounds true the decode returns no bitmap and only fills OutWidth
            // and OutHeight.
            using (var t = BitmapFactory.DecodeFile(fileName, options)) { }
            return  GetSampleRatio(options, requestWidth, requestHeight);
        }

        /// <summary>
        /// Returns 1 when the image fits both bounds; otherwise returns the smaller of the rounded
        /// height and width ratios. For a 4000x3000 photo at 1440, height gives 3000/1440≈2.08→2
        /// and width gives 4000/1440≈2.78→3, so the result is 2. Math.Round on decimal rounds
        /// halves to even, so a ratio of 2.5 becomes 2.
        /// </summary>
        static int GetSampleRatio(BitmapFactory.Options options, int requestWidth, int requestHeight)
        {
            var height = options.OutHeight;
            var width = options.OutWidth;
            var inSampleSize = 1;

            if (height > requestHeight || width > requestWidth)
            {
                var heightRatio = (int)System.Math.Round((decimal)height / (decimal)requestHeight);
                var widthRatio = (int)System.Math.Round((decimal)width / (decimal)requestWidth);
                inSampleSize = heightRatio < widthRatio ? heightRatio : widthRatio;
            }

            return inSampleSize;
        }
    }


    /// <summary>
    /// Loads a WebImageSource as a bitmap. When its stream is null it decodes the NO_PHOTO image
    /// instead: from a file if that path exists, otherwise as an app resource with that name.
    /// </summary>
    public sealed class WebImageSourceHandler : Xamarin.Forms.Platform.Android.IImageSourceHandler
    {
        /// <summary>
        /// When true, the placeholder is decoded on the calling thread instead of by the async
        /// decoders.
        /// </summary>
        internal static bool DecodeSynchronously { get; set; }

        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, System.Threading.CancellationToken cancelationToken = default(System.Threading.CancellationToken))
        {
            var webImageSource = imagesource as Winton.Core.App.Service.WebImageSource;


            Bitmap bitmap = null;
            using (var imageStream = await webImageSource.GetStreamAsync(cancelationToken).ConfigureAwait(false))
            {
                if (imageStream == null) // NullImageSource or no Result
                {

                    if (System.IO.File.Exists(WebImageSource.NO_PHOTO))
                    {

                        bitmap = DecodeSynchronously ? BitmapFactory.DecodeFile(WebImageSource.NO_PHOTO) : await BitmapFactory.DecodeFileAsync(WebImageSource.NO_PHOTO).ConfigureAwait(false);
                    }
                    else
                    {

                        bitmap = DecodeSynchronously ? Xamarin.Forms.Platform.Android.ResourceManager.GetBitmap(context.Resources, WebImageSource.NO_PHOTO) : await Xamarin.Forms.Platform.Android.ResourceManager.GetBitmapAsync(context.Resources, WebImageSource.NO_PHOTO).ConfigureAwait(false);
                    }
                }
                else
                {
                    // Real image data is always decoded asynchronously, whatever
                    // DecodeSynchronously is set to.
                    bitmap = await BitmapFactory.DecodeStreamAsync(imageStream).ConfigureAwait(false);
                }
            }

            return bitmap;
        }
    }

    /// <summary>
    /// Entry renderer that turns on the native select-all-on-focus behaviour when the element is a
    /// WuiEntry with IsSelectAllOnFocus set.
    /// </summary>
    public class WuiEntryRenderer : Xamarin.Forms.Platform.Android.EntryRenderer
    {
        private Android.Widget.EditText _Field { get; set; }
        public bool IsSelectAllOnFocus { get; private set; }

        public WuiEntryRenderer(Context context)
        {

        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);

            var wuiEntry = e.NewElement as Winton.Core.App.WuiEntry;
            if (wuiEntry != null)
            {
                IsSelectAllOnFocus = wuiEntry.IsSelectAllOnFocus;
            }

            // Applied only on the first attach; when a new element replaces an old one, the flag
            // is updated but not pushed to the control again.
            if (e.OldElement == null)
            {
                _Field = Control;

                _Field.SetSelectAllOnFocus(IsSelectAllOnFocus);
            }
        }
    }
}
