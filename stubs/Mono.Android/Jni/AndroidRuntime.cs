// Stand-in for Mono.Android's Android.Runtime JNI surface (JNIEnv, JValue, the binding
// attributes and the collection/stream marshallers) over the handle table in JniHandles.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Java.Interop;

namespace Android.Runtime
{
    // Same layout as JniArgumentValue, so JNIEnv reads a JValue* as one.
    public struct JValue
    {
        JniArgumentValue value;

        public JValue(bool value) { this.value = new JniArgumentValue(value); }
        public JValue(sbyte value) { this.value = new JniArgumentValue(value); }
        public JValue(IntPtr value) { this.value = new JniArgumentValue(value); }
        public JValue(IJavaObject value) : this(value == null ? IntPtr.Zero : value.Handle) { }
    }

    public static class JNIEnv
    {
        static readonly Dictionary<(IntPtr, string, string), IntPtr> methodIds = new Dictionary<(IntPtr, string, string), IntPtr>();
        static readonly Dictionary<IntPtr, (string Type, string Name, string Signature)> methods = new Dictionary<IntPtr, (string, string, string)>();

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JniHandles.New(text);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = JniHandles.Value(handle) as string;
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(handle);
            return text;
        }

        public static void DeleteLocalRef(IntPtr handle) => JniHandles.Free(handle);
        public static void DeleteGlobalRef(IntPtr handle) { }
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;

        public static IntPtr GetObjectClass(IntPtr handle)
            => ((JniHandles.Peer(handle) as IJavaPeerable)?.JniPeerMembers.JniPeerType ?? JniType.Of(IntPtr.Zero)).PeerReference.Handle;

        public static string GetClassNameFromInstance(IntPtr handle) => JniType.Of(GetObjectClass(handle)).Name.Replace('/', '.');

        public static bool IsInstanceOf(IntPtr handle, IntPtr classHandle) => true;

        public static IntPtr GetMethodID(IntPtr classHandle, string name, string signature)
        {
            lock (methods)
            {
                if (methodIds.TryGetValue((classHandle, name, signature), out var id))
                    return id;
                id = methodIds[(classHandle, name, signature)] = JniHandles.New();
                methods[id] = (JniType.Of(classHandle).Name, name, signature);
                return id;
            }
        }

        public static unsafe IntPtr StartCreateInstance(string jniClassName, string signature)
        {
            JniHandles.Log(jniClassName, "<init>", signature, null, null);
            return JniHandles.New();
        }

        public static void FinishCreateInstance(IntPtr handle, string signature) { }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
            => handle == IntPtr.Zero ? null : JniHandles.Value(handle) as Array ?? Array.CreateInstance(elementType, 0);

        static unsafe void Call(IntPtr self, IntPtr methodId, JValue* args)
        {
            (string Type, string Name, string Signature) m;
            lock (methods) m = methods[methodId];
            JniHandles.Log(m.Type, m.Name, m.Signature, JniHandles.Peer(self), (JniArgumentValue*)args);
        }

        public static unsafe void CallVoidMethod(IntPtr self, IntPtr methodId) => Call(self, methodId, null);
        public static unsafe void CallVoidMethod(IntPtr self, IntPtr methodId, JValue* args) => Call(self, methodId, args);

        public static unsafe bool CallBooleanMethod(IntPtr self, IntPtr methodId) => CallBooleanMethod(self, methodId, null);
        public static unsafe bool CallBooleanMethod(IntPtr self, IntPtr methodId, JValue* args)
        {
            Call(self, methodId, args);
            return false;
        }

        public static unsafe int CallIntMethod(IntPtr self, IntPtr methodId)
        {
            Call(self, methodId, null);
            return 0;
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr self, IntPtr methodId) => CallObjectMethod(self, methodId, null);
        public static unsafe IntPtr CallObjectMethod(IntPtr self, IntPtr methodId, JValue* args)
        {
            Call(self, methodId, args);
            return JniHandles.New();
        }
    }

    // Java would call back through these delegates; nothing calls them here.
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AnnotationAttribute : Attribute
    {
        public AnnotationAttribute(string javaName) { JavaName = javaName; }
        public string JavaName { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class IntDefAttribute : Attribute
    {
        public string Type { get; set; }
        public string[] Fields { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class StringDefAttribute : Attribute
    {
        public string Type { get; set; }
        public string[] Fields { get; set; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    // Java collections: a .NET collection handed to Java comes back as itself; one that Java
    // made (a call's result) reads as empty.
    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : JniHandles.Value(handle) as IList<T> ?? new List<T>();

        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JniHandles.New(items);
    }

    public static class JavaSet<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : JniHandles.Value(handle) as ICollection<T> ?? new HashSet<T>();

        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JniHandles.New(items);
    }

    public static class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : JniHandles.Value(handle) as IDictionary<K, V> ?? new Dictionary<K, V>();

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => items == null ? IntPtr.Zero : JniHandles.New(items);
    }

    public static class JavaDictionary
    {
        public static IntPtr ToLocalJniHandle(IDictionary items) => items == null ? IntPtr.Zero : JniHandles.New(items);
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value) => value == null ? IntPtr.Zero : value.Handle;
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream stream) => stream == null ? IntPtr.Zero : JniHandles.New(stream);
    }

    public static class InputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : JniHandles.Value(handle) as Stream ?? Stream.Null;
    }
}
