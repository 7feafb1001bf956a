#pragma warning disable 1591, 0108, 0618

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer {
	namespace Exception {

		/// <java-name>
		/// com/github/evdalix/pdfviewer/exception/PageRenderingException
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/exception/PageRenderingException", DoNotGenerateAcw=true)]
		public class PageRenderingException : global::Java.Lang.Exception {
			static Delegate cb_getPage;
#pragma warning disable 0169
			/// <summary>
			/// The delegate is stored in a static field, so it is built once and the same instance
			/// stays reachable for as long as native code may call it.
			/// </summary>
			static Delegate GetGetPageHandler ()
			{
				if (cb_getPage == null)
					cb_getPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPage);
				return cb_getPage;
			}

			/// <summary>
			/// Java enters here when it calls getPage on an object whose managed type overrides
			/// Page.
			/// </summary>
			static int n_GetPage (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the reference belongs to the Java caller and must not be
				// released by the wrapper.
				global::Com.Github.Evdalix.Pdfviewer.Exception.PageRenderingException __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Exception.PageRenderingException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// This goes through the virtual Page property, so a managed override supplies the
				// answer.
				return __this.Page;
			}
#pragma warning restore 0169

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType both report this exact class, so the runtime can
			/// tell plain instances from managed subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this to wrap a Java object that already exists. transfer says
			/// whether the wrapper takes over the reference.
			/// </summary>
			protected PageRenderingException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The JNI class name must match the Register attribute on this class, or member
			/// lookups fail.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/exception/PageRenderingException", typeof (PageRenderingException));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='PageRenderingException']/constructor[@name='PageRenderingException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable']]"
			[Register (".ctor", "(ILjava/lang/Throwable;)V", "")]
			public unsafe PageRenderingException (int page, global::Java.Lang.Throwable cause) : base (
					unchecked (((global::System.IntPtr) 0)), JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already set, a Java object already exists for this instance, and
				// creating a second one would leave two Java objects behind one managed wrapper.
				if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
					return;

				// This signature must match the Register attribute above: int, then Throwable,
				// returning void.
				const string __id = "(ILjava/lang/Throwable;)V";
				// The two slots hold the arguments in the order the signature lists them.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (page);
				// A null cause is passed to Java as a null reference instead of failing.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				// For a managed subclass, the Java object may only be allocated here, with its
				// constructor run in FinishCreateInstance. The handle is set in between so that
				// calls made from the Java constructor reach this instance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef hands the local reference to this wrapper, which replaces it
				// with its own, so __r.Handle must not be used after this call.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				// Only the cause's handle went to Java, so its wrapper is held until the Java
				// constructor has returned.
				GC.KeepAlive (cause);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='PageRenderingException']/method[@name='getPage' and count(parameter)=0]"
			public virtual unsafe int Page {
				[Register ("getPage", "()I", "GetGetPageHandler")]
				get {
					const string __id = "getPage.()I";

					// This calls the Java getPage on the object behind this wrapper and returns
					// its int unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}
		}

	}
}

namespace Com.Github.Evdalix.Pdfviewer {
	namespace Link {

		/// <summary>
		///
		///  <para>Responsible for DirectLinks inside PDF pages which redirect to other pages in the same document</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/link/LinkHandler
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/link/LinkHandler", "", "Com.Github.Evdalix.Pdfviewer.Link.ILinkHandlerInvoker")]
		public interface ILinkHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <java-name>
			/// handleLinkEvent
			/// </java-name>
			[global::Android.Runtime.Register ("handleLinkEvent", "(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", "GetHandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler:Com.Github.Evdalix.Pdfviewer.Link.ILinkHandlerInvoker, com.github.evdalix.pdfviewer")]
			void HandleLinkEvent (global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent p0);

		}
	}
}

namespace Com.Github.Evdalix.Pdfviewer {
	namespace Listener {

		/// <summary>
		///
		///  <para>Implementors can be notified when a layer has been drawn.</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/listener/OnDrawListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnDrawListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerInvoker")]
		public interface IOnDrawListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <summary>
			/// The JNI signature and the parameter list must keep the same order: Canvas, float,
			/// float, int.
			/// </summary>
			[global::Android.Runtime.Register ("onLayerDrawn", "(Landroid/graphics/Canvas;FFI)V", "GetOnLayerDrawn_Landroid_graphics_Canvas_FFIHandler:Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerInvoker, com.github.evdalix.pdfviewer")]
			void OnLayerDrawn (global::Android.Graphics.Canvas p0, float p1, float p2, int p3);

		}

		/// <summary>
		///
		///  <para>Implementors can be notified when an error occurs.</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/listener/OnErrorListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnErrorListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerInvoker")]
		public interface IOnErrorListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <summary>
			/// The third Register argument names the handler method, the invoker type and the
			/// assembly. Changing any of them breaks the lookup when Java calls onError.
			/// </summary>
			[global::Android.Runtime.Register ("onError", "(Ljava/lang/Throwable;)V", "GetOnError_Ljava_lang_Throwable_Handler:Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerInvoker, com.github.evdalix.pdfviewer")]
			void OnError (global::Java.Lang.Throwable p0);

		}

		/// <summary>
		///
		///  <para>Implementors will be notified when document is loaded</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/listener/OnLoadCompleteListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnLoadCompleteListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerInvoker")]
		public interface IOnLoadCompleteListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <java-name>
			/// loadComplete
			/// </java-name>
			[global::Android.Runtime.Register ("loadComplete", "(I)V", "GetLoadComplete_IHandler:Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerInvoker, com.github.evdalix.pdfviewer")]
			void LoadComplete (int p0);

		}

		/// <summary>
		///
		///  <para>Implementors will be notified about long clicks on the view.</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/listener/OnLongPressListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnLongPressListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerInvoker")]
		public interface IOnLongPressListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <java-name>
			/// onLongPress
			/// </java-name>
			[global::Android.Runtime.Register ("onLongPress", "(Landroid/view/MotionEvent;)V", "GetOnLongPress_Landroid_view_MotionEvent_Handler:Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerInvoker, com.github.evdalix.pdfviewer")]
			void OnLongPress (global::Android.Views.MotionEvent p0);

		}

		/// <summary>
		///
		///  <para>Implementors will be notified when page is changed (example: when user is scrolling through the document and new page is selected)</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/listener/OnPageChangeListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnPageChangeListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerInvoker")]
		public interface IOnPageChangeListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <java-name>
			/// onPageChanged
			/// </java-name>
			[global::Android.Runtime.Register ("onPageChanged", "(II)V", "GetOnPageChanged_IIHandler:Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerInvoker, com.github.evdalix.pdfviewer")]
			void OnPageChanged (int p0, int p1);

		}

		/// <summary>
		///
		///  <para>Implementors can be notified when a page can't be loaded.</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/listener/OnPageErrorListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnPageErrorListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerInvoker")]
		public interface IOnPageErrorListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <java-name>
			/// onPageError
			/// </java-name>
			[global::Android.Runtime.Register ("onPageError", "(ILjava/lang/Throwable;)V", "GetOnPageError_ILjava_lang_Throwable_Handler:Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerInvoker, com.github.evdalix.pdfviewer")]
			void OnPageError (int p0, global::Java.Lang.Throwable p1);

		}

		/// <summary>
		///
		///  <para>Implementors will be notified on page scroll</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/listener/OnPageScrollListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnPageScrollListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerInvoker")]
		public interface IOnPageScrollListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <java-name>
			/// onPageScrolled
			/// </java-name>
			[global::Android.Runtime.Register ("onPageScrolled", "(IF)V", "GetOnPageScrolled_IFHandler:Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerInvoker, com.github.evdalix.pdfviewer")]
			void OnPageScrolled (int p0, float p1);

		}

		/// <summary>
		///
		///  <para>Implementors can be notified when the document is first rendered.</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/listener/OnRenderListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnRenderListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerInvoker")]
		public interface IOnRenderListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <java-name>
			/// onInitiallyRendered
			/// </java-name>
			[global::Android.Runtime.Register ("onInitiallyRendered", "(I)V", "GetOnInitiallyRendered_IHandler:Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerInvoker, com.github.evdalix.pdfviewer")]
			void OnInitiallyRendered (int p0);

		}

		/// <summary>
		///
		///  <para>Implementors will be notified about single clicks on the view.</para>
		///   
		/// </summary>
		/// <java-name>
		/// com/github/evdalix/pdfviewer/listener/OnTapListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnTapListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerInvoker")]
		public interface IOnTapListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <java-name>
			/// onTap
			/// </java-name>
			[global::Android.Runtime.Register ("onTap", "(Landroid/view/MotionEvent;)Z", "GetOnTap_Landroid_view_MotionEvent_Handler:Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerInvoker, com.github.evdalix.pdfviewer")]
			bool OnTap (global::Android.Views.MotionEvent p0);

		}
	}
}
