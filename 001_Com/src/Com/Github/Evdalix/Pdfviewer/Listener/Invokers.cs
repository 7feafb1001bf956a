/*
 * Wraps Java objects that implement the link-handler and listener interfaces, so managed code can
 * use them through the managed interface. Each Invoker class is built from a JNI handle. Its
 * interface method calls Java through a JniPeerMembers table, naming the target by a
 * "name.(descriptor)return" string. Calls in the other direction, from Java into a managed
 * implementation, go through a static n_ method. That method is reached by a delegate that a
 * Get…Handler method creates on first use and then caches. The n_ method turns the raw JNI handles
 * back into managed objects and calls the interface method on the resolved receiver. The
 * JniPeerMembers table is static, so all instances of a class share it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Link {

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/link/LinkHandler", DoNotGenerateAcw=true)]
	internal partial class ILinkHandlerInvoker : global::Java.Lang.Object, ILinkHandler {
		/// <summary>
		/// One table per Java type, created when the class is first used. It holds the Java class
		/// reference, and method IDs are looked up through it by signature string and reused on
		/// later calls.
		/// </summary>
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_link_LinkHandler = new XAPeerMembers ("com/github/evdalix/pdfviewer/link/LinkHandler", typeof (ILinkHandlerInvoker));

		static IntPtr java_class_ref {
			// The raw JNI handle of the Java class, taken from the shared peer table.
			get { return _members_com_github_evdalix_pdfviewer_link_LinkHandler.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Makes calls made through the base Java.Lang.Object machinery resolve against this Java
		/// type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_link_LinkHandler; }
		}

		/// <summary>
		/// The base class uses ThresholdClass and ThresholdType, both drawn from the same peer
		/// table, when it decides how to dispatch calls on this peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_link_LinkHandler.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value tells the base constructor whether
		/// this wrapper takes over the given JNI reference or leaves its lifetime to the caller.
		/// </summary>
		public ILinkHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Starts out null and is filled on first request, so the delegate is built at most once in
		/// normal use.
		/// </summary>
		static Delegate cb_handleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_HandleLinkEvent… with JNINativeWrapper.CreateDelegate, which prepares it to be
		/// called from native code, and caches the result in the static field above.
		/// </summary>
		static Delegate GetHandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler ()
		{
			if (cb_handleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ == null)
				cb_handleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_);
			return cb_handleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;
		}

		/// <summary>
		/// Entry point for calls from Java. It receives the JNI environment, the handle of the Java
		/// receiver and the handle of the argument, and forwards the call to whatever managed
		/// object stands behind that receiver.
		/// </summary>
		static void n_HandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of the JNI references with the caller, so neither
			// handle is released here. GetObject returns the existing managed peer, or creates a
			// wrapper for it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HandleLinkEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java method on the wrapped object. A managed caller sees an ordinary interface
		/// call.
		/// </summary>
		public unsafe void HandleLinkEvent (global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent p0)
		{
			// The method name, then a dot, then the JNI descriptor. Here that is one LinkTapEvent
			// object argument (L…;) and a void return (V). The peer table uses this string to find
			// and cache the method ID.
			const string __id = "handleLinkEvent.(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V";
			// The argument array is allocated on the stack with one slot per Java parameter, so
			// the call puts nothing on the managed heap.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is sent as IntPtr.Zero, which Java receives as null. Otherwise the
			// object's JNI handle is passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A virtual call, so Java runs the receiver's own override of the method.
			_members_com_github_evdalix_pdfviewer_link_LinkHandler.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}

namespace Com.Github.Evdalix.Pdfviewer.Listener {

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnDrawListener", DoNotGenerateAcw=true)]
	internal partial class IOnDrawListenerInvoker : global::Java.Lang.Object, IOnDrawListener {
		/// <summary>
		/// Same arrangement as the link handler above, bound to the Java OnDrawListener type.
		/// </summary>
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnDrawListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnDrawListener", typeof (IOnDrawListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnDrawListener.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnDrawListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnDrawListener.ManagedPeerType; }
		}

		public IOnDrawListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_onLayerDrawn_Landroid_graphics_Canvas_FFI;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for the mixed signature on first use. The Action parameters match
		/// the n_ method exactly: two handles for env and receiver, one handle for the Canvas, then
		/// float, float and int.
		/// </summary>
		static Delegate GetOnLayerDrawn_Landroid_graphics_Canvas_FFIHandler ()
		{
			if (cb_onLayerDrawn_Landroid_graphics_Canvas_FFI == null)
				cb_onLayerDrawn_Landroid_graphics_Canvas_FFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, float, int>) n_OnLayerDrawn_Landroid_graphics_Canvas_FFI);
			return cb_onLayerDrawn_Landroid_graphics_Canvas_FFI;
		}

		/// <summary>
		/// The float and int arguments arrive as plain values and are passed on unchanged. Only the
		/// Canvas handle has to be resolved into a managed object.
		/// </summary>
		static void n_OnLayerDrawn_Landroid_graphics_Canvas_FFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1, float p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLayerDrawn (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		public unsafe void OnLayerDrawn (global::Android.Graphics.Canvas p0, float p1, float p2, int p3)
		{
			// The descriptor lists the parameters in order. For "(Landroid/graphics/Canvas;FFI)V"
			// that is a Canvas object, float, float and int, returning void, which matches the
			// four slots filled below.
			const string __id = "onLayerDrawn.(Landroid/graphics/Canvas;FFI)V";
			// Four slots, one for each Java parameter, in descriptor order. A mismatch between
			// slot order and descriptor would send wrong values to Java.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Primitive values are wrapped directly, with no handle lookup and no null check.
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members_com_github_evdalix_pdfviewer_listener_OnDrawListener.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnErrorListener", DoNotGenerateAcw=true)]
	internal partial class IOnErrorListenerInvoker : global::Java.Lang.Object, IOnErrorListener {
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnErrorListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnErrorListener", typeof (IOnErrorListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnErrorListener.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnErrorListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnErrorListener.ManagedPeerType; }
		}

		public IOnErrorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_onError_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Caches a delegate for a call that carries a single Throwable handle.
		/// </summary>
		static Delegate GetOnError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onError_Ljava_lang_Throwable_ == null)
				cb_onError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Ljava_lang_Throwable_);
			return cb_onError_Ljava_lang_Throwable_;
		}

		static void n_OnError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Throwable handle is resolved to its managed Java.Lang.Throwable peer before
			// OnError is called.
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0);
		}
#pragma warning restore 0169

		public unsafe void OnError (global::Java.Lang.Throwable p0)
		{
			const string __id = "onError.(Ljava/lang/Throwable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Unlike the other methods, this cast is to Java.Lang.Throwable, but Handle gives the
			// same JNI reference either way. A null throwable is passed as IntPtr.Zero.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
			_members_com_github_evdalix_pdfviewer_listener_OnErrorListener.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnLoadCompleteListener", DoNotGenerateAcw=true)]
	internal partial class IOnLoadCompleteListenerInvoker : global::Java.Lang.Object, IOnLoadCompleteListener {
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnLoadCompleteListener", typeof (IOnLoadCompleteListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener.ManagedPeerType; }
		}

		public IOnLoadCompleteListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_loadComplete_I;
#pragma warning disable 0169
		/// <summary>
		/// The Action here carries a raw int after the two handles, because Java passes a primitive
		/// int by value.
		/// </summary>
		static Delegate GetLoadComplete_IHandler ()
		{
			if (cb_loadComplete_I == null)
				cb_loadComplete_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_LoadComplete_I);
			return cb_loadComplete_I;
		}

		/// <summary>
		/// Nothing needs resolving apart from the receiver; p0 is an ordinary int.
		/// </summary>
		static void n_LoadComplete_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadComplete (p0);
		}
#pragma warning restore 0169

		public unsafe void LoadComplete (int p0)
		{
			// "(I)V" means one int argument and a void return.
			const string __id = "loadComplete.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnLongPressListener", DoNotGenerateAcw=true)]
	internal partial class IOnLongPressListenerInvoker : global::Java.Lang.Object, IOnLongPressListener {
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnLongPressListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnLongPressListener", typeof (IOnLongPressListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnLongPressListener.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnLongPressListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnLongPressListener.ManagedPeerType; }
		}

		public IOnLongPressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the MotionEvent callback. It is null until the Get method below
		/// builds it.
		/// </summary>
		static Delegate cb_onLongPress_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetOnLongPress_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onLongPress_Landroid_view_MotionEvent_ == null)
				cb_onLongPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLongPress_Landroid_view_MotionEvent_);
			return cb_onLongPress_Landroid_view_MotionEvent_;
		}

		static void n_OnLongPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MotionEvent handle is wrapped as a managed peer without taking ownership of the
			// reference.
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLongPress (p0);
		}
#pragma warning restore 0169

		public unsafe void OnLongPress (global::Android.Views.MotionEvent p0)
		{
			const string __id = "onLongPress.(Landroid/view/MotionEvent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null MotionEvent is sent to Java as IntPtr.Zero.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members_com_github_evdalix_pdfviewer_listener_OnLongPressListener.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnPageChangeListener", DoNotGenerateAcw=true)]
	internal partial class IOnPageChangeListenerInvoker : global::Java.Lang.Object, IOnPageChangeListener {
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnPageChangeListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnPageChangeListener", typeof (IOnPageChangeListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnPageChangeListener.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnPageChangeListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnPageChangeListener.ManagedPeerType; }
		}

		public IOnPageChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_onPageChanged_II;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes two ints after the env and receiver handles, matching the "(II)V"
		/// descriptor used below.
		/// </summary>
		static Delegate GetOnPageChanged_IIHandler ()
		{
			if (cb_onPageChanged_II == null)
				cb_onPageChanged_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnPageChanged_II);
			return cb_onPageChanged_II;
		}

		static void n_OnPageChanged_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The two ints are forwarded in the order Java gave them.
			__this.OnPageChanged (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnPageChanged (int p0, int p1)
		{
			const string __id = "onPageChanged.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The slot order must follow the descriptor: the first int goes into slot 0 and the
			// second into slot 1.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members_com_github_evdalix_pdfviewer_listener_OnPageChangeListener.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnPageErrorListener", DoNotGenerateAcw=true)]
	internal partial class IOnPageErrorListenerInvoker : global::Java.Lang.Object, IOnPageErrorListener {
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnPageErrorListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnPageErrorListener", typeof (IOnPageErrorListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnPageErrorListener.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnPageErrorListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnPageErrorListener.ManagedPeerType; }
		}

		public IOnPageErrorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_onPageError_ILjava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnPageError_ILjava_lang_Throwable_Handler ()
		{
			// The Action shape is int then IntPtr, which mirrors the Java parameter order: a
			// primitive int first, then the Throwable handle.
			if (cb_onPageError_ILjava_lang_Throwable_ == null)
				cb_onPageError_ILjava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnPageError_ILjava_lang_Throwable_);
			return cb_onPageError_ILjava_lang_Throwable_;
		}

		static void n_OnPageError_ILjava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the second argument is an object, so it is the only one resolved through
			// GetObject.
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnPageError (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnPageError (int p0, global::Java.Lang.Throwable p1)
		{
			// "(ILjava/lang/Throwable;)V" means an int, then a Throwable, with a void return.
			const string __id = "onPageError.(ILjava/lang/Throwable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null throwable in slot 1 is sent as IntPtr.Zero. Slot 0 always holds the int.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p1).Handle);
			_members_com_github_evdalix_pdfviewer_listener_OnPageErrorListener.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnPageScrollListener", DoNotGenerateAcw=true)]
	internal partial class IOnPageScrollListenerInvoker : global::Java.Lang.Object, IOnPageScrollListener {
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnPageScrollListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnPageScrollListener", typeof (IOnPageScrollListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnPageScrollListener.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnPageScrollListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnPageScrollListener.ManagedPeerType; }
		}

		public IOnPageScrollListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_onPageScrolled_IF;
#pragma warning disable 0169
		/// <summary>
		/// Caches a delegate whose extra parameters are an int and a float.
		/// </summary>
		static Delegate GetOnPageScrolled_IFHandler ()
		{
			if (cb_onPageScrolled_IF == null)
				cb_onPageScrolled_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_OnPageScrolled_IF);
			return cb_onPageScrolled_IF;
		}

		static void n_OnPageScrolled_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both values are plain primitives and pass through without any conversion.
			__this.OnPageScrolled (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void OnPageScrolled (int p0, float p1)
		{
			// "(IF)V" means an int and a float, returning void. The two slots below follow the
			// same order.
			const string __id = "onPageScrolled.(IF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members_com_github_evdalix_pdfviewer_listener_OnPageScrollListener.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnRenderListener", DoNotGenerateAcw=true)]
	internal partial class IOnRenderListenerInvoker : global::Java.Lang.Object, IOnRenderListener {
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnRenderListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnRenderListener", typeof (IOnRenderListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnRenderListener.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnRenderListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnRenderListener.ManagedPeerType; }
		}

		public IOnRenderListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_onInitiallyRendered_I;
#pragma warning disable 0169
		static Delegate GetOnInitiallyRendered_IHandler ()
		{
			if (cb_onInitiallyRendered_I == null)
				cb_onInitiallyRendered_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnInitiallyRendered_I);
			return cb_onInitiallyRendered_I;
		}

		static void n_OnInitiallyRendered_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int reaches the managed implementation unchanged.
			__this.OnInitiallyRendered (p0);
		}
#pragma warning restore 0169

		public unsafe void OnInitiallyRendered (int p0)
		{
			// "(I)V" again: one int argument and no return value.
			const string __id = "onInitiallyRendered.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members_com_github_evdalix_pdfviewer_listener_OnRenderListener.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnTapListener", DoNotGenerateAcw=true)]
	internal partial class IOnTapListenerInvoker : global::Java.Lang.Object, IOnTapListener {
		static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnTapListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnTapListener", typeof (IOnTapListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnTapListener.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnTapListener; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_listener_OnTapListener.ManagedPeerType; }
		}

		public IOnTapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_onTap_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetOnTap_Landroid_view_MotionEvent_Handler ()
		{
			// Func rather than Action, because this Java method returns a boolean that has to
			// travel back to the Java caller.
			if (cb_onTap_Landroid_view_MotionEvent_ == null)
				cb_onTap_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTap_Landroid_view_MotionEvent_);
			return cb_onTap_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Returns whatever the managed OnTap returns, so a managed implementation decides the
		/// value Java sees.
		/// </summary>
		static bool n_OnTap_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnTap (p0);
		}
#pragma warning restore 0169

		public unsafe bool OnTap (global::Android.Views.MotionEvent p0)
		{
			// The trailing Z in the descriptor is the JNI code for a boolean return.
			const string __id = "onTap.(Landroid/view/MotionEvent;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Uses the boolean form of the virtual call, so Java's return value comes back to the
			// managed caller as a bool.
			return _members_com_github_evdalix_pdfviewer_listener_OnTapListener.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}
	}
}
