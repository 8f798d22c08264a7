/*
 * Starts the Xamarin.Forms app on Android and connects this activity to the platform services. On
 * creation it publishes itself as Instance and sends unhandled and unobserved task exceptions to
 * AppHelper.OnException. It then initializes Forms and loads App. Activity results and the camera
 * permission answer are passed on to CameraProvider.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using App.GarbeVel.Lanvivex.Droid.Renderer;
using Winton.Core.App;

namespace App.GarbeVel.Lanvivex.Droid
{
    [Activity(Label = "Lanvivex", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// The running activity: the platform services start the camera and gallery from it.
        /// </summary>
        public static MainActivity Instance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Assigned before base.OnCreate, so Instance already names this activity while the
            // rest of creation runs; every new creation replaces the earlier value.
            Instance = this;
            base.OnCreate(savedInstanceState);

            // Because of the as cast, an exception object that is not an Exception reaches
            // OnException as null.
            AppDomain.CurrentDomain.UnhandledException += (s, e) => AppHelper.OnException(e.ExceptionObject as Exception);
            TaskScheduler.UnobservedTaskException += (s, e) => AppHelper.OnException(e.Exception);

            // Forms must be initialized before LoadApplication builds the App.
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            CameraProvider.OnResult(requestCode, resultCode, data, ContentResolver);
        }

        /// <summary>
        /// 1003 is the camera permission CameraProvider asks for; once granted the capture it held back starts.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            // Only the first grant result is checked, so a denial or an empty result array starts
            // nothing.
            if (requestCode == 1003 && grantResults.Length > 0 && grantResults[0] == Permission.Granted)
            {
                CameraProvider.AfterGrantCameraPermission();
            }
        }
    }
}
