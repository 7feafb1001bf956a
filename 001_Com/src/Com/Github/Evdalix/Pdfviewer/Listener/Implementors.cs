/*
 * Turns Java listener callbacks into .NET events. Each Implementor class derives from
 * Java.Lang.Object and implements one listener interface, so Java can hold it and call back into
 * it. When Java calls its callback method, the class packs the arguments into the matching
 * EventArgs type and invokes its Handler delegate with the sender it stored at construction. The
 * EventArgs types only carry values, except TapEventArgs.Handled, which is returned to Java as the
 * result of the tap callback. If Handler is null, a callback does nothing, and the tap callback
 * returns false.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Listener {

	public partial class DrawEventArgs : global::System.EventArgs {

		/// <summary>
		/// Stores the four callback arguments exactly as received. The properties below are
		/// read-only, so every handler in a multicast Handler sees the same values.
		/// </summary>
		public DrawEventArgs (global::Android.Graphics.Canvas p0, float p1, float p2, int p3)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
		}

		global::Android.Graphics.Canvas p0;
		public global::Android.Graphics.Canvas P0 {
			get { return p0; }
		}

		float p1;
		public float P1 {
			get { return p1; }
		}

		float p2;
		public float P2 {
			get { return p2; }
		}

		int p3;
		public int P3 {
			get { return p3; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnDrawListenerImplementor")]
	internal sealed partial class IOnDrawListenerImplementor : global::Java.Lang.Object, IOnDrawListener {

		/// <summary>
		/// Set once by the constructor and passed unchanged as the sender argument of every event
		/// this object raises. Any object is accepted, including null.
		/// </summary>
		object sender;

		public IOnDrawListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// Public so that the owner can attach and detach handlers directly. No code in this class
		/// writes the field, which is why the never-assigned warning (0649) is turned off around
		/// it.
		/// </summary>
		public EventHandler<DrawEventArgs> Handler;
#pragma warning restore 0649

		public void OnLayerDrawn (global::Android.Graphics.Canvas p0, float p1, float p2, int p3)
		{
			// Copying Handler to a local first means that a handler removed on another thread
			// between the null check and the call cannot cause a NullReferenceException here.
			var __h = Handler;
			if (__h != null)
				__h (sender, new DrawEventArgs (p0, p1, p2, p3));
		}

		/// <summary>
		/// Returns true when no handler is attached, so the caller can tell whether this listener
		/// still has any work to do. The value argument must not be null, because the check reads
		/// its field directly.
		/// </summary>
		internal static bool __IsEmpty (IOnDrawListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public partial class ErrorEventArgs : global::System.EventArgs {

		/// <summary>
		/// The throwable is kept as the Java object itself, so handlers can inspect its Java-side
		/// details through the binding.
		/// </summary>
		public ErrorEventArgs (global::Java.Lang.Throwable p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Throwable p0;
		public global::Java.Lang.Throwable P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnErrorListenerImplementor")]
	internal sealed partial class IOnErrorListenerImplementor : global::Java.Lang.Object, IOnErrorListener {

		object sender;

		public IOnErrorListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<ErrorEventArgs> Handler;
#pragma warning restore 0649

		/// <summary>
		/// Each OnError call creates a fresh ErrorEventArgs, so handlers never share state between
		/// separate errors.
		/// </summary>
		public void OnError (global::Java.Lang.Throwable p0)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new ErrorEventArgs (p0));
		}

		internal static bool __IsEmpty (IOnErrorListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public partial class LoadCompleteEventArgs : global::System.EventArgs {

		public LoadCompleteEventArgs (int p0)
		{
			this.p0 = p0;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnLoadCompleteListenerImplementor")]
	internal sealed partial class IOnLoadCompleteListenerImplementor : global::Java.Lang.Object, IOnLoadCompleteListener {

		object sender;

		public IOnLoadCompleteListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<LoadCompleteEventArgs> Handler;
#pragma warning restore 0649

		/// <summary>
		/// The int goes straight into LoadCompleteEventArgs.P0 with no check or conversion, so any
		/// value Java sends, including zero or a negative number, reaches the handlers unchanged.
		/// </summary>
		public void LoadComplete (int p0)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new LoadCompleteEventArgs (p0));
		}

		internal static bool __IsEmpty (IOnLoadCompleteListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public partial class LongPressEventArgs : global::System.EventArgs {

		public LongPressEventArgs (global::Android.Views.MotionEvent p0)
		{
			this.p0 = p0;
		}

		global::Android.Views.MotionEvent p0;
		public global::Android.Views.MotionEvent P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnLongPressListenerImplementor")]
	internal sealed partial class IOnLongPressListenerImplementor : global::Java.Lang.Object, IOnLongPressListener {

		object sender;

		public IOnLongPressListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<LongPressEventArgs> Handler;
#pragma warning restore 0649

		public void OnLongPress (global::Android.Views.MotionEvent p0)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new LongPressEventArgs (p0));
		}

		internal static bool __IsEmpty (IOnLongPressListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public partial class PageChangeEventArgs : global::System.EventArgs {

		/// <summary>
		/// Keeps both ints in the order Java passed them: p0 becomes P0 and p1 becomes P1.
		/// </summary>
		public PageChangeEventArgs (int p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnPageChangeListenerImplementor")]
	internal sealed partial class IOnPageChangeListenerImplementor : global::Java.Lang.Object, IOnPageChangeListener {

		object sender;

		public IOnPageChangeListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<PageChangeEventArgs> Handler;
#pragma warning restore 0649

		public void OnPageChanged (int p0, int p1)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new PageChangeEventArgs (p0, p1));
		}

		internal static bool __IsEmpty (IOnPageChangeListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public partial class PageErrorEventArgs : global::System.EventArgs {

		/// <summary>
		/// Pairs the int with the throwable so that a handler receives both values from one
		/// callback together.
		/// </summary>
		public PageErrorEventArgs (int p0, global::Java.Lang.Throwable p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}

		global::Java.Lang.Throwable p1;
		public global::Java.Lang.Throwable P1 {
			get { return p1; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnPageErrorListenerImplementor")]
	internal sealed partial class IOnPageErrorListenerImplementor : global::Java.Lang.Object, IOnPageErrorListener {

		object sender;

		public IOnPageErrorListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<PageErrorEventArgs> Handler;
#pragma warning restore 0649

		public void OnPageError (int p0, global::Java.Lang.Throwable p1)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new PageErrorEventArgs (p0, p1));
		}

		internal static bool __IsEmpty (IOnPageErrorListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public partial class PageScrollEventArgs : global::System.EventArgs {

		public PageScrollEventArgs (int p0, float p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}

		float p1;
		public float P1 {
			get { return p1; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnPageScrollListenerImplementor")]
	internal sealed partial class IOnPageScrollListenerImplementor : global::Java.Lang.Object, IOnPageScrollListener {

		object sender;

		public IOnPageScrollListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<PageScrollEventArgs> Handler;
#pragma warning restore 0649

		/// <summary>
		/// Both values are forwarded as they are; the float is not rounded or clamped.
		/// </summary>
		public void OnPageScrolled (int p0, float p1)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new PageScrollEventArgs (p0, p1));
		}

		internal static bool __IsEmpty (IOnPageScrollListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public partial class RenderEventArgs : global::System.EventArgs {

		public RenderEventArgs (int p0)
		{
			this.p0 = p0;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnRenderListenerImplementor")]
	internal sealed partial class IOnRenderListenerImplementor : global::Java.Lang.Object, IOnRenderListener {

		object sender;

		public IOnRenderListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<RenderEventArgs> Handler;
#pragma warning restore 0649

		public void OnInitiallyRendered (int p0)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new RenderEventArgs (p0));
		}

		internal static bool __IsEmpty (IOnRenderListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public partial class TapEventArgs : global::System.EventArgs {

		/// <summary>
		/// The implementor below always passes true for handled, so a handler only has to act when
		/// it wants to report that the tap was not consumed.
		/// </summary>
		public TapEventArgs (bool handled, global::Android.Views.MotionEvent p0)
		{
			this.handled = handled;
			this.p0 = p0;
		}

		/// <summary>
		/// The only writable value in these EventArgs types. Handlers write to it, and
		/// IOnTapListenerImplementor.OnTap reads it back after they have all run.
		/// </summary>
		bool handled;
		public bool Handled {
			get { return handled; } set { handled = value; }
		}

		global::Android.Views.MotionEvent p0;
		public global::Android.Views.MotionEvent P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnTapListenerImplementor")]
	internal sealed partial class IOnTapListenerImplementor : global::Java.Lang.Object, IOnTapListener {

		object sender;

		public IOnTapListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<TapEventArgs> Handler;
#pragma warning restore 0649

		/// <summary>
		/// Unlike the other callbacks, this one returns a value to Java, so the result of the
		/// handlers has to be collected before it returns.
		/// </summary>
		public bool OnTap (global::Android.Views.MotionEvent p0)
		{
			var __h = Handler;
			// With no handler attached, the tap is reported as not handled.
			if (__h == null)
				return false;
			// All handlers in a multicast Handler share this one args object, so the last handler
			// to set Handled decides the result. For example, if the first handler sets false and
			// the second sets true, OnTap returns true.
			var __e = new TapEventArgs (true, p0);
			__h (sender, __e);
			// If no handler changes Handled, the initial true is returned.
			return __e.Handled;
		}

		internal static bool __IsEmpty (IOnTapListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
