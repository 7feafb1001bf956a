// Part of stubs/Android, the plain stand-in for Mono.Android: the Java types 004 uses. The Java
// computations (Math, Date, Calendar, SimpleDateFormat) are done by their .NET equivalents.
using System;
using System.Globalization;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Java.Lang
{
    using Android.Runtime;
    using Java.Interop;

    /// <summary>
    /// A managed peer of a Java object. Made in C# (no Java object behind it yet), it gets a handle of
    /// its own when first handed to Java; bound to a Java object, it keeps that object's handle.
    /// </summary>
    public class Object : IJavaObject, IJavaPeerable
    {
        readonly bool _managedOnly;
        IntPtr _handle;

        public Object() => _managedOnly = true;

        protected Object(IntPtr handle, JniHandleOwnership transfer) => SetHandle(handle, transfer);

        public IntPtr Handle => _handle == IntPtr.Zero && _managedOnly ? _handle = JavaRuntime.Bind(this) : _handle;

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => null;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            if (value != IntPtr.Zero) JavaRuntime.Bind(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)GetObject(handle, transfer, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        /// <summary>The peer of a Java object: the one it has, else a new one of the type, or of its Invoker for an interface.</summary>
        public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type) => JavaRuntime.PeerOf(handle, type);

        /// <summary>Java's toString of the Java object behind this peer.</summary>
        public override string ToString() => JavaRuntime.JavaObjectOf(this) is { } java && java != this ? java.ToString() : base.ToString();

        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>As in Mono.Android, a Java throwable is a .NET exception, not a Java.Lang.Object.</summary>
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        readonly bool _managedOnly;
        IntPtr _handle;

        public Throwable(string message) : base(message) => _managedOnly = true;

        protected Throwable(IntPtr handle, JniHandleOwnership transfer) => SetHandle(handle, transfer);

        public IntPtr Handle => _handle == IntPtr.Zero && _managedOnly ? _handle = JavaRuntime.Bind(this) : _handle;

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => null;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            if (value != IntPtr.Zero) JavaRuntime.Bind(value, this);
        }

        public void Dispose()
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }

        protected Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public static class Math
    {
        public static int Abs(int a) => System.Math.Abs(a);
        public static int Max(int a, int b) => System.Math.Max(a, b);
        public static float Max(float a, float b) => System.Math.Max(a, b);
        public static float Min(float a, float b) => System.Math.Min(a, b);
        public static float NextUp(float f) => MathF.BitIncrement(f);
        /// <summary>Java rounds half up: floor(a + 0.5).</summary>
        public static int Round(float a) => (int)MathF.Floor(a + 0.5f);
        public static double Floor(double a) => System.Math.Floor(a);
    }

    public static class JavaSystem
    {
        public static int IdentityHashCode(Object o) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname) => Path = pathname;

        public string Path { get; }
    }
}

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        public Date(long milliseconds) => Time = milliseconds;

        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public long Time { get; set; }

        internal DateTime ToLocalDateTime() => DateTimeOffset.FromUnixTimeMilliseconds(Time).LocalDateTime;
    }

    public class Locale : Java.Lang.Object
    {
        Locale(CultureInfo culture) => Culture = culture;

        public static Locale Default => new Locale(CultureInfo.CurrentCulture);

        internal CultureInfo Culture { get; }
    }

    public enum CalendarField
    {
        Year = 1,
        Month = 2,
        DayOfMonth = 5
    }

    public class Calendar : Java.Lang.Object
    {
        DateTime _time = DateTime.Now;

        public static Calendar Instance => new Calendar();

        public Date Time
        {
            get => new Date(new DateTimeOffset(_time).ToUnixTimeMilliseconds());
            set => _time = value.ToLocalDateTime();
        }

        /// <summary>As Java: the month counts from 0.</summary>
        public int Get(CalendarField field) => field switch
        {
            CalendarField.Year => _time.Year,
            CalendarField.Month => _time.Month - 1,
            CalendarField.DayOfMonth => _time.Day,
            _ => throw new ArgumentOutOfRangeException(nameof(field))
        };
    }
}

namespace Java.Text
{
    using Java.Util;

    public abstract class DateFormat : Java.Lang.Object
    {
        public abstract string Format(Date date);
    }

    /// <summary>The Java letters 004 uses (d, M, y, H, m) mean the same in .NET's custom formats.</summary>
    public class SimpleDateFormat : DateFormat
    {
        readonly string _pattern;
        readonly Locale _locale;

        public SimpleDateFormat(string pattern, Locale locale)
        {
            _pattern = pattern;
            _locale = locale;
        }

        public override string Format(Date date) => date.ToLocalDateTime().ToString(_pattern, _locale.Culture);
    }
}
