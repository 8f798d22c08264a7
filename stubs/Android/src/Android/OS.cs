// Stand-in for the Android SDK (Android.OS): build facts, storage folders, the vibrator and the main (UI) thread of the stand-in phone.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Android.App;

namespace Android.OS
{
    /// <summary>Saved instance state; the stand-in phone never restores one, so activities get null.</summary>
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        M = 23,
        N = 24,
        NMr1 = 25,
        O = 26,
        OMr1 = 27,
        P = 28,
    }

    /// <summary>The stand-in phone: Android 9 (API 28).</summary>
    public static class Build
    {
        public static string Brand => "standin";
        public static string Manufacturer => "Lanvivex";
        public static string Model => "Stand-in Phone";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
            public static string Sdk => ((int)SdkInt).ToString();
            public static string Release => "9";
        }
    }

    /// <summary>Storage folders, mapped into the phone data folder (see PhoneSystem.DataDirectory).</summary>
    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";

        public static Java.IO.File DataDirectory => new Java.IO.File(System.IO.Path.Combine(PhoneSystem.DataDirectory, "data"));

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(System.IO.Path.Combine(PhoneSystem.DataDirectory, "storage", "emulated", "0"));

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(ExternalStorageDirectory, type);
    }

    public class Vibrator : Java.Lang.Object
    {
        public bool HasVibrator => true;

        /// <summary>The phone shakes: PhoneSystem.Vibrated reports it.</summary>
        public void Vibrate(long milliseconds) => PhoneSystem.OnVibrated(milliseconds);
    }

    /// <summary>
    /// Stand-in for the main Looper: the one UI thread of the phone, running a queue of work and timers.
    /// It is also that thread's SynchronizationContext, so an await on it resumes on it.
    /// </summary>
    public sealed class UiThread : SynchronizationContext
    {
        public static UiThread Main { get; } = new UiThread();

        readonly object _gate = new object();
        readonly Queue<Action> _queue = new Queue<Action>();
        readonly List<(long Due, long Seq, Action Action)> _timers = new List<(long, long, Action)>();
        readonly Stopwatch _clock = Stopwatch.StartNew();
        readonly Thread _thread;
        long _seq;
        bool _running;
        int _pendingOperations;
        int _httpRequests;
        long _lastBusy;

        /// <summary>An exception that escaped work run on the UI thread (on Android, the app would crash).</summary>
        public event Action<Exception> UnhandledException;

        UiThread()
        {
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
            HttpRequestWatch.Start(this);
        }

        public bool IsCurrent => Thread.CurrentThread == _thread;

        /// <summary>async void methods started on the UI thread and not yet finished (they may await the user).</summary>
        public int PendingOperations => Volatile.Read(ref _pendingOperations);

        /// <summary>HTTP requests sent by the app that have not got their response yet.</summary>
        public int PendingHttpRequests => Volatile.Read(ref _httpRequests);

        public void Post(Action action)
        {
            lock (_gate)
            {
                _queue.Enqueue(action);
                Monitor.PulseAll(_gate);
            }
        }

        public void PostDelayed(TimeSpan delay, Action action)
        {
            lock (_gate)
            {
                _timers.Add((_clock.ElapsedTicks + (long)(delay.TotalSeconds * Stopwatch.Frequency), _seq++, action));
                Monitor.PulseAll(_gate);
            }
        }

        /// <summary>Runs callback on the UI thread every interval while it returns true.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            PostDelayed(interval, () =>
            {
                if (callback())
                    StartTimer(interval, callback);
            });
        }

        /// <summary>Runs action on the UI thread and waits for it; its exception is rethrown here.</summary>
        public void Invoke(Action action)
        {
            if (IsCurrent)
            {
                action();
                return;
            }
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            error?.Throw();
        }

        public T Invoke<T>(Func<T> func)
        {
            T result = default(T);
            Invoke(() => { result = func(); });
            return result;
        }

        /// <summary>Starts func on the UI thread and waits, off that thread, until its task has finished.</summary>
        public void InvokeAndWait(Func<Task> func)
        {
            if (IsCurrent)
                throw new InvalidOperationException("InvokeAndWait would block the UI thread it waits for.");
            Invoke(func).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits until the UI thread has nothing queued, runs nothing, has no timer set and no HTTP request of the
        /// app is waiting for its response, and that has held for quiet. False when timeout ran out first.
        /// </summary>
        public bool WaitIdle(TimeSpan timeout, TimeSpan quiet = default(TimeSpan))
        {
            if (IsCurrent)
                throw new InvalidOperationException("WaitIdle would block the UI thread it waits for.");
            long end = _clock.ElapsedTicks + (long)(timeout.TotalSeconds * Stopwatch.Frequency);
            long quietTicks = (long)(quiet.TotalSeconds * Stopwatch.Frequency);
            lock (_gate)
            {
                while (true)
                {
                    long now = _clock.ElapsedTicks;
                    bool busy = _running || _queue.Count > 0 || _timers.Count > 0 || _httpRequests > 0;
                    if (busy)
                        _lastBusy = now;
                    else if (now - _lastBusy >= quietTicks)
                        return true;
                    if (now >= end)
                        return false;
                    long wait = end - now;
                    if (!busy)
                        wait = Math.Min(wait, _lastBusy + quietTicks - now);
                    Monitor.Wait(_gate, TimeSpan.FromSeconds(Math.Max(1, wait) / (double)Stopwatch.Frequency));
                }
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

        public override SynchronizationContext CreateCopy() => this;

        public override void OperationStarted() => Interlocked.Increment(ref _pendingOperations);

        public override void OperationCompleted() => Interlocked.Decrement(ref _pendingOperations);

        internal void HttpRequestChanged(int delta)
        {
            lock (_gate)
            {
                _httpRequests += delta;
                _lastBusy = _clock.ElapsedTicks;
                Monitor.PulseAll(_gate);
            }
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action next = null;
                lock (_gate)
                {
                    while (next == null)
                    {
                        if (_queue.Count > 0)
                        {
                            next = _queue.Dequeue();
                            break;
                        }
                        int first = -1;
                        for (int i = 0; i < _timers.Count; i++)
                            if (first < 0 || _timers[i].Due < _timers[first].Due || (_timers[i].Due == _timers[first].Due && _timers[i].Seq < _timers[first].Seq))
                                first = i;
                        long now = _clock.ElapsedTicks;
                        if (first >= 0 && _timers[first].Due <= now)
                        {
                            next = _timers[first].Action;
                            _timers.RemoveAt(first);
                            break;
                        }
                        if (_running)
                        {
                            _running = false;
                            _lastBusy = now;
                            Monitor.PulseAll(_gate);
                        }
                        if (first >= 0)
                            Monitor.Wait(_gate, TimeSpan.FromSeconds(Math.Max(1, _timers[first].Due - now) / (double)Stopwatch.Frequency));
                        else
                            Monitor.Wait(_gate);
                    }
                    _running = true;
                }
                try
                {
                    next();
                }
                catch (Exception e)
                {
                    var handler = UnhandledException;
                    if (handler != null)
                        handler(e);
                    else
                        Console.Error.WriteLine("FATAL EXCEPTION: main" + System.Environment.NewLine + e);
                }
            }
        }

        /// <summary>Counts the app's HTTP requests in flight through HttpClient's diagnostic events.</summary>
        sealed class HttpRequestWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            readonly UiThread _owner;

            HttpRequestWatch(UiThread owner)
            {
                _owner = owner;
            }

            public static void Start(UiThread owner) => DiagnosticListener.AllListeners.Subscribe(new HttpRequestWatch(owner));

            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                    listener.Subscribe(this, (name, a, b) => name == "System.Net.Http.Request" || name == "System.Net.Http.Response");
            }

            public void OnNext(KeyValuePair<string, object> value)
            {
                if (value.Key == "System.Net.Http.Request")
                    _owner.HttpRequestChanged(1);
                else if (value.Key == "System.Net.Http.Response")
                    _owner.HttpRequestChanged(-1);
            }

            public void OnCompleted()
            {
            }

            public void OnError(Exception error)
            {
            }
        }
    }
}
