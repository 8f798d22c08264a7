// Stand-in for the Android SDK (Android.App): activities, the application context, and PhoneSystem, the stand-in phone's own side (launcher, camera, gallery, permission prompts).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        /// <summary>The application context, set when PhoneSystem launches the app.</summary>
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        public bool IsFinishing { get; private set; }

        public bool IsDestroyed { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        public virtual void OnBackPressed() => Finish();

        /// <summary>Hands the intent to the phone (camera, gallery); the answer comes back through OnActivityResult.</summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            if (intent == null)
                throw new ArgumentNullException(nameof(intent));
            PhoneSystem.AddPendingResult(new PendingActivityResult(this, intent, requestCode));
        }

        /// <summary>Asks the user; the phone's answer comes back through OnRequestPermissionsResult on the UI thread.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            UiThread.Main.Post(() =>
            {
                var results = permissions.Select(p => PhoneSystem.AnswerPermission(p)).ToArray();
                OnRequestPermissionsResult(requestCode, permissions, results);
            });
        }

        /// <summary>Closes the activity: pause, stop and destroy follow on the UI thread.</summary>
        public void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            UiThread.Main.Post(() =>
            {
                OnPause();
                OnStop();
                OnDestroy();
                IsDestroyed = true;
            });
        }

        internal void Create()
        {
            OnCreate(null);
            OnStart();
            OnResume();
        }

        internal void SendActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    /// <summary>An activity started for result that the phone has not answered yet.</summary>
    public sealed class PendingActivityResult
    {
        internal PendingActivityResult(Activity activity, Intent intent, int requestCode)
        {
            Activity = activity;
            Intent = intent;
            RequestCode = requestCode;
        }

        public Activity Activity { get; }
        public Intent Intent { get; }
        public int RequestCode { get; }

        /// <summary>The intent the user acts on: the target of a chooser, else the intent itself.</summary>
        public Intent Target => Intent.Action == Intent.ActionChooser ? (Intent)Intent.GetParcelableExtra(Intent.ExtraIntent) : Intent;
    }

    /// <summary>
    /// The stand-in phone's system side: launches the app's launcher activity, keeps the activities the app
    /// started (camera, gallery, viewers), answers them with a picture, answers permission prompts.
    /// </summary>
    public static class PhoneSystem
    {
        static readonly object s_gate = new object();
        static readonly List<PendingActivityResult> s_pending = new List<PendingActivityResult>();
        static readonly List<Intent> s_started = new List<Intent>();
        static readonly HashSet<string> s_granted = new HashSet<string>();
        static readonly string[] s_dangerous = { Manifest.Permission.Camera, Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage };

        /// <summary>Folder holding the phone's storage: LANVIVEX_PHONE_DATA, else ~/.lanvivex-phone; the phone may switch it before a launch.</summary>
        public static string DataDirectory { get; set; } = System.Environment.GetEnvironmentVariable("LANVIVEX_PHONE_DATA") is string dir && dir.Length > 0
            ? System.IO.Path.GetFullPath(dir)
            : System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), ".lanvivex-phone");

        /// <summary>The app's package: its launcher assembly's name in lower case.</summary>
        public static string PackageName { get; private set; }

        /// <summary>The assembly of the launcher activity: its version is the app's version.</summary>
        public static Assembly AppAssembly { get; private set; }

        public static Activity CurrentActivity { get; private set; }

        /// <summary>Whether the user allows what the app asks in a permission prompt.</summary>
        public static bool AllowPermissions { get; set; } = true;

        public static event Action<long> Vibrated;

        public static IReadOnlyList<PendingActivityResult> PendingResults
        {
            get { lock (s_gate) return s_pending.ToArray(); }
        }

        /// <summary>Activities the app started without waiting for a result (browser, viewer, installer).</summary>
        public static IReadOnlyList<Intent> StartedActivities
        {
            get { lock (s_gate) return s_started.ToArray(); }
        }

        /// <summary>Starts the activity of appAssembly marked [Activity(MainLauncher = true)]: create, start, resume on the UI thread.</summary>
        public static Activity Launch(Assembly appAssembly)
        {
            var type = appAssembly.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("No activity with [Activity(MainLauncher = true)] in " + appAssembly.GetName().Name);
            AppAssembly = appAssembly;
            // A new launch is a new app process: what the last one left waiting or open is gone.
            lock (s_gate)
            {
                s_pending.Clear();
                s_started.Clear();
            }
            PackageName = appAssembly.GetName().Name.ToLowerInvariant();
            Application.Context = new Application();
            return UiThread.Main.Invoke(() =>
            {
                var activity = (Activity)Activator.CreateInstance(type);
                CurrentActivity = activity;
                activity.Create();
                return activity;
            });
        }

        /// <summary>
        /// The camera or gallery the app opened delivers the picture at picturePath: the camera writes it where the
        /// intent's MediaStore.ExtraOutput points, the gallery hands over a copy in the phone's Pictures folder.
        /// False when no camera or gallery request waits.
        /// </summary>
        public static bool DeliverPicture(string picturePath)
        {
            PendingActivityResult request;
            lock (s_gate)
            {
                request = s_pending.FirstOrDefault(r => r.Target?.Action == MediaStore.ActionImageCapture || r.Target?.Action == Intent.ActionGetContent);
                if (request == null)
                    return false;
                s_pending.Remove(request);
            }
            Java.IO.File destination;
            if (request.Target.Action == MediaStore.ActionImageCapture && request.Target.GetParcelableExtra(MediaStore.ExtraOutput) is Android.Net.Uri output)
                destination = new Java.IO.File(ContentResolver.GetPath(output));
            else
                destination = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), System.IO.Path.GetFileName(picturePath));
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(destination.AbsolutePath));
            if (System.IO.Path.GetFullPath(picturePath) != destination.AbsolutePath)
                System.IO.File.Copy(picturePath, destination.AbsolutePath, true);
            var data = new Intent();
            data.SetData(Android.Net.Uri.FromFile(destination));
            UiThread.Main.Post(() => request.Activity.SendActivityResult(request.RequestCode, Result.Ok, data));
            return true;
        }

        /// <summary>The user backs out of the oldest waiting activity: it answers Result.Canceled. False when none waits.</summary>
        public static bool CancelPendingResult()
        {
            PendingActivityResult request;
            lock (s_gate)
            {
                request = s_pending.FirstOrDefault();
                if (request == null)
                    return false;
                s_pending.Remove(request);
            }
            UiThread.Main.Post(() => request.Activity.SendActivityResult(request.RequestCode, Result.Canceled, null));
            return true;
        }

        internal static void AddPendingResult(PendingActivityResult request)
        {
            lock (s_gate) s_pending.Add(request);
        }

        internal static void AddStartedActivity(Intent intent)
        {
            lock (s_gate) s_started.Add(intent);
        }

        /// <summary>Normal permissions are granted at install; dangerous ones once the user allowed them.</summary>
        internal static Permission CheckPermission(string permission)
        {
            lock (s_gate)
                return !s_dangerous.Contains(permission) || s_granted.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        internal static Permission AnswerPermission(string permission)
        {
            if (AllowPermissions)
                lock (s_gate) s_granted.Add(permission);
            return CheckPermission(permission);
        }

        internal static void OnVibrated(long milliseconds) => Vibrated?.Invoke(milliseconds);
    }
}
