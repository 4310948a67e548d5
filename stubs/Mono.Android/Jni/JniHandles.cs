// Stand-in for the JVM behind Mono.Android's JNI: Java objects are bare handles (a fresh
// non-zero number each), and every Java method the bindings call is written to JniRuntimeLog.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>One Java method call: JNI type name, method name and signature, the receiver
    /// (null for static calls) and the arguments (strings and collections as their .NET values,
    /// objects as their peer, or as the bare handle where no peer holds it).</summary>
    public record JniCall(string Type, string Method, string Signature, object Target, object[] Args);

    public static class JniRuntimeLog
    {
        public static readonly List<JniCall> Calls = new List<JniCall>();
    }

    internal static class JniHandles
    {
        static long last;
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object>();
        static readonly Dictionary<IntPtr, WeakReference<IJavaObject>> peers = new Dictionary<IntPtr, WeakReference<IJavaObject>>();

        public static IntPtr New() => new IntPtr(Interlocked.Increment(ref last));

        // A handle for a Java copy of a .NET value (string, collection, stream).
        public static IntPtr New(object value)
        {
            var h = New();
            lock (gate) values[h] = value;
            return h;
        }

        public static object Value(IntPtr h)
        {
            lock (gate) return values.TryGetValue(h, out var v) ? v : null;
        }

        public static void Free(IntPtr h)
        {
            lock (gate) values.Remove(h);
        }

        public static void Register(IntPtr h, IJavaObject peer)
        {
            if (h != IntPtr.Zero)
                lock (gate) peers[h] = new WeakReference<IJavaObject>(peer);
        }

        public static void Unregister(IntPtr h, IJavaObject peer)
        {
            lock (gate)
                if (peers.TryGetValue(h, out var w) && w.TryGetTarget(out var p) && p == peer)
                    peers.Remove(h);
        }

        public static IJavaObject Peer(IntPtr h)
        {
            lock (gate) return peers.TryGetValue(h, out var w) && w.TryGetTarget(out var p) ? p : null;
        }

        public static unsafe void Log(string type, string name, string signature, object target, JniArgumentValue* args)
        {
            var list = new List<object>();
            int i = 1;
            while (signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[') i++;
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
                char t = start != i || signature[i] == 'L' ? 'L' : signature[i];
                i++;
                if (args == null) continue;
                var a = args[list.Count];
                list.Add(t switch
                {
                    'Z' => a.z, 'B' => a.b, 'C' => a.c, 'S' => a.s, 'I' => a.i, 'J' => a.j, 'F' => a.f, 'D' => a.d,
                    _ => a.l == IntPtr.Zero ? null : Value(a.l) ?? Peer(a.l) ?? (object)a.l
                });
            }
            lock (JniRuntimeLog.Calls) JniRuntimeLog.Calls.Add(new JniCall(type, name, signature, target, list.ToArray()));
        }
    }
}
