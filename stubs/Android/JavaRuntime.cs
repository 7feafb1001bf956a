// Part of stubs/Android: a plain stand-in of the Java runtime under Mono.Android's Java.Interop, for
// bindings such as 001_Com. Every Java object has a handle. A call by JNI class, name and signature
// reaches a replacement of the bound Java class: a C# class marked [JavaClass], found in the
// *.jar.dll assemblies beside the app, whose members carry the Java names. A Java call on a peer
// written in C# goes through the connector of its [Register] attribute, as on a device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }

    /// <summary>Marks a C# class that stands in for the Java class of this JNI name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) => Name = name;

        public string Name { get; }
    }

    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) => Handle = handle;

        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(int value) : this() => i = value;
        public JniArgumentValue(float value) : this() => f = value;
        public JniArgumentValue(IntPtr value) : this() => l = value;
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(JavaRuntime.ToHandle(string.Intern("class " + name)));
        }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        static (string Name, string Signature) Split(string encodedMember)
        {
            var dot = encodedMember.IndexOf('.');
            return (encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1));
        }

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers _members;

            internal JniInstanceMethods(JniPeerMembers members) => _members = members;

            /// <summary>Makes the Java object of the class with the constructor of this signature.</summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
                new JniObjectReference(JavaRuntime.ToHandle(JavaRuntime.New(_members.JniPeerType.Name, constructorSignature, JavaRuntime.Arguments(constructorSignature, parameters))));

            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                var (name, signature) = Split(encodedMember);
                return JavaRuntime.Call(JavaRuntime.FromHandle(self.PeerReference.Handle), name, signature, JavaRuntime.Arguments(signature, parameters));
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Invoke(encodedMember, self, parameters);
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, self, parameters);
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
                new JniObjectReference(JavaRuntime.ToHandle(Invoke(encodedMember, self, parameters)));
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers _members;

            internal JniStaticMethods(JniPeerMembers members) => _members = members;

            object Invoke(string encodedMember, JniArgumentValue* parameters)
            {
                var (name, signature) = Split(encodedMember);
                return JavaRuntime.CallStatic(_members.JniPeerType.Name, name, signature, JavaRuntime.Arguments(signature, parameters));
            }

            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Invoke(encodedMember, parameters);
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => (int)Invoke(encodedMember, parameters);
            public float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => (float)Invoke(encodedMember, parameters);
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) =>
                new JniObjectReference(JavaRuntime.ToHandle(Invoke(encodedMember, parameters)));
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers _members;

            internal JniStaticFields(JniPeerMembers members) => _members = members;

            FieldInfo Field(string encodedMember) =>
                JavaRuntime.ClassOf(_members.JniPeerType.Name).GetField(Split(encodedMember).Name, BindingFlags.Public | BindingFlags.Static)
                    ?? throw new MissingFieldException(_members.JniPeerType.Name, encodedMember);

            public bool GetBooleanValue(string encodedMember) => (bool)Field(encodedMember).GetValue(null);
            public int GetInt32Value(string encodedMember) => (int)Field(encodedMember).GetValue(null);
            public float GetSingleValue(string encodedMember) => (float)Field(encodedMember).GetValue(null);
            public JniObjectReference GetObjectValue(string encodedMember) => new JniObjectReference(JavaRuntime.ToHandle(Field(encodedMember).GetValue(null)));
            public void SetValue(string encodedMember, bool value) => Field(encodedMember).SetValue(null, value);
            public void SetValue(string encodedMember, int value) => Field(encodedMember).SetValue(null, value);
            public void SetValue(string encodedMember, float value) => Field(encodedMember).SetValue(null, value);
        }
    }

    public static class TypeManager
    {
        /// <summary>Java classes are found by their [JavaClass] names, so there is nothing to register.</summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
        }

        /// <summary>Mappings are "java/type:Managed.Type" entries.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType) =>
            mappings.FirstOrDefault(m => m.StartsWith(javaType + ":", StringComparison.Ordinal))?.Substring(javaType.Length + 1);
    }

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
            if (implementor?.Target is not TImplementor impl) return;
            remove(impl);
            if (!empty(impl)) return;
            unsetListener(impl);
            impl.Dispose();
            implementor = null;
        }
    }

    /// <summary>The stand-in's Java objects, their handles and peers, and the calls between C# and Java.</summary>
    public static class JavaRuntime
    {
        static readonly object Sync = new object();
        static readonly Dictionary<IntPtr, object> Objects = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IntPtr> Handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<IntPtr, IJavaObject> Peers = new Dictionary<IntPtr, IJavaObject>();
        static Dictionary<string, Type> _classes;
        static long _next;

        /// <summary>The handle of a Java object; a new one for an object not seen before.</summary>
        public static IntPtr ToHandle(object javaObject)
        {
            if (javaObject == null) return IntPtr.Zero;
            lock (Sync)
            {
                if (Handles.TryGetValue(javaObject, out var handle)) return handle;
                handle = new IntPtr(++_next);
                Objects[handle] = javaObject;
                Handles[javaObject] = handle;
                if (javaObject is IJavaObject peer) Peers[handle] = peer;
                return handle;
            }
        }

        public static object FromHandle(IntPtr handle)
        {
            lock (Sync) return handle == IntPtr.Zero ? null : Objects.TryGetValue(handle, out var o) ? o : throw new ArgumentException($"No Java object has the handle {handle}");
        }

        /// <summary>A peer made in C# is its own Java object.</summary>
        internal static IntPtr Bind(IJavaObject peer) => ToHandle(peer);

        internal static void Bind(IntPtr handle, IJavaObject peer)
        {
            lock (Sync) Peers[handle] = peer;
        }

        internal static object JavaObjectOf(IJavaObject peer) => FromHandle(peer.Handle);

        internal static void Delete(IntPtr handle)
        {
            lock (Sync)
            {
                if (Objects.TryGetValue(handle, out var o) && (o is string || o is Stream))
                {
                    Objects.Remove(handle);
                    Handles.Remove(o);
                }
            }
        }

        internal static IJavaObject PeerOf(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero) return null;
            lock (Sync)
            {
                if (Peers.TryGetValue(handle, out var peer)) return peer;
            }
            var javaObject = FromHandle(handle);
            var managed = type.IsInterface
                ? type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>().Connector, true)
                : Bound(javaObject.GetType().GetCustomAttribute<JavaClassAttribute>()?.Name, type);
            return (IJavaObject)Activator.CreateInstance(managed, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }

        /// <summary>The most derived bound type of a Java class that fits the wanted type.</summary>
        static Type Bound(string javaClass, Type wanted) =>
            javaClass == null ? wanted : AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types)
                .FirstOrDefault(t => wanted.IsAssignableFrom(t) && !t.IsInterface && t.GetCustomAttribute<RegisterAttribute>(false)?.Name == javaClass) ?? wanted;

        static IEnumerable<Type> Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>The C# class that stands in for a Java class, from the *.jar.dll assemblies beside the app.</summary>
        public static Type ClassOf(string javaClass)
        {
            lock (Sync)
            {
                _classes ??= Directory.GetFiles(AppContext.BaseDirectory, "*.jar.dll").Select(Assembly.LoadFrom)
                    .Concat(AppDomain.CurrentDomain.GetAssemblies()).Distinct().SelectMany(Types)
                    .Select(t => (Type: t, Java: t.GetCustomAttribute<JavaClassAttribute>()?.Name)).Where(t => t.Java != null)
                    .GroupBy(t => t.Java).ToDictionary(g => g.Key, g => g.First().Type);
                return _classes.TryGetValue(javaClass, out var type) ? type : throw new TypeLoadException($"java.lang.NoClassDefFoundError: {javaClass}");
            }
        }

        /// <summary>The Java types of a method signature's parameters, and its return type.</summary>
        static (List<string> Parameters, string Return) Parse(string signature)
        {
            var parameters = new List<string>();
            var i = 1;
            while (signature[i] != ')')
            {
                var start = i;
                while (signature[i] == '[') i++;
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                parameters.Add(signature.Substring(start, i - start));
            }
            return (parameters, signature.Substring(i + 1));
        }

        internal static unsafe object[] Arguments(string signature, JniArgumentValue* args) =>
            Parse(signature).Parameters.Select((type, n) => type switch
            {
                "Z" => args[n].z,
                "I" => args[n].i,
                "J" => args[n].j,
                "F" => args[n].f,
                "D" => (object)args[n].d,
                _ => FromHandle(args[n].l)
            }).ToArray();

        static bool Fits(ParameterInfo[] parameters, List<string> types) => parameters.Length == types.Count && parameters.Zip(types).All(p => p.Second switch
        {
            "Z" => p.First.ParameterType == typeof(bool),
            "I" => p.First.ParameterType == typeof(int),
            "J" => p.First.ParameterType == typeof(long),
            "F" => p.First.ParameterType == typeof(float),
            "D" => p.First.ParameterType == typeof(double),
            _ => !p.First.ParameterType.IsValueType
        });

        internal static object New(string javaClass, string signature, object[] args)
        {
            var types = Parse(signature).Parameters;
            var constructor = ClassOf(javaClass).GetConstructors().FirstOrDefault(c => Fits(c.GetParameters(), types))
                ?? throw new MissingMethodException(javaClass, "<init>" + signature);
            return constructor.Invoke(args);
        }

        internal static object CallStatic(string javaClass, string name, string signature, object[] args) => Invoke(ClassOf(javaClass), null, name, signature, args);

        static object Invoke(Type type, object target, string name, string signature, object[] args)
        {
            var types = Parse(signature).Parameters;
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            var method = type.GetMethods(flags).FirstOrDefault(m => m.Name == name && Fits(m.GetParameters(), types))
                ?? throw new MissingMethodException(type.Name, name + signature);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A Java call on a Java object. On a peer written in C#, it reaches the C# method through the
        /// connector of the matching [Register], with handles for the object arguments.
        /// </summary>
        public static object Call(object target, string name, string signature, params object[] args)
        {
            if (target is not IJavaObject peer) return Invoke(target.GetType(), target, name, signature, args);

            var type = peer.GetType();
            var register = type.GetInterfaces().SelectMany(i => i.GetMethods()).Concat(type.GetMethods())
                .Select(m => (Method: m, Register: m.GetCustomAttribute<RegisterAttribute>()))
                .FirstOrDefault(m => m.Register?.Name == name && m.Register.Signature == signature);
            if (register.Register == null) throw new MissingMethodException(type.Name, name + signature);

            var connector = register.Register.Connector.Split(':');
            var handlerType = connector.Length > 1 ? Type.GetType(connector[1], true) : register.Method.DeclaringType;
            var handler = (Delegate)handlerType.GetMethod(connector[0], BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, null);
            var (parameters, returns) = Parse(signature);
            var native = new object[] { IntPtr.Zero, peer.Handle }
                .Concat(args.Zip(parameters, (a, t) => t.Length == 1 ? a : ToHandle(a))).ToArray();
            var result = handler.DynamicInvoke(native);
            return returns.Length == 1 ? result : FromHandle((IntPtr)result);
        }
    }
}

namespace Android.Runtime
{
    using Java.Interop;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor
        | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => JavaRuntime.ToHandle(value);
    }

    public static class JNIEnv
    {
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;

        public static IntPtr NewString(string text) => JavaRuntime.ToHandle(text);

        public static void DeleteLocalRef(IntPtr jobject) => JavaRuntime.Delete(jobject);

        /// <summary>A Java array as a .NET array of the element type; objects become their peers.</summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var source = (Array)JavaRuntime.FromHandle(array_ptr);
            if (source == null) return null;
            var result = Array.CreateInstance(element_type, source.Length);
            for (var i = 0; i < source.Length; i++)
            {
                var item = source.GetValue(i);
                result.SetValue(element_type.IsPrimitive ? item : Java.Lang.Object.GetObject(JavaRuntime.ToHandle(item), JniHandleOwnership.DoNotTransfer, element_type), i);
            }
            return result;
        }
    }
}
