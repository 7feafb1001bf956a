// stubs/PdfViewerJar: a small replacement of the Java PDF-viewer library com.github.evdalix.pdfviewer,
// which can't be had. Only the members that 001_Com's binding calls, under their Java names; the
// Android stand-in's Java runtime calls them by JNI class, name and signature. Listeners are Java
// objects: a call on one goes back through the runtime, and so reaches a listener written in C#.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace PdfViewerJar
{
    [JavaClass("com/github/evdalix/pdfviewer/util/Constants")]
    public class Constants
    {
        public static bool DEBUG_MODE = false;
        public static float THUMBNAIL_RATIO = 0.25f;
        public static float PART_SIZE = 256f;
        public static int PRELOAD_OFFSET = 20;
    }

    [JavaClass("com/github/evdalix/pdfviewer/util/Constants$Cache")]
    public class ConstantsCache
    {
        public static int CACHE_SIZE = 120;
        public static int THUMBNAILS_CACHE_SIZE = 8;
    }

    [JavaClass("com/github/evdalix/pdfviewer/util/Constants$Pinch")]
    public class ConstantsPinch
    {
        public static float MAXIMUM_ZOOM = 10f;
        public static float MINIMUM_ZOOM = 1f;
    }

    [JavaClass("com/github/evdalix/pdfviewer/util/MathUtils")]
    public static class MathUtils
    {
        public static int limit(int number, int between, int and) => number <= between ? between : Math.Min(number, and);
        public static float limit(float number, float between, float and) => number <= between ? between : Math.Min(number, and);
        public static float max(float number, float max) => Math.Min(number, max);
        public static int max(int number, int max) => Math.Min(number, max);
        public static float min(float number, float min) => Math.Max(number, min);
        public static int min(int number, int min) => Math.Max(number, min);
        public static int ceil(float value) => (int)Math.Ceiling(value);
        public static int floor(float value) => (int)Math.Floor(value);
    }

    [JavaClass("com/github/evdalix/pdfviewer/util/Util")]
    public class Util
    {
        public static int getDP(Android.Content.Context context, int dp) => (int)(dp * context.Resources.DisplayMetrics.Density);

        public static byte[] toByteArray(Stream inputStream)
        {
            using var bytes = new MemoryStream();
            inputStream.CopyTo(bytes);
            return bytes.ToArray();
        }
    }

    [JavaClass("com/github/evdalix/pdfviewer/util/FileUtils")]
    public static class FileUtils
    {
        /// <summary>Copies an asset (the assets folder beside the app) to the cache folder.</summary>
        public static Java.IO.File fileFromAsset(Android.Content.Context context, string assetName)
        {
            // The context argument is ignored here: the asset is read from an assets folder under
            // the app's base directory and copied into the process's temp folder, whereas the
            // library opens it through the context's asset manager and writes it into the
            // context's cache directory.
            var outFile = Path.Combine(Path.GetTempPath(), assetName);
            Directory.CreateDirectory(Path.GetDirectoryName(outFile));
            using (var asset = File.OpenRead(Path.Combine(AppContext.BaseDirectory, "assets", assetName)))
            {
                copy(asset, new Java.IO.File(outFile));
            }
            return new Java.IO.File(outFile);
        }

        public static void copy(Stream inputStream, Java.IO.File output)
        {
            using var file = File.Create(output.Path);
            inputStream.CopyTo(file);
        }
    }

    /// <summary>A Java enum: its constants, values() and valueOf(String).</summary>
    public abstract class JavaEnum<T> where T : JavaEnum<T>
    {
        readonly string _name;

        protected JavaEnum(string name) => _name = name;

        static T[] All => typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(T)).Select(f => (T)f.GetValue(null)).ToArray();

        public static T[] values() => All;

        public static T valueOf(string name) => All.FirstOrDefault(e => e._name == name)
            ?? throw new ArgumentException($"No enum constant {typeof(T).Name}.{name}");

        public override string ToString() => _name;
    }

    [JavaClass("com/github/evdalix/pdfviewer/util/FitPolicy")]
    public sealed class FitPolicy : JavaEnum<FitPolicy>
    {
        public static readonly FitPolicy WIDTH = new FitPolicy("WIDTH"), HEIGHT = new FitPolicy("HEIGHT"), BOTH = new FitPolicy("BOTH");

        FitPolicy(string name) : base(name) { }
    }

    [JavaClass("com/github/evdalix/pdfviewer/util/SnapEdge")]
    public sealed class SnapEdge : JavaEnum<SnapEdge>
    {
        public static readonly SnapEdge START = new SnapEdge("START"), CENTER = new SnapEdge("CENTER"), END = new SnapEdge("END"), NONE = new SnapEdge("NONE");

        SnapEdge(string name) : base(name) { }
    }

    [JavaClass("com/github/evdalix/pdfviewer/exception/PageRenderingException")]
    public class PageRenderingException
    {
        readonly int _page;

        /// <summary>
        /// The cause argument is dropped and the class is not a throwable, unlike the library,
        /// whose PageRenderingException is an Exception that passes the cause to its superclass so
        /// that getCause returns it.
        /// </summary>
        public PageRenderingException(int page, object cause) => _page = page;

        public int getPage() => _page;
    }

    /// <summary>Keeps the viewer's listeners and calls them; a call with no listener does nothing.</summary>
    [JavaClass("com/github/evdalix/pdfviewer/listener/Callbacks")]
    public class Callbacks
    {
        object _onLoadComplete, _onError, _onPageError, _onRender, _onPageChange, _onPageScroll, _onDraw, _onDrawAll, _onTap, _onLongPress, _linkHandler;

        public object getOnDraw() => _onDraw;
        public void setOnDraw(object listener) => _onDraw = listener;
        public object getOnDrawAll() => _onDrawAll;
        public void setOnDrawAll(object listener) => _onDrawAll = listener;
        public object getOnError() => _onError;
        public void setOnError(object listener) => _onError = listener;
        public void setOnLoadComplete(object listener) => _onLoadComplete = listener;
        public void setOnPageError(object listener) => _onPageError = listener;
        public void setOnRender(object listener) => _onRender = listener;
        public void setOnPageChange(object listener) => _onPageChange = listener;
        public void setOnPageScroll(object listener) => _onPageScroll = listener;
        public void setOnTap(object listener) => _onTap = listener;
        public void setOnLongPress(object listener) => _onLongPress = listener;
        public void setLinkHandler(object handler) => _linkHandler = handler;

        static void Call(object listener, string name, string signature, params object[] args)
        {
            if (listener != null) JavaRuntime.Call(listener, name, signature, args);
        }

        public void callOnLoadComplete(int pagesCount) => Call(_onLoadComplete, "loadComplete", "(I)V", pagesCount);

        /// <summary>True when a listener took the error.</summary>
        public bool callOnPageError(int page, object error)
        {
            Call(_onPageError, "onPageError", "(ILjava/lang/Throwable;)V", page, error);
            return _onPageError != null;
        }

        public void callOnRender(int pagesCount) => Call(_onRender, "onInitiallyRendered", "(I)V", pagesCount);
        public void callOnPageChange(int page, int pagesCount) => Call(_onPageChange, "onPageChanged", "(II)V", page, pagesCount);
        public void callOnPageScroll(int currentPage, float offset) => Call(_onPageScroll, "onPageScrolled", "(IF)V", currentPage, offset);
        public bool callOnTap(object e) => _onTap != null && (bool)JavaRuntime.Call(_onTap, "onTap", "(Landroid/view/MotionEvent;)Z", e);
        public void callOnLongPress(object e) => Call(_onLongPress, "onLongPress", "(Landroid/view/MotionEvent;)V", e);
        public void callLinkHandler(object e) => Call(_linkHandler, "handleLinkEvent", "(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", e);
    }
}
