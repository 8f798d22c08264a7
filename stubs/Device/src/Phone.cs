// The stand-in phone: starts the app's launcher activity, shows its screen as text and does what a user does (tap, type, back, photo).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Forms;

#pragma warning disable CS0618 // the app's root is a MasterDetailPage

namespace Lanvivex.StandIn
{
    /// <summary>
    /// One run of the app on the stand-in phone. One phone runs at a time (Xamarin.Forms keeps one current
    /// application); Start closes the one before. Commands: see Program's help.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        const string LauncherAssembly = "App.GarbeVel.Lanvivex.Droid";
        static readonly TimeSpan StepCap = TimeSpan.FromSeconds(5), StepQuiet = TimeSpan.FromMilliseconds(200);
        static readonly TimeSpan WaitCap = TimeSpan.FromSeconds(15), WaitQuiet = TimeSpan.FromMilliseconds(700);
        static Phone s_current;

        readonly List<Exception> _crashes = new List<Exception>();
        readonly HashSet<Page> _shown = new HashSet<Page>();
        readonly bool _ownsData;
        ScreenText _screen;
        VisualElement _focused;
        int _crashesShown;
        bool _disposed;

        Phone(string dataDirectory, bool ownsData)
        {
            DataDirectory = dataDirectory;
            _ownsData = ownsData;
        }

        /// <summary>The phone's storage folder (settings, pictures): kept across starts with the same folder.</summary>
        public string DataDirectory { get; }

        public Activity Activity { get; private set; }

        /// <summary>Exceptions that escaped the app on the UI thread (on Android, the app would crash).</summary>
        public IReadOnlyList<Exception> Crashes
        {
            get { lock (_crashes) return _crashes.ToArray(); }
        }

        /// <summary>The screen now, as printed; reading it renumbers the elements.</summary>
        public string Screen => Read();

        /// <summary>
        /// Starts the [Activity(MainLauncher = true)] activity of launcher (null: the assembly App.GarbeVel.Lanvivex.Droid)
        /// with its storage in dataDir (null: a new empty folder, removed on Dispose), and waits until the app is idle.
        /// </summary>
        public static Phone Start(Assembly launcher = null, string dataDir = null)
        {
            s_current?.Dispose();
            bool owns = dataDir == null;
            dataDir = Path.GetFullPath(dataDir ?? Path.Combine(Path.GetTempPath(), "lanvivex-phone-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(dataDir);
            PhoneSystem.DataDirectory = dataDir;
            var phone = new Phone(dataDir, owns);
            Forms.UiThread.UnhandledException += phone.OnCrash;
            s_current = phone;
            try
            {
                phone.Activity = PhoneSystem.Launch(launcher ?? Assembly.Load(LauncherAssembly));
            }
            catch
            {
                phone.Dispose();
                throw;
            }
            phone.Settle(WaitCap, WaitQuiet);
            phone.Read();
            return phone;
        }

        /// <summary>Runs one command (tap N, type N TEXT, back, wait, photo PATH, quit) and returns the screen after it.</summary>
        public string Do(string command)
        {
            var line = (command ?? "").TrimStart();
            int space = line.IndexOf(' ');
            var verb = space < 0 ? line.Trim() : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1);
            switch (verb)
            {
                case "tap":
                    var target = Target(rest.Trim());
                    OnUiThread(() => Tap(target));
                    break;
                case "type":
                    rest = rest.TrimStart();
                    space = rest.IndexOf(' ');
                    var number = space < 0 ? rest.Trim() : rest.Substring(0, space);
                    var input = Target(number) as InputView ?? throw new ArgumentException(number + " is no text field");
                    if (!input.IsEnabled || input.IsReadOnly)
                        throw new InvalidOperationException(number + " takes no text now (disabled or read only)");
                    var text = space < 0 ? "" : rest.Substring(space + 1);
                    OnUiThread(() => Focus(input));
                    OnUiThread(() => input.Text = text.Length > input.MaxLength ? text.Substring(0, input.MaxLength) : text);
                    break;
                case "back":
                    // An open camera or gallery is left first; else the app gets the back key.
                    if (!PhoneSystem.CancelPendingResult())
                        OnUiThread(() => Activity.OnBackPressed());
                    break;
                case "wait":
                    Settle(WaitCap, WaitQuiet);
                    return Read();
                case "photo":
                    Photo(rest.Trim());
                    break;
                case "quit":
                    Dispose();
                    return "(the phone is off)\n";
                default:
                    throw new ArgumentException("unknown command: " + line.Trim() + " (commands: tap N, type N TEXT, back, wait, photo PATH, quit)");
            }
            Settle(StepCap, StepQuiet);
            return Read();
        }

        /// <summary>
        /// The number of the first numbered element whose line shows text, or that holds a line showing it
        /// (a tappable row or layout around a label); reads the screen anew first.
        /// </summary>
        public int Number(string text)
        {
            Read();
            foreach (var line in _screen.Lines)
                if ((line.Number > 0 || line.Owner > 0) && line.Text.Contains(text))
                    return line.Number > 0 ? line.Number : line.Owner;
            throw new InvalidOperationException("nothing to tap shows \"" + text + "\" on the screen:\n" + _screen);
        }

        public string Tap(string text) => Do("tap " + Number(text));

        public string Type(string text, string value) => Do("type " + Number(text) + " " + value);

        /// <summary>Closes the app (pause, stop: the app sleeps and saves its properties) and stops this phone.</summary>
        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            if (s_current == this)
                s_current = null;
            try
            {
                if (Activity != null)
                {
                    Forms.UiThread.Invoke(() => Activity.Finish());
                    Forms.UiThread.WaitIdle(StepCap, StepQuiet);
                    // The saves the app started run off the UI thread; they are done before the phone lets go.
                    var app = (Activity as FormsAppCompatActivity)?.FormsApplication;
                    if (app != null)
                        Forms.UiThread.InvokeAndWait(() => app.SavePropertiesAsync());
                }
            }
            finally
            {
                Forms.UiThread.UnhandledException -= OnCrash;
                if (_ownsData)
                {
                    try
                    {
                        Directory.Delete(DataDirectory, true);
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Waits until the app is idle; pages that came on the screen meanwhile appear and those that left it
        /// disappear (as the platform's renderers make them), and the phone waits again for what that started.
        /// </summary>
        void Settle(TimeSpan cap, TimeSpan quiet)
        {
            for (int round = 0; round < 5; round++)
            {
                Forms.UiThread.WaitIdle(cap, quiet);
                bool changed = false;
                OnUiThread(() =>
                {
                    var now = ScreenText.Shown(Activity);
                    foreach (var page in _shown.Where(p => !now.Contains(p)).ToList())
                    {
                        changed = _shown.Remove(page);
                        page.SendDisappearing();
                    }
                    foreach (var page in now.Where(p => !_shown.Contains(p)).ToList())
                    {
                        changed = _shown.Add(page);
                        page.SendAppearing();
                    }
                });
                if (!changed)
                    return;
            }
        }

        string Read()
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Phone));
            _screen = Forms.UiThread.Invoke(() => ScreenText.Read(Activity));
            var text = _screen.ToString();
            var crashes = Crashes;
            for (; _crashesShown < crashes.Count; _crashesShown++)
                text += "(the app crashed: " + crashes[_crashesShown].GetType().Name + ": " + crashes[_crashesShown].Message + ")\n";
            return text;
        }

        object Target(string number)
        {
            if (!int.TryParse(number, out int n) || _screen == null || n < 1 || n > _screen.Targets.Count)
                throw new ArgumentException("no element numbered " + number + " on the screen");
            return _screen.Targets[n - 1];
        }

        /// <summary>A tap as the phone's touch handling does it; a disabled element takes none.</summary>
        void Tap(object target)
        {
            switch (target)
            {
                case ListRow row:
                    if (!row.List.IsEnabled || !row.Cell.IsEnabled)
                        return;
                    if (row.Group < 0)
                        row.List.NotifyRowTapped(row.Index, row.Cell);
                    else
                        row.List.NotifyRowTapped(row.Group, row.Index, row.Cell);
                    return;
                case ToolbarItem item:
                    if (item.IsEnabled)
                        ((IMenuItemController)item).Activate();
                    return;
                case MasterDetailPage panel:
                    panel.IsPresented = false;
                    return;
                case VisualElement element when !element.IsEnabled:
                    return;
                case IButtonController button when target is Button || target is ImageButton:
                    button.SendPressed();
                    button.SendReleased();
                    button.SendClicked();
                    return;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    return;
                case CheckBox check:
                    check.IsChecked = !check.IsChecked;
                    return;
            }
            var view = (View)target;
            var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
            foreach (var tap in taps)
                tap.SendTapped(view);
            if (taps.Count == 0)
                Focus(view);
        }

        /// <summary>The element tapped into takes the focus from the one before, as the platform's renderers report it.</summary>
        void Focus(VisualElement element)
        {
            if (_focused == element)
                return;
            ((IElementController)_focused)?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            _focused = element;
            ((IElementController)element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
        }

        /// <summary>The open camera or gallery delivers the picture; else a scanning barcode view on the screen reads it.</summary>
        void Photo(string path)
        {
            if (path.Length == 0 || !File.Exists(path))
                throw new ArgumentException("no picture file " + path);
            path = Path.GetFullPath(path);
            if (PhoneSystem.DeliverPicture(path))
                return;
            if (!Forms.UiThread.Invoke(() => ZXingScannerView.DeliverPicture(path)))
                throw new InvalidOperationException("no camera, gallery or scanner took the picture " + path + " (or the scanner read no barcode in it)");
        }

        /// <summary>Runs the user's action on the UI thread; what escapes it is a crash of the app, as on Android.</summary>
        void OnUiThread(Action action)
        {
            Forms.UiThread.Invoke(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    OnCrash(e);
                }
            });
        }

        void OnCrash(Exception e)
        {
            lock (_crashes)
                _crashes.Add(e);
            Console.Error.WriteLine("FATAL EXCEPTION: main" + Environment.NewLine + e);
        }
    }
}
