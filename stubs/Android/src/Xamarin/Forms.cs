// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init and the platform services that let Xamarin.Forms run on the stand-in phone's UI thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

[assembly: Dependency(typeof(ResourcesProvider))]
[assembly: Dependency(typeof(PropertiesStore))]
[assembly: ExportRenderer(typeof(Entry), typeof(EntryRenderer))]
[assembly: ExportImageSourceHandler(typeof(FileImageSource), typeof(FileImageSourceHandler))]
[assembly: ExportImageSourceHandler(typeof(StreamImageSource), typeof(StreamImagesourceHandler))]

namespace Xamarin.Forms
{
    public static class Forms
    {
        static string[] s_flags = new string[0];

        public static bool IsInitialized { get; private set; }

        /// <summary>The phone's UI thread, where Xamarin.Forms and the app run.</summary>
        public static UiThread UiThread => UiThread.Main;

        public static void SetFlags(params string[] flags)
        {
            if (IsInitialized)
                throw new InvalidOperationException("SetFlags must be called before Init");
            s_flags = flags ?? new string[0];
        }

        /// <summary>
        /// Installs the platform services (UI thread, timers, sizes, storage), the device info, and registers every
        /// [assembly: Dependency], ExportRenderer, ExportImageSourceHandler and ExportEffect of the app's assemblies.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices(activity);
            Device.Info = new AndroidDeviceInfo(activity.Resources.DisplayMetrics);
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            var launcher = activity.GetType().Assembly;
            if (IsInitialized && !s_launchers.Add(launcher))
                return;
            Device.SetFlags(s_flags);
            LoadReferences(launcher);
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportImageSourceHandlerAttribute) });
            // DependencyService takes the assemblies' registrations once only: a later launcher's come in one by one.
            foreach (var dependency in AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetCustomAttributesData()).Where(d => d.AttributeType == typeof(DependencyAttribute)))
                typeof(DependencyService).GetMethods().First(m => m.Name == nameof(DependencyService.Register) && m.GetGenericArguments().Length == 1)
                    .MakeGenericMethod((Type)dependency.ConstructorArguments[0].Value).Invoke(null, null);
            s_launchers.Add(launcher);
            IsInitialized = true;
        }

        static readonly HashSet<Assembly> s_launchers = new HashSet<Assembly>();

        /// <summary>An APK holds all the app's assemblies: load the ones the activity's assembly references, so their registrations are found.</summary>
        static void LoadReferences(Assembly root)
        {
            var seen = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
            var todo = new Stack<Assembly>(new[] { root });
            while (todo.Count > 0)
            {
                foreach (var name in todo.Pop().GetReferencedAssemblies())
                {
                    if (!seen.Add(name.Name) || name.Name.StartsWith("System") || name.Name.StartsWith("Microsoft") || name.Name == "netstandard" || name.Name == "mscorlib")
                        continue;
                    try
                    {
                        todo.Push(Assembly.Load(name));
                    }
                    catch (FileNotFoundException)
                    {
                    }
                }
            }
        }
    }

    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public sealed class ExportImageSourceHandlerAttribute : HandlerAttribute
    {
        public ExportImageSourceHandlerAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    sealed class AndroidPlatformServices : IPlatformServices
    {
        readonly Context _context;

        public AndroidPlatformServices(Context context)
        {
            _context = context;
        }

        public bool IsInvokeRequired => !UiThread.Main.IsCurrent;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => UiThread.Main.Post(action);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => UiThread.Main.StartTimer(interval, callback);

        public Ticker CreateTicker() => new UiTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        /// <summary>Android's text sizes in sp.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        /// <summary>The stand-in phone names no system colours.</summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(uri, cancellationToken).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    return null;
                return new MemoryStream(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            }
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
            => new IsolatedStorage(Path.Combine(_context.FilesDir.Path, ".config", ".isolated-storage"));

        public void OpenUriAction(Uri uri)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.ToString()));
            intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
            _context.StartActivity(intent);
        }

        public void QuitApplication() => (_context as Android.App.Activity)?.Finish();

        /// <summary>
        /// No native view measures here, so the size is estimated from the text and font size: about 0.55 em a
        /// character, 1.3 em a line, wrapped at widthConstraint; controls get Android's 48dp touch height.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            string text = null;
            double fontSize = 14, extraWidth = 0, minHeight = 0;
            switch (view)
            {
                case Label label:
                    text = label.FormattedText?.ToString() ?? label.Text;
                    fontSize = label.FontSize;
                    break;
                case Button button:
                    text = button.Text;
                    fontSize = button.FontSize;
                    extraWidth = 32;
                    minHeight = 48;
                    break;
                case Entry entry:
                    text = string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
                    fontSize = entry.FontSize;
                    extraWidth = 16;
                    minHeight = 48;
                    break;
                case Editor editor:
                    text = string.IsNullOrEmpty(editor.Text) ? editor.Placeholder : editor.Text;
                    fontSize = editor.FontSize;
                    extraWidth = 16;
                    minHeight = 48;
                    break;
                default:
                    return new SizeRequest(new Size(40, 40));
            }
            double width = (text ?? "").Length * fontSize * 0.55 + extraWidth;
            int lines = 1;
            if (!double.IsInfinity(widthConstraint) && width > widthConstraint && widthConstraint > 0)
            {
                lines = (int)Math.Ceiling(width / widthConstraint);
                width = widthConstraint;
            }
            var height = Math.Max(minHeight, lines * fontSize * 1.3);
            return new SizeRequest(new Size(width, height), new Size(Math.Min(width, 40), height));
        }
    }

    sealed class AndroidDeviceInfo : DeviceInfo
    {
        readonly Android.Util.DisplayMetrics _metrics;

        public AndroidDeviceInfo(Android.Util.DisplayMetrics metrics)
        {
            _metrics = metrics;
            CurrentOrientation = _metrics.HeightPixels >= _metrics.WidthPixels ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
        }

        public override Size PixelScreenSize => new Size(_metrics.WidthPixels, _metrics.HeightPixels);

        public override Size ScaledScreenSize => new Size(_metrics.WidthPixels / _metrics.Density, _metrics.HeightPixels / _metrics.Density);

        public override double ScalingFactor => _metrics.Density;
    }

    /// <summary>Animation ticks every 16 ms on the UI thread while enabled.</summary>
    sealed class UiTicker : Ticker
    {
        int _generation;

        protected override void EnableTimer()
        {
            int generation = ++_generation;
            UiThread.Main.StartTimer(TimeSpan.FromMilliseconds(16), () =>
            {
                if (generation != _generation)
                    return false;
                SendSignals();
                return generation == _generation;
            });
        }

        protected override void DisableTimer() => _generation++;
    }

    sealed class IsolatedStorage : IIsolatedStorageFile
    {
        readonly string _root;

        public IsolatedStorage(string root)
        {
            _root = root;
            Directory.CreateDirectory(root);
        }

        string Full(string path) => Path.Combine(_root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access)
            => Task.FromResult<Stream>(new FileStream(Full(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
            => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>The system styles Device.Styles reads, with Android's text appearance sizes.</summary>
    sealed class ResourcesProvider : ISystemResourcesProvider
    {
        ResourceDictionary _dictionary;

        public IResourceDictionary GetSystemResources()
        {
            if (_dictionary != null)
                return _dictionary;
            _dictionary = new ResourceDictionary
            {
                [Device.Styles.BodyStyleKey] = new Style(typeof(Label)),
                [Device.Styles.TitleStyleKey] = LabelStyle(22),
                [Device.Styles.SubtitleStyleKey] = LabelStyle(18),
                [Device.Styles.CaptionStyleKey] = LabelStyle(14),
                [Device.Styles.ListItemTextStyleKey] = LabelStyle(16),
                [Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14),
            };
            return _dictionary;
        }

        static Style LabelStyle(double fontSize)
        {
            var style = new Style(typeof(Label));
            style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = fontSize });
            return style;
        }
    }

    /// <summary>
    /// The stand-in's settings store: Application.Properties as a JSON object in properties.json of the app's files
    /// folder, read back on the next start. The app keeps strings, numbers and bools there (lists and models as JSON text).
    /// </summary>
    sealed class PropertiesStore : IDeserializer
    {
        static readonly object s_gate = new object();

        static string StoreFile => Path.Combine(global::Android.App.Application.Context.FilesDir.Path, "properties.json");

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!File.Exists(StoreFile))
                return Task.FromResult<IDictionary<string, object>>(null);
            using (var json = JsonDocument.Parse(File.ReadAllText(StoreFile)))
                return Task.FromResult<IDictionary<string, object>>(json.RootElement.EnumerateObject().ToDictionary(p => p.Name, p => Value(p.Value)));
        }

        static object Value(JsonElement value)
        {
            switch (value.ValueKind)
            {
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                case JsonValueKind.Number: return value.TryGetInt32(out var i) ? i : value.TryGetInt64(out var l) ? (object)l : value.GetDecimal();
                default: return value.GetString();
            }
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            lock (s_gate)
                File.WriteAllText(StoreFile, JsonSerializer.Serialize(properties));
            return Task.CompletedTask;
        }
    }
}
