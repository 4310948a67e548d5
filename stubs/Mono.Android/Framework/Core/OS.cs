// Stand-in for Android.OS: the main looper (one UI thread whose queue the host pumps), Handler,
// Bundle, Build and Environment.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AndroidHost")]

namespace Android.OS
{
    public sealed partial class Looper : Java.Lang.Object
    {
        internal static Looper Main { get; private set; } = new Looper();
        public Thread Thread { get; private set; }

        readonly object gate = new object();
        readonly List<(long due, long seq, Action action)> items = new List<(long, long, Action)>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        long seq;
        volatile bool running, quit;
        /// <summary>Crashes of posted work (the app's uncaught exceptions), for the host to print.</summary>
        internal readonly List<Exception> Crashes = new List<Exception>();

        // Work that the UI code started elsewhere (Task.Run, timers, awaited I/O) carries this
        // marker in its execution context: the count is the threads now running such work.
        static readonly AsyncLocal<object> flow = new AsyncLocal<object>(OnFlowChanged);
        static int busy, http;

        static void OnFlowChanged(AsyncLocalValueChangedArgs<object> e)
        {
            if (!e.ThreadContextChanged || Main.IsCurrent) return;
            if (e.CurrentValue != null && e.PreviousValue == null) Interlocked.Increment(ref busy);
            else if (e.CurrentValue == null && e.PreviousValue != null) Interlocked.Decrement(ref busy);
        }

        static readonly HttpRequests requests;
        static Looper() { requests = new HttpRequests(); }

        /// <summary>Counts HttpClient requests from their start until their body is read: the
        /// app goes on reading a response after its headers arrive.</summary>
        sealed class HttpRequests : System.Diagnostics.Tracing.EventListener
        {
            protected override void OnEventSourceCreated(System.Diagnostics.Tracing.EventSource s)
            {
                if (s.Name == "System.Net.Http") EnableEvents(s, System.Diagnostics.Tracing.EventLevel.Informational);
            }
            protected override void OnEventWritten(System.Diagnostics.Tracing.EventWrittenEventArgs e)
            {
                if (e.EventName == "RequestStart") Interlocked.Increment(ref http);
                else if (e.EventName == "RequestStop") Interlocked.Decrement(ref http);
            }
        }

        internal bool IsCurrent => Thread.CurrentThread == Thread;

        internal void Post(Action action, long delayMillis = 0)
        {
            lock (gate)
            {
                items.Add((clock.ElapsedMilliseconds + Math.Max(0, delayMillis), seq++, action));
                items.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.seq.CompareTo(b.seq));
                Monitor.PulseAll(gate);
            }
        }

        internal void RunOnUi(Action action)
        {
            if (IsCurrent) action(); else Post(action);
        }

        /// <summary>Starts a fresh main looper on its own thread.</summary>
        internal static Looper Start()
        {
            Main?.Quit();
            var looper = new Looper();
            Main = looper;
            looper.Thread = new Thread(looper.Loop) { IsBackground = true, Name = "main" };
            looper.Thread.Start();
            return looper;
        }

        internal void Quit()
        {
            lock (gate) { quit = true; Monitor.PulseAll(gate); }
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            flow.Value = this;
            while (true)
            {
                Action action;
                lock (gate)
                {
                    while (!quit && (items.Count == 0 || items[0].due > clock.ElapsedMilliseconds))
                        Monitor.Wait(gate, items.Count == 0 ? -1 : (int)Math.Max(1, items[0].due - clock.ElapsedMilliseconds));
                    if (quit) return;
                    action = items[0].action;
                    items.RemoveAt(0);
                    running = true;
                }
                try { action(); }
                catch (Exception e) { lock (Crashes) Crashes.Add(e); }
                finally { running = false; }
            }
        }

        /// <summary>Nothing queued or running on the UI thread, nothing due within
        /// <paramref name="horizonMillis"/>, and no background work of the app running.</summary>
        internal bool IsIdle(long horizonMillis)
        {
            lock (gate)
                if (running || items.Count > 0 && items[0].due <= clock.ElapsedMilliseconds + horizonMillis) return false;
            return Volatile.Read(ref busy) <= 0 && Volatile.Read(ref http) <= 0 && ThreadPool.PendingWorkItemCount == 0;
        }

        /// <summary>Runs <paramref name="action"/> on the UI thread and waits for it.</summary>
        internal void Invoke(Action action)
        {
            if (IsCurrent) { action(); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                if (!done.Wait(TimeSpan.FromMinutes(1))) throw new TimeoutException("the UI thread has been busy for a minute");
            }
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        sealed class UiContext : SynchronizationContext
        {
            readonly Looper looper;
            public UiContext(Looper looper) { this.looper = looper; }
            public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => looper.Invoke(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public partial class Handler : Java.Lang.Object
    {
        public Handler() { }
        public bool PostDelayed(Action action, long delayMillis) { Looper.Main.Post(action, delayMillis); return true; }
    }

    public sealed partial class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) PutAll(b); }
        T Get<T>(string key, T def) => Map.TryGetValue(key ?? "", out var v) && v is T t ? t : def;
        public bool IsEmpty => Map.Count == 0;
        public void PutAll(Bundle b) { foreach (var kv in b.Map) Map[kv.Key] = kv.Value; }
        internal void Put(string key, object value) => Map[key ?? ""] = value;
        public void PutString(string key, string value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public string GetString(string key) => Get<string>(key, null);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
    }

    public enum BuildVersionCodes { P = 28 }

    public static partial class Build
    {
        public static partial class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public partial class Environment : Java.Lang.Object
    {
        public static string DirectoryDownloads => "Download";
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Android.App.Host.StorageDir);
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(ExternalStorageDirectory, type);
    }
}
