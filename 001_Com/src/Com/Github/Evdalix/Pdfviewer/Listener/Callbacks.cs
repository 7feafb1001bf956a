/*
 * Exposes a Java callbacks object to C#: each property and Call/Set method packs its arguments
 * into JNI values and invokes the Java member named by its signature through the shared _members
 * table. Each static n_ method does the reverse, turning a call that arrives from Java into a call
 * on the managed virtual member, so a C# override can answer it. The static Get…Handler methods
 * build and cache the delegates those n_ methods are reached through, found by the names in the
 * Register attributes. The C# events sit on the listener setters: each keeps one implementor per
 * listener slot in a WeakReference field, registers it on first subscription and passes null once
 * no handlers remain.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Github.Evdalix.Pdfviewer.Listener {
	/// <summary>
	/// Binds this managed type to the Java class of that JNI name; DoNotGenerateAcw=true tells the
	/// Android build not to emit a new Java wrapper class for this type itself, since the named
	/// Java class is the one being wrapped.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/Callbacks", DoNotGenerateAcw=true)]
	public class Callbacks : global::Java.Lang.Object {
		/// <summary>
		/// Single per-class table holding the Java class reference and a cache of method IDs keyed
		/// by the "name.signature" strings used below; each __id must match the Java method's name
		/// and JNI signature exactly, or the lookup fails when the member is first called rather
		/// than at build time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/Callbacks", typeof (Callbacks));

		/// <summary>
		/// Hides the inherited class_ref with this class's own Java class handle, resolved through
		/// _members on first use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets code in the base class reach the method table of this exact class instead of the
		/// one for Java.Lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance's real type against ThresholdClass and ThresholdType to
		/// decide whether a Java call can dispatch virtually or must target this class's
		/// implementation directly.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object needs a managed wrapper; transfer states whether this
		/// wrapper takes over the given reference and releases it later, or leaves it with the
		/// caller.
		/// </summary>
		protected Callbacks (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Registered as the Java no-argument constructor "()V", so Java-side creation of a managed
		/// subclass can be matched to this constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Callbacks ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object was created first and this constructor
			// runs only to attach the managed peer; creating a second Java object then would
			// orphan the first, so the method returns early.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

				// Passing the runtime type rather than typeof(Callbacks) means a C# subclass
				// instantiates its own Java class, whose overridden methods call back into managed
				// code; a plain Callbacks instantiates the Java class directly.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef hands the fresh local reference to this wrapper, which keeps
				// its own reference from then on; it must be set before FinishCreateInstance so
				// the constructor call has a valid target.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object; until this returns, the Java
				// side of the instance is not initialised.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Shared by all instances: one delegate serves every Callbacks object because the target
		/// is chosen from the native__this handle at call time.
		/// </summary>
		static Delegate cb_getOnDraw;
#pragma warning disable 0169
		/// <summary>
		/// Never called from C#; the runtime finds it by the name "GetGetOnDrawHandler" given in
		/// the Register attribute on the OnDraw getter, so renaming it or that string breaks the
		/// link when a subclass overrides OnDraw.
		/// </summary>
		static Delegate GetGetOnDrawHandler ()
		{
			// Built lazily on first request; JNINativeWrapper.CreateDelegate wraps n_GetOnDraw so
			// a managed exception raised while answering Java is handled at the JNI boundary
			// instead of unwinding through Java frames.
			if (cb_getOnDraw == null)
				cb_getOnDraw = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnDraw);
			return cb_getOnDraw;
		}

		/// <summary>
		/// Entry point when Java calls getOnDraw on an object backed by a managed subclass: it
		/// resolves the managed peer and reads the virtual OnDraw property, so an override of the
		/// getter supplies the answer.
		/// </summary>
		static IntPtr n_GetOnDraw (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns native__this; ToLocalJniHandle turns
			// the managed listener into a new local reference that Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnDraw);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the reverse path of the OnDraw setter, created the same lazy way as
		/// cb_getOnDraw.
		/// </summary>
		static Delegate cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
#pragma warning disable 0169
		/// <summary>
		/// Located by name from the setter's Register attribute, in the same way as
		/// GetGetOnDrawHandler.
		/// </summary>
		static Delegate GetSetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
		{
			if (cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
				cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
			return cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
		}

		/// <summary>
		/// Java passes both the target object and the listener as handles it still owns, so both
		/// are wrapped with DoNotTransfer and nothing is released here.
		/// </summary>
		static void n_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener onDrawListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawListener, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a C# override of the setter sees the value
			// Java passed.
			__this.OnDraw = onDrawListener;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the draw listener held by the Java object; there is no managed backing
		/// field, so each get is a JNI call and may return a new wrapper for the same Java
		/// listener.
		/// </summary>
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener OnDraw {
			[global::Android.Runtime.Register ("getOnDraw", "()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", "GetGetOnDrawHandler")]
			get {
				const string __id = "getOnDraw.()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;";
				// InvokeVirtualObjectMethod dispatches virtually for a plain Callbacks; for a
				// managed subclass it targets this class's Java method directly, so calling
				// base.OnDraw from an override reaches Java instead of looping back into the
				// override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned wrapper take over the local reference from
				// the call; a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOnDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", "GetSetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			set {
				const string __id = "setOnDraw.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V";
				// One stack slot per Java parameter, matching the single object parameter in the
				// signature; the slot lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// Null becomes a Java null; any other value must be a Java.Lang.Object, because an
				// interface implementation that is not one fails this cast with
				// InvalidCastException.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps value reachable until after the Java call, so its handle cannot be
				// released by garbage collection while Java is still using it.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the OnDrawAll getter path; same pattern as cb_getOnDraw but tied to
		/// the separate getOnDrawAll Java member.
		/// </summary>
		static Delegate cb_getOnDrawAll;
#pragma warning disable 0169
		static Delegate GetGetOnDrawAllHandler ()
		{
			if (cb_getOnDrawAll == null)
				cb_getOnDrawAll = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnDrawAll);
			return cb_getOnDrawAll;
		}

		/// <summary>
		/// Resolves the managed peer and returns its OnDrawAll value to Java as a fresh local
		/// reference, letting an override of the getter answer.
		/// </summary>
		static IntPtr n_GetOnDrawAll (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnDrawAll);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the OnDrawAll setter path, created lazily on the first request by
		/// name.
		/// </summary>
		static Delegate cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
#pragma warning disable 0169
		static Delegate GetSetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
		{
			if (cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
				cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
			return cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
		}

		/// <summary>
		/// Wraps both incoming handles without taking ownership and forwards through the virtual
		/// OnDrawAll setter.
		/// </summary>
		static void n_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawAllListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener onDrawAllListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawAllListener, JniHandleOwnership.DoNotTransfer);
			__this.OnDrawAll = onDrawAllListener;
		}
#pragma warning restore 0169

		/// <summary>
		/// A second draw-listener slot with the same listener type as OnDraw but a different Java
		/// getter and setter, so setting one leaves the other unchanged.
		/// </summary>
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener OnDrawAll {
			[global::Android.Runtime.Register ("getOnDrawAll", "()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", "GetGetOnDrawAllHandler")]
			get {
				const string __id = "getOnDrawAll.()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;";
				// Same dispatch rule as the OnDraw getter: virtual for Callbacks itself, direct to
				// this class's Java method for subclasses.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOnDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", "GetSetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			set {
				const string __id = "setOnDrawAll.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// Null clears the Java slot; a non-null value must derive from Java.Lang.Object
				// for the cast to succeed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the OnError getter path, shared by all instances.
		/// </summary>
		static Delegate cb_getOnError;
#pragma warning disable 0169
		static Delegate GetGetOnErrorHandler ()
		{
			if (cb_getOnError == null)
				cb_getOnError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnError);
			return cb_getOnError;
		}

		/// <summary>
		/// Returns the managed peer's OnError value to Java, so a C# override of the getter is what
		/// Java sees.
		/// </summary>
		static IntPtr n_GetOnError (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnError);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the OnError setter path.
		/// </summary>
		static Delegate cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
#pragma warning disable 0169
		static Delegate GetSetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler ()
		{
			if (cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ == null)
				cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_);
			return cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
		}

		/// <summary>
		/// Reverse path of the OnError setter: wraps the caller-owned handles and assigns through
		/// the virtual property.
		/// </summary>
		static void n_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onErrorListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener onErrorListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (native_onErrorListener, JniHandleOwnership.DoNotTransfer);
			__this.OnError = onErrorListener;
		}
#pragma warning restore 0169

		/// <summary>
		/// Error listener slot, typed IOnErrorListener rather than IOnDrawListener; the JNI
		/// signature names a different Java interface, so the two slots are not interchangeable.
		/// </summary>
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener OnError {
			[global::Android.Runtime.Register ("getOnError", "()Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;", "GetGetOnErrorHandler")]
			get {
				const string __id = "getOnError.()Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as IOnErrorListener, taking ownership of the local
				// reference from the call.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOnError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)V", "GetSetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler")]
			set {
				const string __id = "setOnError.(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Holds value alive across the JNI call, as the other setters do.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the link-tap path, reached when Java invokes callLinkHandler on a
		/// managed subclass.
		/// </summary>
		static Delegate cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;
#pragma warning disable 0169
		static Delegate GetCallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler ()
		{
			if (cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ == null)
				cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_);
			return cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;
		}

		/// <summary>
		/// Wraps the incoming LinkTapEvent without taking its reference and passes it to the
		/// virtual CallLinkHandler, so an override receives the same Java event object.
		/// </summary>
		static void n_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent e = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.CallLinkHandler (e);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a LinkTapEvent to the Java callLinkHandler method; a null event is passed on to
		/// Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("callLinkHandler", "(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", "GetCallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler")]
		public virtual unsafe void CallLinkHandler (global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent e)
		{
			const string __id = "callLinkHandler.(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps e reachable until the Java call returns, so its handle stays valid throughout.
			GC.KeepAlive (e);
		}

		/// <summary>
		/// Cached delegate for callOnLoadComplete; its Action takes a plain int because the Java
		/// parameter is a primitive.
		/// </summary>
		static Delegate cb_callOnLoadComplete_I;
#pragma warning disable 0169
		static Delegate GetCallOnLoadComplete_IHandler ()
		{
			if (cb_callOnLoadComplete_I == null)
				cb_callOnLoadComplete_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CallOnLoadComplete_I);
			return cb_callOnLoadComplete_I;
		}

		/// <summary>
		/// The int arrives by value from Java, so unlike the object-taking callbacks there is no
		/// handle to wrap for the argument.
		/// </summary>
		static void n_CallOnLoadComplete_I (IntPtr jnienv, IntPtr native__this, int pagesCount)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallOnLoadComplete (pagesCount);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes pagesCount to Java's callOnLoadComplete as its single int argument; for example
		/// 12 becomes the one JNI int value 12.
		/// </summary>
		[global::Android.Runtime.Register ("callOnLoadComplete", "(I)V", "GetCallOnLoadComplete_IHandler")]
		public virtual unsafe void CallOnLoadComplete (int pagesCount)
		{
			const string __id = "callOnLoadComplete.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue (pagesCount);
			// No GC.KeepAlive is needed here because the only argument is a primitive with no
			// managed object behind it.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the long-press path, wrapping
		/// n_CallOnLongPress_Landroid_view_MotionEvent_.
		/// </summary>
		static Delegate cb_callOnLongPress_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetCallOnLongPress_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_callOnLongPress_Landroid_view_MotionEvent_ == null)
				cb_callOnLongPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CallOnLongPress_Landroid_view_MotionEvent_);
			return cb_callOnLongPress_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Turns the caller-owned MotionEvent handle into the Android.Views.MotionEvent wrapper and
		/// hands it to the virtual CallOnLongPress.
		/// </summary>
		static void n_CallOnLongPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.CallOnLongPress (e);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the MotionEvent to Java's callOnLongPress; the JNI signature expects an
		/// android.view.MotionEvent, so only that wrapper type fits.
		/// </summary>
		[global::Android.Runtime.Register ("callOnLongPress", "(Landroid/view/MotionEvent;)V", "GetCallOnLongPress_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe void CallOnLongPress (global::Android.Views.MotionEvent e)
		{
			const string __id = "callOnLongPress.(Landroid/view/MotionEvent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the event wrapper alive across the call so its Java reference is not released
			// early.
			GC.KeepAlive (e);
		}

		/// <summary>
		/// Cached delegate for the two-int page change path, typed Action&lt;IntPtr, IntPtr, int,
		/// int&gt; to match the "(II)V" signature.
		/// </summary>
		static Delegate cb_callOnPageChange_II;
#pragma warning disable 0169
		static Delegate GetCallOnPageChange_IIHandler ()
		{
			if (cb_callOnPageChange_II == null)
				cb_callOnPageChange_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_CallOnPageChange_II);
			return cb_callOnPageChange_II;
		}

		/// <summary>
		/// Java's two int arguments arrive in declaration order and are forwarded unchanged, so
		/// page stays first and pagesCount second.
		/// </summary>
		static void n_CallOnPageChange_II (IntPtr jnienv, IntPtr native__this, int page, int pagesCount)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallOnPageChange (page, pagesCount);
		}
#pragma warning restore 0169

		/// <summary>
		/// Packs both ints in signature order; CallOnPageChange(3, 10) fills slot 0 with 3 and slot
		/// 1 with 10, and swapping the lines would send 10 as the page.
		/// </summary>
		[global::Android.Runtime.Register ("callOnPageChange", "(II)V", "GetCallOnPageChange_IIHandler")]
		public virtual unsafe void CallOnPageChange (int page, int pagesCount)
		{
			const string __id = "callOnPageChange.(II)V";
			// Two slots because the signature "(II)V" declares two int parameters; the slot count
			// must equal the parameter count.
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args [0] = new JniArgumentValue (page);
			__args [1] = new JniArgumentValue (pagesCount);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the page-error path; it is a Func returning bool because the Java
		/// method returns a boolean.
		/// </summary>
		static Delegate cb_callOnPageError_ILjava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetCallOnPageError_ILjava_lang_Throwable_Handler ()
		{
			if (cb_callOnPageError_ILjava_lang_Throwable_ == null)
				cb_callOnPageError_ILjava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_CallOnPageError_ILjava_lang_Throwable_);
			return cb_callOnPageError_ILjava_lang_Throwable_;
		}

		/// <summary>
		/// Wraps the Throwable without taking its reference and returns the managed override's bool
		/// to Java as the method result.
		/// </summary>
		static bool n_CallOnPageError_ILjava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, int page, IntPtr native_error)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable error = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_error, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CallOnPageError (page, error);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's callOnPageError with the page number and error, returning Java's boolean
		/// result as is.
		/// </summary>
		[global::Android.Runtime.Register ("callOnPageError", "(ILjava/lang/Throwable;)Z", "GetCallOnPageError_ILjava_lang_Throwable_Handler")]
		public virtual unsafe bool CallOnPageError (int page, global::Java.Lang.Throwable error)
		{
			const string __id = "callOnPageError.(ILjava/lang/Throwable;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args [0] = new JniArgumentValue (page);
			// Null error is passed as a Java null; otherwise the Throwable's own handle is used.
			__args [1] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) error).Handle);
			// The boolean-returning JNI call is used because the signature ends in "Z"; the same
			// virtual-versus-direct dispatch rule as the other members applies.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// GC.KeepAlive comes after the call and before the return, so the error stays alive
			// for the whole Java invocation.
			GC.KeepAlive (error);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the scroll path, typed with int then float to match "(IF)V".
		/// </summary>
		static Delegate cb_callOnPageScroll_IF;
#pragma warning disable 0169
		static Delegate GetCallOnPageScroll_IFHandler ()
		{
			if (cb_callOnPageScroll_IF == null)
				cb_callOnPageScroll_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_CallOnPageScroll_IF);
			return cb_callOnPageScroll_IF;
		}

		/// <summary>
		/// currentPage and offset arrive as primitives and are forwarded directly to the virtual
		/// CallOnPageScroll.
		/// </summary>
		static void n_CallOnPageScroll_IF (IntPtr jnienv, IntPtr native__this, int currentPage, float offset)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallOnPageScroll (currentPage, offset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes an int and a float to Java's callOnPageScroll; for CallOnPageScroll(4, 0.5f),
		/// slot 0 holds 4 as an int and slot 1 holds 0.5 as a float, matching "(IF)V".
		/// </summary>
		[global::Android.Runtime.Register ("callOnPageScroll", "(IF)V", "GetCallOnPageScroll_IFHandler")]
		public virtual unsafe void CallOnPageScroll (int currentPage, float offset)
		{
			const string __id = "callOnPageScroll.(IF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args [0] = new JniArgumentValue (currentPage);
			// The float overload of JniArgumentValue is selected by the parameter's type; passing
			// a double here would pick a different overload and mismatch the signature.
			__args [1] = new JniArgumentValue (offset);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the render path, with the same single-int shape as the load-complete
		/// path.
		/// </summary>
		static Delegate cb_callOnRender_I;
#pragma warning disable 0169
		static Delegate GetCallOnRender_IHandler ()
		{
			if (cb_callOnRender_I == null)
				cb_callOnRender_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CallOnRender_I);
			return cb_callOnRender_I;
		}

		/// <summary>
		/// Forwards Java's single int straight to the virtual CallOnRender.
		/// </summary>
		static void n_CallOnRender_I (IntPtr jnienv, IntPtr native__this, int pagesCount)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallOnRender (pagesCount);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's callOnRender with one int argument; no object handles are involved, so
		/// nothing needs to be kept alive.
		/// </summary>
		[global::Android.Runtime.Register ("callOnRender", "(I)V", "GetCallOnRender_IHandler")]
		public virtual unsafe void CallOnRender (int pagesCount)
		{
			const string __id = "callOnRender.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue (pagesCount);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the tap path; its Func returns bool because callOnTap returns a Java
		/// boolean.
		/// </summary>
		static Delegate cb_callOnTap_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetCallOnTap_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_callOnTap_Landroid_view_MotionEvent_ == null)
				cb_callOnTap_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CallOnTap_Landroid_view_MotionEvent_);
			return cb_callOnTap_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// The bool from the managed CallOnTap, including any override, is what Java receives as
		/// the return of callOnTap.
		/// </summary>
		static bool n_CallOnTap_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CallOnTap (e);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the MotionEvent to Java's callOnTap and returns Java's boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("callOnTap", "(Landroid/view/MotionEvent;)Z", "GetCallOnTap_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool CallOnTap (global::Android.Views.MotionEvent e)
		{
			const string __id = "callOnTap.(Landroid/view/MotionEvent;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			// The boolean JNI call matches the "Z" return in the signature; a void call here would
			// not match the Java method.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (e);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the setLinkHandler path, reached when Java calls setLinkHandler on a
		/// managed subclass.
		/// </summary>
		static Delegate cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_;
#pragma warning disable 0169
		static Delegate GetSetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler ()
		{
			if (cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ == null)
				cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_);
			return cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_;
		}

		/// <summary>
		/// Wraps the incoming link handler as ILinkHandler without taking its reference and
		/// forwards it to the virtual SetLinkHandler.
		/// </summary>
		static void n_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkHandler)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler linkHandler = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler> (native_linkHandler, JniHandleOwnership.DoNotTransfer);
			__this.SetLinkHandler (linkHandler);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes an ILinkHandler to Java's setLinkHandler; no event is layered on this setter, so
		/// it is the only way to set that handler from C#.
		/// </summary>
		[global::Android.Runtime.Register ("setLinkHandler", "(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)V", "GetSetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler")]
		public virtual unsafe void SetLinkHandler (global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler linkHandler)
		{
			const string __id = "setLinkHandler.(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// A non-null linkHandler must be a Java.Lang.Object for the cast to succeed; null
			// passes through as a Java null.
			__args [0] = new JniArgumentValue ((linkHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) linkHandler).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (linkHandler);
		}

		/// <summary>
		/// Cached delegate for the setOnLoadComplete path.
		/// </summary>
		static Delegate cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
#pragma warning disable 0169
		static Delegate GetSetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler ()
		{
			if (cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ == null)
				cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_);
			return cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
		}

		/// <summary>
		/// Reverse path of SetOnLoadComplete: wraps the caller-owned listener handle and calls the
		/// virtual method, so an override can intercept Java's registration.
		/// </summary>
		static void n_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onLoadCompleteListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener onLoadCompleteListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener> (native_onLoadCompleteListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnLoadComplete (onLoadCompleteListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Weak reference to the implementor the LoadComplete event registered; weak so this object
		/// does not by itself keep that implementor alive, and an empty or collected entry makes
		/// the next subscription create a new one.
		/// </summary>
		WeakReference weak_implementor_SetOnLoadComplete;

		/// <summary>
		/// Passes a listener to Java's setOnLoadComplete; the LoadComplete event calls this same
		/// method, so a direct call and an event subscription both go to the one Java setter, and
		/// the Java side holds whichever call came last.
		/// </summary>
		[global::Android.Runtime.Register ("setOnLoadComplete", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)V", "GetSetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler")]
		public virtual unsafe void SetOnLoadComplete (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener onLoadCompleteListener)
		{
			const string __id = "setOnLoadComplete.(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// Null unregisters on the Java side; the LoadComplete event relies on that when its
			// last handler is removed.
			__args [0] = new JniArgumentValue ((onLoadCompleteListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onLoadCompleteListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (onLoadCompleteListener);
		}

		/// <summary>
		/// Cached delegate for the setOnLongPress path.
		/// </summary>
		static Delegate cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_;
#pragma warning disable 0169
		static Delegate GetSetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler ()
		{
			if (cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ == null)
				cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_);
			return cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_;
		}

		/// <summary>
		/// Wraps the listener handle without taking ownership and forwards to the virtual
		/// SetOnLongPress.
		/// </summary>
		static void n_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onLongPressListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener onLongPressListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener> (native_onLongPressListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnLongPress (onLongPressListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the LongPress event's implementor weakly, in the same way as
		/// weak_implementor_SetOnLoadComplete.
		/// </summary>
		WeakReference weak_implementor_SetOnLongPress;

		/// <summary>
		/// Passes a long-press listener to Java; the LongPress event registers through this method
		/// too, so calling it directly can replace the listener the event set.
		/// </summary>
		[global::Android.Runtime.Register ("setOnLongPress", "(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)V", "GetSetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler")]
		public virtual unsafe void SetOnLongPress (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener onLongPressListener)
		{
			const string __id = "setOnLongPress.(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue ((onLongPressListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onLongPressListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener reachable until Java has received it.
			GC.KeepAlive (onLongPressListener);
		}

		/// <summary>
		/// Cached delegate for the setOnPageChange path.
		/// </summary>
		static Delegate cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
#pragma warning disable 0169
		static Delegate GetSetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler ()
		{
			if (cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ == null)
				cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_);
			return cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
		}

		/// <summary>
		/// Forwards a listener set from Java through the virtual SetOnPageChange, so an override
		/// observes it.
		/// </summary>
		static void n_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageChangeListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener onPageChangeListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener> (native_onPageChangeListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPageChange (onPageChangeListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Weakly holds the PageChange event's implementor between subscriptions.
		/// </summary>
		WeakReference weak_implementor_SetOnPageChange;

		/// <summary>
		/// Passes a page-change listener to Java's setOnPageChange; it is the setter that the
		/// PageChange event uses to register and to clear its implementor.
		/// </summary>
		[global::Android.Runtime.Register ("setOnPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)V", "GetSetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler")]
		public virtual unsafe void SetOnPageChange (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener onPageChangeListener)
		{
			const string __id = "setOnPageChange.(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue ((onPageChangeListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onPageChangeListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Holds onPageChangeListener alive across the JNI call.
			GC.KeepAlive (onPageChangeListener);
		}

		/// <summary>
		/// Cached delegate for the setOnPageError path.
		/// </summary>
		static Delegate cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
#pragma warning disable 0169
		static Delegate GetSetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler ()
		{
			if (cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ == null)
				cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_);
			return cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
		}

		/// <summary>
		/// Wraps the incoming handles and calls the virtual SetOnPageError, leaving ownership with
		/// the JNI caller.
		/// </summary>
		static void n_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageErrorListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener onPageErrorListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener> (native_onPageErrorListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPageError (onPageErrorListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Weakly holds the PageError event's implementor.
		/// </summary>
		WeakReference weak_implementor_SetOnPageError;

		/// <summary>
		/// Passes a page-error listener to Java's setOnPageError; the PageError event registers and
		/// clears its implementor through here.
		/// </summary>
		[global::Android.Runtime.Register ("setOnPageError", "(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)V", "GetSetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler")]
		public virtual unsafe void SetOnPageError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener onPageErrorListener)
		{
			const string __id = "setOnPageError.(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue ((onPageErrorListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onPageErrorListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener wrapper alive until the Java call finishes.
			GC.KeepAlive (onPageErrorListener);
		}

		/// <summary>
		/// Cached delegate for the setOnPageScroll path.
		/// </summary>
		static Delegate cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
#pragma warning disable 0169
		static Delegate GetSetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler ()
		{
			if (cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ == null)
				cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_);
			return cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
		}

		/// <summary>
		/// Forwards Java's listener argument to the virtual SetOnPageScroll after wrapping it
		/// without taking ownership.
		/// </summary>
		static void n_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageScrollListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener onPageScrollListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener> (native_onPageScrollListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPageScroll (onPageScrollListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Weakly holds the PageScroll event's implementor.
		/// </summary>
		WeakReference weak_implementor_SetOnPageScroll;

		/// <summary>
		/// Passes a page-scroll listener to Java's setOnPageScroll; it is shared with the
		/// PageScroll event's registration and removal.
		/// </summary>
		[global::Android.Runtime.Register ("setOnPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)V", "GetSetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler")]
		public virtual unsafe void SetOnPageScroll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener onPageScrollListener)
		{
			const string __id = "setOnPageScroll.(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue ((onPageScrollListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onPageScrollListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Holds onPageScrollListener alive across the call.
			GC.KeepAlive (onPageScrollListener);
		}

		/// <summary>
		/// Cached delegate for the setOnRender path.
		/// </summary>
		static Delegate cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
#pragma warning disable 0169
		static Delegate GetSetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler ()
		{
			if (cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ == null)
				cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_);
			return cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
		}

		/// <summary>
		/// Wraps the listener handle and forwards it through the virtual SetOnRender.
		/// </summary>
		static void n_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onRenderListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener onRenderListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener> (native_onRenderListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnRender (onRenderListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Weakly holds the Render event's implementor.
		/// </summary>
		WeakReference weak_implementor_SetOnRender;

		/// <summary>
		/// Passes a render listener to Java's setOnRender; the Render event registers and clears
		/// its implementor through this method.
		/// </summary>
		[global::Android.Runtime.Register ("setOnRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)V", "GetSetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler")]
		public virtual unsafe void SetOnRender (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener onRenderListener)
		{
			const string __id = "setOnRender.(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue ((onRenderListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onRenderListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener reachable until after the JNI call.
			GC.KeepAlive (onRenderListener);
		}

		/// <summary>
		/// Cached delegate for the setOnTap path, the last of the setter handlers.
		/// </summary>
		static Delegate cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
#pragma warning disable 0169
		static Delegate GetSetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler ()
		{
			if (cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ == null)
				cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_);
			return cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
		}

		/// <summary>
		/// Wraps the listener handle without ownership and calls the virtual SetOnTap, so an
		/// override sees Java's registration.
		/// </summary>
		static void n_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onTapListener)
		{
			Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener onTapListener = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener> (native_onTapListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnTap (onTapListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Weakly holds the Tap event's implementor.
		/// </summary>
		WeakReference weak_implementor_SetOnTap;

		/// <summary>
		/// Passes a tap listener to Java's setOnTap; this is the setter the Tap event uses.
		/// </summary>
		[global::Android.Runtime.Register ("setOnTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)V", "GetSetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler")]
		public virtual unsafe void SetOnTap (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener onTapListener)
		{
			const string __id = "setOnTap.(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args [0] = new JniArgumentValue ((onTapListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onTapListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps onTapListener alive across the call.
			GC.KeepAlive (onTapListener);
		}

		/// <summary>
		/// C# event over the load-complete listener slot: handlers are collected on one implementor
		/// object, and only that implementor is registered with Java, not each handler.
		/// </summary>
		public event EventHandler<LoadCompleteEventArgs> LoadComplete {
			add {
				// EventHelper reuses the implementor still held in
				// weak_implementor_SetOnLoadComplete and only adds the handler; when none is alive
				// it creates one with the factory, stores it and registers it through
				// SetOnLoadComplete.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor>(
						ref weak_implementor_SetOnLoadComplete,
						__CreateIOnLoadCompleteListenerImplementor,
						SetOnLoadComplete,
						__h => __h.Handler += value);
			}
			// Removing a handler detaches it from the implementor; a handler that was never added
			// leaves the implementor unchanged.
			remove {
				// After the handler is removed, __IsEmpty checks whether any remain; only when
				// none do is SetOnLoadComplete(null) called and the weak reference cleared, so the
				// next add registers a fresh implementor.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor>(
						ref weak_implementor_SetOnLoadComplete,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor.__IsEmpty,
						__v => SetOnLoadComplete (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory EventHelper calls on the first subscription; the new implementor is given this
		/// Callbacks instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor __CreateIOnLoadCompleteListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor (this);
		}

		/// <summary>
		/// C# event over the long-press listener slot, built on SetOnLongPress in the same way as
		/// LoadComplete.
		/// </summary>
		public event EventHandler<LongPressEventArgs> LongPress {
			add {
				// Creates and registers an implementor only when weak_implementor_SetOnLongPress
				// holds no live one; otherwise only the handler is added.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor>(
						ref weak_implementor_SetOnLongPress,
						__CreateIOnLongPressListenerImplementor,
						SetOnLongPress,
						__h => __h.Handler += value);
			}
			// Once __IsEmpty reports no handlers left, SetOnLongPress(null) unregisters the
			// implementor from Java.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor>(
						ref weak_implementor_SetOnLongPress,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor.__IsEmpty,
						__v => SetOnLongPress (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the long-press implementor for this instance when EventHelper needs one.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor __CreateIOnLongPressListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor (this);
		}

		/// <summary>
		/// C# event over the page-change listener slot, built on SetOnPageChange.
		/// </summary>
		public event EventHandler<PageChangeEventArgs> PageChange {
			add {
				// First subscription creates the implementor and registers it through
				// SetOnPageChange; later ones only add to its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor>(
						ref weak_implementor_SetOnPageChange,
						__CreateIOnPageChangeListenerImplementor,
						SetOnPageChange,
						__h => __h.Handler += value);
			}
			// The implementor stays registered while any handler remains; the last removal passes
			// null to SetOnPageChange.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor>(
						ref weak_implementor_SetOnPageChange,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor.__IsEmpty,
						__v => SetOnPageChange (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the page-change implementor, given this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor __CreateIOnPageChangeListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor (this);
		}

		/// <summary>
		/// C# event over the page-error listener slot, built on SetOnPageError.
		/// </summary>
		public event EventHandler<PageErrorEventArgs> PageError {
			add {
				// Registration happens once per live implementor; additional subscribers share it
				// through its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor>(
						ref weak_implementor_SetOnPageError,
						__CreateIOnPageErrorListenerImplementor,
						SetOnPageError,
						__h => __h.Handler += value);
			}
			// When __IsEmpty reports no handlers left, SetOnPageError(null) unregisters the
			// listener from Java.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor>(
						ref weak_implementor_SetOnPageError,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor.__IsEmpty,
						__v => SetOnPageError (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the page-error implementor for this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor __CreateIOnPageErrorListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor (this);
		}

		/// <summary>
		/// C# event over the page-scroll listener slot, built on SetOnPageScroll.
		/// </summary>
		public event EventHandler<PageScrollEventArgs> PageScroll {
			add {
				// Registers a new implementor through SetOnPageScroll only when the weak reference
				// holds none alive.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor>(
						ref weak_implementor_SetOnPageScroll,
						__CreateIOnPageScrollListenerImplementor,
						SetOnPageScroll,
						__h => __h.Handler += value);
			}
			// Unregisters by passing null to SetOnPageScroll once no handlers remain.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor>(
						ref weak_implementor_SetOnPageScroll,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor.__IsEmpty,
						__v => SetOnPageScroll (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the page-scroll implementor for this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor __CreateIOnPageScrollListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor (this);
		}

		/// <summary>
		/// C# event over the render listener slot, built on SetOnRender.
		/// </summary>
		public event EventHandler<RenderEventArgs> Render {
			add {
				// Adds the handler to the live implementor, or creates one and registers it with
				// SetOnRender when none exists.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor>(
						ref weak_implementor_SetOnRender,
						__CreateIOnRenderListenerImplementor,
						SetOnRender,
						__h => __h.Handler += value);
			}
			// The last removal calls SetOnRender(null), so Java stops holding the implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor>(
						ref weak_implementor_SetOnRender,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor.__IsEmpty,
						__v => SetOnRender (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the render implementor for this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor __CreateIOnRenderListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor (this);
		}

		/// <summary>
		/// C# event over the tap listener slot, built on SetOnTap.
		/// </summary>
		public event EventHandler<TapEventArgs> Tap {
			add {
				// Registers the implementor through SetOnTap on first subscription; later
				// subscribers share it.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor>(
						ref weak_implementor_SetOnTap,
						__CreateIOnTapListenerImplementor,
						SetOnTap,
						__h => __h.Handler += value);
			}
			// Unregisters with SetOnTap(null) once __IsEmpty reports no remaining handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor>(
						ref weak_implementor_SetOnTap,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor.__IsEmpty,
						__v => SetOnTap (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the tap implementor for this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor __CreateIOnTapListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor (this);
		}

		/// <summary>
		/// Weak holder for the Draw event's implementor; it is separate from the DrawAll holder
		/// even though both store the same implementor type.
		/// </summary>
		WeakReference weak_implementor___SetOnDraw;
		/// <summary>
		/// Unlike the events above, Draw registers through the OnDraw property setter, because the
		/// draw slots are exposed as properties instead of Set methods.
		/// </summary>
		public event EventHandler<DrawEventArgs> Draw {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor>(
						ref weak_implementor___SetOnDraw,
						__CreateIOnDrawListenerImplementor,
						v => OnDraw = v,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor>(
						ref weak_implementor___SetOnDraw,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor.__IsEmpty,
						v => OnDraw = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Separate weak holder, so Draw and DrawAll each get their own implementor; removing the
		/// last Draw handler does not unregister DrawAll.
		/// </summary>
		WeakReference weak_implementor___SetOnDrawAll;
		/// <summary>
		/// C# event over the OnDrawAll slot; it takes the same DrawEventArgs as Draw but fires
		/// through a different Java listener slot.
		/// </summary>
		public event EventHandler<DrawEventArgs> DrawAll {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor>(
						ref weak_implementor___SetOnDrawAll,
						__CreateIOnDrawListenerImplementor,
						v => OnDrawAll = v,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor>(
						ref weak_implementor___SetOnDrawAll,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor.__IsEmpty,
						v => OnDrawAll = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Shared factory for both Draw and DrawAll; each call returns a new implementor, so the
		/// two events never share an instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor __CreateIOnDrawListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor (this);
		}

		/// <summary>
		/// Weak holder for the Error event's implementor.
		/// </summary>
		WeakReference weak_implementor___SetOnError;
		/// <summary>
		/// C# event over the OnError property slot, registered by assigning to the property like
		/// Draw.
		/// </summary>
		public event EventHandler<ErrorEventArgs> Error {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor>(
						ref weak_implementor___SetOnError,
						__CreateIOnErrorListenerImplementor,
						v => OnError = v,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor>(
						ref weak_implementor___SetOnError,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor.__IsEmpty,
						v => OnError = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the error-listener implementor for this instance when the Error event needs one.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor __CreateIOnErrorListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor (this);
		}
	}
}
