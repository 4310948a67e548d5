// Stand-in for Java.Interop (the JNI layer under Mono.Android): the peer-member accessors that
// generated bindings call. Each call is logged; it returns the default value, or a new handle
// where Java would return an object.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(sbyte value) : this() { b = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
    }

    public sealed class JniType
    {
        static readonly Dictionary<string, JniType> byName = new Dictionary<string, JniType>();
        static readonly Dictionary<IntPtr, JniType> byHandle = new Dictionary<IntPtr, JniType>();

        JniType(string name) { Name = name; PeerReference = new JniObjectReference(JniHandles.New()); }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }

        internal static JniType Get(string name)
        {
            lock (byName)
            {
                if (byName.TryGetValue(name, out var t))
                    return t;
                t = byName[name] = new JniType(name);
                return byHandle[t.PeerReference.Handle] = t;
            }
        }

        internal static JniType Of(IntPtr classHandle)
        {
            lock (byName) return byHandle.TryGetValue(classHandle, out var t) ? t : Get("java/lang/Object");
        }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => JniType.Get(JniPeerTypeName);
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; } = new JniStaticFields();

        // encodedMember is "name.signature", as the bindings write it.
        unsafe void Log(string encodedMember, object self, JniArgumentValue* args)
        {
            int dot = encodedMember.IndexOf('.');
            JniHandles.Log(JniPeerTypeName, encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1), self, args);
        }

        static JniObjectReference NewObject() => new JniObjectReference(JniHandles.New());

        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers m;
            internal JniInstanceMethods(JniPeerMembers members) { m = members; }

            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters = null)
            {
                m.Log("<init>." + constructorSignature, null, parameters);
                return NewObject();
            }

            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters = null) { }

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => m.Log(encodedMember, self, parameters);

            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                m.Log(encodedMember, self, parameters);
                return false;
            }

            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                m.Log(encodedMember, self, parameters);
                return 0;
            }

            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                m.Log(encodedMember, self, parameters);
                return 0;
            }

            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                m.Log(encodedMember, self, parameters);
                return NewObject();
            }

            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeVirtualVoidMethod(encodedMember, self, parameters);
            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeVirtualBooleanMethod(encodedMember, self, parameters);
            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeVirtualInt32Method(encodedMember, self, parameters);
            public unsafe long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeVirtualInt64Method(encodedMember, self, parameters);
            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeVirtualObjectMethod(encodedMember, self, parameters);
        }

        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers m;
            internal JniStaticMethods(JniPeerMembers members) { m = members; }

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => m.Log(encodedMember, null, parameters);

            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
            {
                m.Log(encodedMember, null, parameters);
                return false;
            }

            public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters)
            {
                m.Log(encodedMember, null, parameters);
                return 0;
            }

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                m.Log(encodedMember, null, parameters);
                return NewObject();
            }
        }

        public sealed class JniStaticFields
        {
            public JniObjectReference GetObjectValue(string encodedField) => NewObject();
            public long GetInt64Value(string encodedField) => 0;
            public void SetValue(string encodedField, JniObjectReference value) { }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    // Keeps one listener implementor per event: created and handed to Java with the first
    // handler, dropped with the last.
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
            Action<TInterface> setListener, Action<TImplementor> add) where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener, Action<TImplementor> remove) where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl)
                return;
            remove(impl);
            if (!empty(impl))
                return;
            unsetListener(impl);
            implementor = null;
            impl.Dispose();
        }
    }
}
