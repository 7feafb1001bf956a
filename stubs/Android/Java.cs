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

    public class Object : IJavaObject
    {
        static long _nextHandle;

        public Object()
        {
            Handle = new IntPtr(System.Threading.Interlocked.Increment(ref _nextHandle));
        }

        protected Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool disposing)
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
