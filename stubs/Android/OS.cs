// Part of stubs/Android: Android.OS, Android.Content, Android.Util and Android.App. The main looper
// is the device's UI thread: a queue of work run on the thread that calls Loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public sealed class Looper
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

        Looper(Thread thread) => Thread = thread;

        public static Looper MainLooper { get; private set; }

        public Thread Thread { get; }

        /// <summary>Makes the calling thread the UI thread; awaits on it come back to it.</summary>
        public static void PrepareMainLooper()
        {
            MainLooper = new Looper(Thread.CurrentThread);
            SynchronizationContext.SetSynchronizationContext(new LooperContext(MainLooper));
        }

        /// <summary>Runs the queued work until Quit, or until an exception escapes it: then, as on a phone, the app stops.</summary>
        public static void Loop()
        {
            // Always drains the main looper, whatever thread calls it, whereas Android's
            // Looper.loop runs the calling thread's own looper.
            var looper = MainLooper;
            foreach (var action in looper._queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine($"FATAL EXCEPTION on the UI thread, the app stops: {e}");
                    // Unlike Android, the exception does not leave Loop: it is printed, the queue
                    // is closed and Loop returns normally.
                    looper.Quit();
                    return;
                }
            }
        }

        /// <summary>
        /// Work already queued still runs before Loop ends, whereas Android's quit drops pending
        /// messages; Android also throws when the main looper is asked to quit, which this stub
        /// allows.
        /// </summary>
        public void Quit() => _queue.CompleteAdding();

        internal bool Post(Action action)
        {
            if (_queue.IsAddingCompleted) return false;
            try
            {
                _queue.Add(action);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        sealed class LooperContext : SynchronizationContext
        {
            readonly Looper _looper;

            public LooperContext(Looper looper) => _looper = looper;

            public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == _looper.Thread)
                {
                    d(state);
                    return;
                }
                using var done = new ManualResetEventSlim();
                _looper.Post(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper _looper;

        public Handler(Looper looper) => _looper = looper;

        public bool Post(Action action) => _looper.Post(action);
    }

    public enum ParcelFileMode
    {
        ReadOnly = 268435456
    }

    public class ParcelFileDescriptor : Java.Lang.Object
    {
        ParcelFileDescriptor(string path) => Path = path;

        internal string Path { get; }

        public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode)
        {
            if (!System.IO.File.Exists(file.Path)) throw new FileNotFoundException(file.Path);
            return new ParcelFileDescriptor(file.Path);
        }

        /// <summary>Holds no open file: PdfRenderer reads the file by its path.</summary>
        public void Close()
        {
        }
    }

    public interface IParcelable : Android.Runtime.IJavaObject
    {
        void WriteToParcel(Parcel dest, ParcelableWriteFlags flags);
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1
    }

    /// <summary>Floats written are read back in order.</summary>
    public class Parcel : Java.Lang.Object
    {
        readonly Queue<float> _floats = new Queue<float>();

        public void WriteFloat(float val) => _floats.Enqueue(val);

        /// <summary>
        /// An empty queue throws InvalidOperationException, whereas Android's readFloat past the
        /// end gives 0.
        /// </summary>
        public float ReadFloat() => _floats.Dequeue();
    }
}

namespace Android.Util
{
    public enum DisplayMetricsDensity
    {
        Xxhdpi = 480
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// These are fixed values, not read from any display, and each setter changes only its own
        /// property.
        /// </summary>
        public DisplayMetricsDensity DensityDpi { get; set; } = DisplayMetricsDensity.Xxhdpi;
        public float Density { get; set; } = 3f;
        public float ScaledDensity { get; set; } = 3f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
    }

    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
    }
}

namespace Android.Content
{
    using Android.Content.Res;

    public abstract class Context : Java.Lang.Object
    {
        Resources _resources;

        /// <summary>The app's resources: the Resource class of the assembly that holds this context's type.</summary>
        public virtual Resources Resources => _resources ??= new Resources(GetType().Assembly);
    }
}

namespace Android.Content.Res
{
    using Android.Util;

    /// <summary>
    /// Resolves an id of the app's generated Resource class to its name, and reads the resource from
    /// the Resources folder copied beside the app.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        readonly Dictionary<int, (string Type, string Name)> _names = new Dictionary<int, (string, string)>();

        public Resources(Assembly app)
        {
            var resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.DeclaringType == null && t.GetNestedTypes().Length > 0);
            foreach (var kind in resource?.GetNestedTypes() ?? Type.EmptyTypes)
            {
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    _names[(int)field.GetValue(null)] = (kind.Name, field.Name);
                }
            }
            Folder = Path.Combine(Path.GetDirectoryName(app.Location), "Resources");
        }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        internal string Folder { get; }

        internal string NameOf(int id) => _names.TryGetValue(id, out var name) ? name.Name : throw new NotFoundException($"Resource ID #0x{id:x}");

        /// <summary>The file of a layout, drawable or other file resource, by its folder.</summary>
        internal string FileOf(string folder, int id) =>
            Directory.GetFiles(Path.Combine(Folder, folder), NameOf(id) + ".*").FirstOrDefault() ?? throw new NotFoundException($"Resource ID #0x{id:x}");

        /// <summary>A dimension from values/*.xml in pixels: dp and sp scale with the density, rounded as Android does.</summary>
        public int GetDimensionPixelSize(int id)
        {
            var name = NameOf(id);
            var text = Directory.GetFiles(Path.Combine(Folder, "values"), "*.xml")
                .SelectMany(f => XDocument.Load(f).Root.Elements("dimen"))
                .FirstOrDefault(e => (string)e.Attribute("name") == name)?.Value.Trim() ?? throw new NotFoundException(name);
            var unit = new string(text.SkipWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            var value = float.Parse(text.Substring(0, text.Length - unit.Length), System.Globalization.CultureInfo.InvariantCulture);
            var scale = unit switch { "dp" or "dip" => DisplayMetrics.Density, "sp" => DisplayMetrics.ScaledDensity, _ => 1f };
            // A zero or negative dimension gives 1 here, whereas Android gives 0 for zero and -1
            // or less for negatives; for example, 0dp gives 1, and 2.4dp at density 3 gives
            // (int)(7.2 + 0.5) = 7.
            return Math.Max(1, (int)(value * scale + 0.5f));
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android.App
{
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void PerformCreate(Bundle bundle) => OnCreate(bundle);
    }

    /// <summary>How the system starts an activity.</summary>
    public class Instrumentation : Java.Lang.Object
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.PerformCreate(icicle);
    }
}
