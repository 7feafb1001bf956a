/*
 * Exercises the PDF viewer binding's public C# API: static constants read and written on the Java
 * class, MathUtils overloads, file and stream helpers, Java enums, and the Callbacks object.
 * Callbacks is driven both through listener setters and through C# events. Static Constants
 * changes are undone in a finally block because later tests see the same class.
 */
using Android.Views;
using Com.Github.Evdalix.Pdfviewer.Exception;
using Com.Github.Evdalix.Pdfviewer.Link;
using Com.Github.Evdalix.Pdfviewer.Listener;
using Com.Github.Evdalix.Pdfviewer.Model;
using Com.Github.Evdalix.Pdfviewer.Util;
using Xunit;

namespace BralaNo.Tests
{
    /// <summary>The PDF-viewer binding (001_Com), through its public API, on the stand-in Java runtime.</summary>
    public class PdfViewerBindingTests
    {
        [Fact]
        public void Constants_are_read_and_set_on_the_java_class()
        {
            // Saves the three numeric constants so the finally block can put them back.
            var (partSize, cacheSize, maximumZoom) = (Constants.PartSize, Constants.Cache.CacheSize, Constants.Pinch.MaximumZoom);
            try
            {
                Constants.PartSize = 512f;
                Constants.Cache.CacheSize = 64;
                Constants.Pinch.MaximumZoom = 4.5f;
                Constants.DebugMode = true;

                Assert.Equal((512f, 64, 4.5f, true), (Constants.PartSize, Constants.Cache.CacheSize, Constants.Pinch.MaximumZoom, Constants.DebugMode));
                // A non-zero Handle shows that constructing Constants creates a Java peer.
                Assert.NotEqual(IntPtr.Zero, new Constants().Handle);
            }
            finally
            {
                (Constants.PartSize, Constants.Cache.CacheSize, Constants.Pinch.MaximumZoom, Constants.DebugMode) = (partSize, cacheSize, maximumZoom, false);
            }
        }

        [Fact]
        public void MathUtils_picks_the_overload_of_the_signature()
        {
            // Ceil(2.1) is 3 and Floor(2.9) is 2. Limit clamps 9 down to 5 and -2 up to 0, and
            // leaves 3 alone.
            Assert.Equal((3, 2), (MathUtils.Ceil(2.1f), MathUtils.Floor(2.9f)));
            Assert.Equal((5, 0, 3), (MathUtils.Limit(9, 0, 5), MathUtils.Limit(-2, 0, 5), MathUtils.Limit(3, 0, 5)));
            // Float arguments must reach the float overload, so 1.5 survives unrounded.
            Assert.Equal(1.5f, MathUtils.Limit(1.5f, 0f, 2f));
            Assert.Equal((4, 4f, 7, 7f), (MathUtils.Max(9, 4), MathUtils.Max(9f, 4f), MathUtils.Min(2, 7), MathUtils.Min(2f, 7f)));
        }

        [Fact]
        public void Util_and_FileUtils_work_on_streams_files_and_the_display()
        {
            var path = Path.Combine(Path.GetTempPath(), $"copy-{Guid.NewGuid():N}.bin");

            // Writes a .NET stream into a Java file; reading it back with File.ReadAllBytes shows
            // the same bytes.
            FileUtils.Copy(new MemoryStream(new byte[] { 1, 2, 3 }), new Java.IO.File(path));

            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
            Assert.Equal(new byte[] { 4, 5 }, Util.ToByteArray(new MemoryStream(new byte[] { 4, 5 })));
            // 10 dp comes back as 30, a scale of 3 from the activity's display.
            Assert.Equal(30, Util.GetDP(new Android.App.Activity(), 10));
        }

        [Fact]
        public void Enums_list_their_constants_as_the_same_peers()
        {
            // Values lists the constants in declaration order.
            Assert.Equal(new[] { "WIDTH", "HEIGHT", "BOTH" }, FitPolicy.Values().Select(v => v.ToString()));
            // ValueOf returns the same C# peer as the static field, not a new wrapper.
            Assert.Same(FitPolicy.Height, FitPolicy.ValueOf("HEIGHT"));
            Assert.Equal(new[] { "START", "CENTER", "END", "NONE" }, SnapEdge.Values().Select(v => v.ToString()));
            Assert.Same(SnapEdge.None, SnapEdge.Values()[3]);
        }

        /// <summary>A listener written in C#, for every kind the callbacks take.</summary>
        class Listener : Java.Lang.Object, IOnLoadCompleteListener, IOnPageChangeListener, IOnPageScrollListener, IOnRenderListener,
            IOnPageErrorListener, IOnTapListener, IOnLongPressListener, ILinkHandler
        {
            /// <summary>
            /// Records each callback as text so the order of calls can be compared.
            /// </summary>
            public List<string> Calls { get; } = new List<string>();
            public void LoadComplete(int p0) => Calls.Add($"loaded {p0}");
            public void OnPageChanged(int p0, int p1) => Calls.Add($"page {p0}/{p1}");
            public void OnPageScrolled(int p0, float p1) => Calls.Add($"scrolled {p0} {p1}");
            public void OnInitiallyRendered(int p0) => Calls.Add($"rendered {p0}");
            public void OnPageError(int p0, Java.Lang.Throwable p1) => Calls.Add($"error {p0} {p1.Message}");
            /// <summary>
            /// Claims the tap only once something has been recorded, so the same listener can
            /// answer false or true.
            /// </summary>
            public bool OnTap(MotionEvent p0) => Calls.Count > 0;
            public void OnLongPress(MotionEvent p0) => Calls.Add($"long press {p0.GetX()}");
            /// <summary>
            /// Logs only whether the event was null; CallLinkHandler(null) yields "link True".
            /// </summary>
            public void HandleLinkEvent(LinkTapEvent p0) => Calls.Add($"link {p0 == null}");
        }

        [Fact]
        public void Listeners_set_on_the_callbacks_get_the_java_calls()
        {
            var callbacks = new Callbacks();
            var listener = new Listener();
            var press = MotionEvent.Obtain(0, 0, MotionEventActions.Down, 12f, 3f, 0);
            // With no listener set, page errors and taps are reported as unhandled.
            Assert.False(callbacks.CallOnPageError(1, new Java.Lang.Exception("none")));
            Assert.False(callbacks.CallOnTap(press));

            callbacks.SetOnLoadComplete(listener);
            callbacks.SetOnPageChange(listener);
            callbacks.SetOnPageScroll(listener);
            callbacks.SetOnRender(listener);
            callbacks.SetOnPageError(listener);
            callbacks.SetOnTap(listener);
            callbacks.SetOnLongPress(listener);
            callbacks.SetLinkHandler(listener);
            callbacks.CallOnLoadComplete(5);
            callbacks.CallOnPageChange(2, 5);
            callbacks.CallOnPageScroll(2, 0.5f);
            callbacks.CallOnRender(5);
            Assert.True(callbacks.CallOnPageError(3, new Java.Lang.Exception("bad page")));
            // The earlier calls filled Calls, so OnTap returns true; it records nothing, which is
            // why no tap line is expected.
            Assert.True(callbacks.CallOnTap(press));
            callbacks.CallOnLongPress(press);
            callbacks.CallLinkHandler(null);

            Assert.Equal(new[] { "loaded 5", "page 2/5", "scrolled 2 0.5", "rendered 5", "error 3 bad page", "long press 12", "link True" }, listener.Calls);
        }

        [Fact]
        public void Events_are_raised_through_their_implementors()
        {
            var callbacks = new Callbacks();
            var raised = new List<string>();
            EventHandler<DrawEventArgs> draw = (s, e) => raised.Add($"draw {e.P1}x{e.P2} page {e.P3}");
            callbacks.LoadComplete += (s, e) => raised.Add($"loaded {e.P0}");
            callbacks.PageChange += (s, e) => raised.Add($"page {e.P0}/{e.P1}");
            callbacks.PageError += (s, e) => raised.Add($"error {e.P0}");
            // The tap handler only sets Handled, so CallOnTap returns true and adds no entry.
            callbacks.Tap += (s, e) => e.Handled = true;
            callbacks.Error += (s, e) => raised.Add($"failed {e.P0.Message}");
            callbacks.Draw += draw;

            callbacks.CallOnLoadComplete(4);
            callbacks.CallOnPageChange(1, 4);
            Assert.True(callbacks.CallOnPageError(2, new Java.Lang.Exception("x")));
            Assert.True(callbacks.CallOnTap(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 0, 0, 0)));
            // Calling through the OnError and OnDraw implementors raises the Error and Draw
            // events.
            callbacks.OnError.OnError(new Java.Lang.Exception("load"));
            callbacks.OnDraw.OnLayerDrawn(new Android.Graphics.Canvas(), 600f, 800f, 1);
            callbacks.Draw -= draw;

            Assert.Equal(new[] { "loaded 4", "page 1/4", "error 2", "failed load", "draw 600x800 page 1" }, raised);
            // With its only handler removed, the Draw event no longer has an implementor, so
            // OnDraw is null.
            Assert.Null(callbacks.OnDraw);
        }
    }
}
