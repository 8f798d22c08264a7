/*
 * Wraps an ICameraProvider so that taking a photo and picking one from the gallery end the same
 * way: a non-null result is shown through the bindable Picture property and then handed to the
 * Taken callback. A null result skips both steps.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Winton.Core.App;
using Winton.Core.App.Service;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    public class WCamera : ObservableViewModel
    {
        private ICameraProvider CameraProvider;
        private ImageSource _Picture;

        /// <summary>拍照</summary>
        public ICommand TakePicture { get; set; }

        /// <summary>完成拍照或是選取照片後將會呼叫此動作</summary>
        public Func<CameraResult, Task> Taken { get; set; }

        /// <summary>顯示的照片</summary>
        public ImageSource Picture
        {
            get { return _Picture; }
            set
            {
                // Change notification is raised only when the new source differs from the current
                // one.
                if (Equals(value, _Picture))
                {
                    return;
                }
                _Picture = value;
                OnPropertyChanged("Picture");
            }
        }

        public WCamera(ICameraProvider cameraProvider, Func<CameraResult, Task> taken)
        {
            // A null provider is rejected at once, since every capture, pick and byte read goes
            // through it.
            if (cameraProvider == null)
            {
                throw new ArgumentNullException("cameraProvider");
            }

            TakePicture = new Command(async () => await TakePictureAsync());
            CameraProvider = cameraProvider;
            Taken = taken;
        }

        /// <summary>執行拍照動作</summary>
        public async Task TakePictureAsync()
        {
            var result = await CameraProvider.TakePictureAsync();

            if (result != null)
            {
                // Picture is set before Taken is awaited, so its change notification fires before
                // the callback runs.
                Picture = result.PictureSource;
                await Taken(result);
            }
        }

        /// <summary>從圖庫拿圖</summary>
        public async Task PickImageAsync()
        {
            var result = await CameraProvider.PickImageAsync();
            if (result != null)
            {
                Picture = result.PictureSource;
                await Taken(result);
            }
        }

        public async Task<byte[]> GetImageBytes(ImageSource imageSource)
        {
            // Turns a taken or picked ImageSource into bytes through the provider's GetBitmap;
            // UploadImagesView calls this when a result carries no Content.
            return await CameraProvider.GetBitmap(imageSource);
        }
    }
}
