/*
 * Exposes a Java PDF viewer utility package to C# through JNI bindings: each class wraps the Java
 * class named in its Register attribute, and every property or method call is carried out on the
 * Java side, with no logic of its own in managed code. Each type keeps one static JniPeerMembers
 * table that resolves the Java class and caches field and method IDs, looked up by a member name
 * plus a JNI type descriptor such as "PART_SIZE.F". Static field properties read or write the live
 * Java static on every access. Method wrappers pack arguments into a stack-allocated
 * JniArgumentValue array and turn strings and streams into temporary local references that are
 * freed in finally blocks. They then wrap any returned reference in a managed peer that takes
 * ownership of it. FitPolicy and SnapEdge values come only from their static fields, ValueOf or
 * Values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/Constants", DoNotGenerateAcw=true)]
	public partial class Constants : global::Java.Lang.Object {
		/// <summary>
		/// Hides the inherited member table with one bound to the Java Constants class; every
		/// static property and the constructor below resolve their field and method IDs through it,
		/// and the IDs are cached after the first lookup.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/util/Constants", typeof (Constants));

		/// <summary>
		/// Raw JNI class handle taken from the cached peer type, for binding code that needs the
		/// jclass itself rather than a wrapper.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer tells the base
		/// class whether to take over, copy or leave the incoming reference.
		/// </summary>
		protected Constants (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Returning this type's own table makes instance calls on this wrapper resolve against the
		/// Constants Java class instead of java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell an exact instance of this type
		/// from a managed subclass, which decides between virtual and non-virtual JNI dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants']/field[@name='DEBUG_MODE']"
		[Register ("DEBUG_MODE")]
		public static bool DebugMode {
			// The text after the dot is the JNI type descriptor, Z for boolean. If it does not
			// match the Java field's declared type, the field lookup fails. Each get reads the
			// Java static again; nothing is cached on the managed side.
			get {
				return _members.StaticFields.GetBooleanValue ("DEBUG_MODE.Z");
			}
			set {
				// Writes straight into the Java static, so any Java code reading DEBUG_MODE
				// afterwards sees the new value, not only this wrapper.
				_members.StaticFields.SetValue ("DEBUG_MODE.Z", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants']/field[@name='PART_SIZE']"
		[Register ("PART_SIZE")]
		public static float PartSize {
			get {
				// F is the JNI descriptor for a Java float, matching the C# float type; the value
				// is fetched from Java on every read.
				return _members.StaticFields.GetSingleValue ("PART_SIZE.F");
			}
			set {
				// A float written here replaces the Java static for all readers at once; no range
				// check happens on the managed side.
				_members.StaticFields.SetValue ("PART_SIZE.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants']/field[@name='PRELOAD_OFFSET']"
		[Register ("PRELOAD_OFFSET")]
		public static int PreloadOffset {
			get {
				return _members.StaticFields.GetInt32Value ("PRELOAD_OFFSET.I");
			}
			set {
				_members.StaticFields.SetValue ("PRELOAD_OFFSET.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants']/field[@name='THUMBNAIL_RATIO']"
		[Register ("THUMBNAIL_RATIO")]
		public static float ThumbnailRatio {
			get {
				// Read with the same float descriptor as PART_SIZE; the two are separate Java
				// fields, and setting one leaves the other unchanged.
				return _members.StaticFields.GetSingleValue ("THUMBNAIL_RATIO.F");
			}
			set {
				_members.StaticFields.SetValue ("THUMBNAIL_RATIO.F", value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants']/constructor[@name='Constants' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Constants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this managed object is being created as the peer of an
			// object Java made itself; returning here prevents a second Java instance from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() instead of a fixed type lets a managed subclass allocate an
				// instance of its own registered Java class; "()V" selects the no-argument Java
				// constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes the wrapper take over the returned local reference. The
				// handle must be bound before FinishCreateInstance, which needs this to refer to
				// the Java object.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object allocated above, now that
				// the managed peer and the Java object are linked.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants.Cache']"
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/Constants$Cache", DoNotGenerateAcw=true)]
		public partial class Cache : global::Java.Lang.Object {
			/// <summary>
			/// The $ in the JNI name marks a nested Java class, so this table resolves
			/// Constants$Cache on its own. The two cache-size fields are read from the nested
			/// class, not from the outer Constants class.
			/// </summary>
			internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/util/Constants$Cache", typeof (Cache));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected Cache (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants.Cache']/field[@name='CACHE_SIZE']"
			[Register ("CACHE_SIZE")]
			public static int CacheSize {
				get {
					// Each read crosses into Java for the current int; cache it in a local when it
					// is used many times in a loop.
					return _members.StaticFields.GetInt32Value ("CACHE_SIZE.I");
				}
				set {
					_members.StaticFields.SetValue ("CACHE_SIZE.I", value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants.Cache']/field[@name='THUMBNAILS_CACHE_SIZE']"
			[Register ("THUMBNAILS_CACHE_SIZE")]
			public static int ThumbnailsCacheSize {
				get {
					return _members.StaticFields.GetInt32Value ("THUMBNAILS_CACHE_SIZE.I");
				}
				set {
					// Setting this changes the Java static immediately; the wrapper does not
					// reject zero or negative values.
					_members.StaticFields.SetValue ("THUMBNAILS_CACHE_SIZE.I", value);
				}
			}


			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants.Cache']/constructor[@name='Constants.Cache' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Cache () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructor: a handle already present means Java created
				// the object and this is only its managed peer.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// GetType() lets a subclass of Cache create its own Java class instead of
					// Constants$Cache itself.
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants.Pinch']"
		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/Constants$Pinch", DoNotGenerateAcw=true)]
		public partial class Pinch : global::Java.Lang.Object {
			/// <summary>
			/// Bound to Constants$Pinch; MaximumZoom and MinimumZoom resolve against this nested
			/// class only.
			/// </summary>
			internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/util/Constants$Pinch", typeof (Pinch));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected Pinch (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants.Pinch']/field[@name='MAXIMUM_ZOOM']"
			[Register ("MAXIMUM_ZOOM")]
			public static float MaximumZoom {
				get {
					// Float read of the Java static; nothing here checks it against MinimumZoom,
					// so the two can be set in any order or to any pair of values.
					return _members.StaticFields.GetSingleValue ("MAXIMUM_ZOOM.F");
				}
				set {
					_members.StaticFields.SetValue ("MAXIMUM_ZOOM.F", value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants.Pinch']/field[@name='MINIMUM_ZOOM']"
			[Register ("MINIMUM_ZOOM")]
			public static float MinimumZoom {
				get {
					return _members.StaticFields.GetSingleValue ("MINIMUM_ZOOM.F");
				}
				set {
					// Writes go straight to Java, so a new minimum takes effect for every later
					// Java reader without any check against the maximum.
					_members.StaticFields.SetValue ("MINIMUM_ZOOM.F", value);
				}
			}


			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Constants.Pinch']/constructor[@name='Constants.Pinch' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Pinch () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Same start, bind, finish sequence as the other constructors; the handle must
					// be set before FinishCreateInstance runs.
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FileUtils']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/FileUtils", DoNotGenerateAcw=true)]
	public partial class FileUtils : global::Java.Lang.Object {
		/// <summary>
		/// FileUtils has no public constructor, so managed code uses only its static methods;
		/// instances can come only from wrapping existing Java objects.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/util/FileUtils", typeof (FileUtils));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected FileUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FileUtils']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.io.File']]"
		[Register ("copy", "(Ljava/io/InputStream;Ljava/io/File;)V", "")]
		public static unsafe void Copy (global::System.IO.Stream inputStream, global::Java.IO.File output)
		{
			// Wraps the .NET stream in a Java InputStream adapter and returns a local reference to
			// it, so the Java method can read from the managed stream.
			var __id_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
			try {
				// Two slots, one for each parameter in the signature; stackalloc memory is
				// released when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (__id_inputStream);
				// A null File is passed as Java null; otherwise the wrapper's existing handle is
				// passed without creating a new reference.
				__args [1] = new JniArgumentValue ((output == null) ? IntPtr.Zero : ((global::Java.Lang.Object) output).Handle);
				// A Java exception thrown by copy reaches the caller as a managed exception, and
				// the finally block still runs first.
				_members.StaticMethods.InvokeVoidMethod ("copy.(Ljava/io/InputStream;Ljava/io/File;)V", __args);
			} finally {
				// Releases the adapter's local reference whether or not the call threw; repeated
				// calls would otherwise keep adding to the thread's local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__id_inputStream);
				// KeepAlive keeps the stream and File wrappers reachable until after the Java
				// call, so a collection during the call cannot finalize them and release handles
				// the call is still using.
				GC.KeepAlive (inputStream);
				GC.KeepAlive (output);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FileUtils']/method[@name='fileFromAsset' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("fileFromAsset", "(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File FileFromAsset (global::Android.Content.Context context, string assetName)
		{
			// Copies assetName into a new Java string held as a local reference; the finally block
			// deletes it once the call returns or throws.
			IntPtr __id_assetName = global::Android.Runtime.JNIEnv.NewString (assetName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is passed as Java null; what the Java method does with it is
				// decided on the Java side.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (__id_assetName);
				// The result is a local reference to a java.io.File, or a zero handle if Java
				// returned null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fileFromAsset.(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", __args);
				// GetObject wraps the handle in a Java.IO.File peer and takes over the local
				// reference; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__id_assetName);
				// Only context needs KeepAlive. The string argument was copied into a separate
				// Java string, so the managed assetName is not used by the call.
				GC.KeepAlive (context);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/FitPolicy", DoNotGenerateAcw=true)]
	public sealed partial class FitPolicy : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']/field[@name='BOTH']"
		[Register ("BOTH")]
		public static FitPolicy Both {
			get {
				// Each read fetches the enum constant from the Java static as a new local
				// reference; reading it in a tight loop repeats the JNI call each time.
				var __v = _members.StaticFields.GetObjectValue ("BOTH.Lcom/github/evdalix/pdfviewer/util/FitPolicy;");
				// TransferLocalRef hands the local reference to the peer lookup, which releases
				// it, so no cleanup is needed here.
				return global::Java.Lang.Object.GetObject<FitPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']/field[@name='HEIGHT']"
		[Register ("HEIGHT")]
		public static FitPolicy Height {
			get {
				var __v = _members.StaticFields.GetObjectValue ("HEIGHT.Lcom/github/evdalix/pdfviewer/util/FitPolicy;");
				return global::Java.Lang.Object.GetObject<FitPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']/field[@name='WIDTH']"
		[Register ("WIDTH")]
		public static FitPolicy Width {
			get {
				var __v = _members.StaticFields.GetObjectValue ("WIDTH.Lcom/github/evdalix/pdfviewer/util/FitPolicy;");
				return global::Java.Lang.Object.GetObject<FitPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Declared after the properties above. The field is initialized before any static member
		/// first touches it, so its position in the class does not affect those getters.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/util/FitPolicy", typeof (FitPolicy));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// internal, so code outside this assembly cannot create FitPolicy values. They come only
		/// from the three fields, ValueOf or Values, as with a Java enum's fixed set of constants.
		/// </summary>
		internal FitPolicy (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/util/FitPolicy;", "")]
		public static unsafe FitPolicy ValueOf (string name)
		{
			// The name becomes a Java string local reference, freed in the finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's Enum.valueOf matches the exact declared constant name, so "WIDTH" is
				// found and "width" is not. An unmatched name makes Java throw
				// IllegalArgumentException, which reaches the caller as a managed exception after
				// the string is freed.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/util/FitPolicy;", __args);
				return global::Java.Lang.Object.GetObject<FitPolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/github/evdalix/pdfviewer/util/FitPolicy;", "")]
		public static unsafe FitPolicy[] Values ()
		{
			// Takes no arguments, so null is passed instead of an argument array; Java's values()
			// builds a new array on each call.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/github/evdalix/pdfviewer/util/FitPolicy;", null);
			// GetArray copies the Java array into a new managed FitPolicy array and takes over the
			// local reference to the Java array.
			return (FitPolicy[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (FitPolicy));
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='MathUtils']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/MathUtils", DoNotGenerateAcw=true)]
	public partial class MathUtils : global::Java.Lang.Object {
		/// <summary>
		/// MathUtils has no public constructor; all of its members are static wrappers around Java
		/// methods.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/util/MathUtils", typeof (MathUtils));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected MathUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='MathUtils']/method[@name='ceil' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("ceil", "(F)I", "")]
		public static unsafe int Ceil (float value)
		{
			const string __id = "ceil.(F)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			// The int is returned exactly as Java produced it; no rounding or conversion happens
			// on the managed side.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='MathUtils']/method[@name='floor' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("floor", "(F)I", "")]
		public static unsafe int Floor (float value)
		{
			const string __id = "floor.(F)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			// Primitive arguments create no JNI references, so unlike the stream and string
			// wrappers this method needs no try/finally.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='MathUtils']/method[@name='limit' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("limit", "(FFF)F", "")]
		public static unsafe float Limit (float number, float between, float and)
		{
			// The two Limit overloads differ only in this signature string, (FFF)F versus (III)I,
			// and JNI resolves each to a different Java method.
			const string __id = "limit.(FFF)F";

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (number);
			__args [1] = new JniArgumentValue (between);
			__args [2] = new JniArgumentValue (and);
			// The array order fixes the Java parameters as number, between, and; swapping slots
			// would change which value each Java parameter receives, because only values cross,
			// not names.
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='MathUtils']/method[@name='limit' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("limit", "(III)I", "")]
		public static unsafe int Limit (int number, int between, int and)
		{
			// Int version of Limit; all three values and the result stay Java ints, so no float
			// conversion happens in either direction.
			const string __id = "limit.(III)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (number);
			__args [1] = new JniArgumentValue (between);
			__args [2] = new JniArgumentValue (and);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='MathUtils']/method[@name='max' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("max", "(FF)F", "")]
		public static unsafe float Max (float number, float max)
		{
			// The C# parameter names do not reach Java; slot 0 and slot 1 are matched to the Java
			// parameters only by position.
			const string __id = "max.(FF)F";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (number);
			__args [1] = new JniArgumentValue (max);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='MathUtils']/method[@name='max' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("max", "(II)I", "")]
		public static unsafe int Max (int number, int max)
		{
			const string __id = "max.(II)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (number);
			__args [1] = new JniArgumentValue (max);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='MathUtils']/method[@name='min' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("min", "(FF)F", "")]
		public static unsafe float Min (float number, float min)
		{
			// Float min forwards both values by position and returns Java's float result
			// unchanged.
			const string __id = "min.(FF)F";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (number);
			__args [1] = new JniArgumentValue (min);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='MathUtils']/method[@name='min' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("min", "(II)I", "")]
		public static unsafe int Min (int number, int min)
		{
			// Int min mirrors the float version; the signature string is the only thing that
			// routes it to a different Java method.
			const string __id = "min.(II)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (number);
			__args [1] = new JniArgumentValue (min);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='PageSizeCalculator']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/PageSizeCalculator", DoNotGenerateAcw=true)]
	public partial class PageSizeCalculator : global::Java.Lang.Object {
		/// <summary>
		/// PageSizeCalculator is bound with plumbing only: no constructor for managed callers and
		/// no bound methods or fields. A managed instance exists only when the runtime wraps a Java
		/// object through the protected constructor below.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/util/PageSizeCalculator", typeof (PageSizeCalculator));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The only constructor, so managed code cannot create a Java PageSizeCalculator through
		/// this wrapper.
		/// </summary>
		protected PageSizeCalculator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='SnapEdge']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/SnapEdge", DoNotGenerateAcw=true)]
	public sealed partial class SnapEdge : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='SnapEdge']/field[@name='CENTER']"
		[Register ("CENTER")]
		public static SnapEdge Center {
			get {
				// Same pattern as FitPolicy: each get fetches the Java enum constant and wraps it
				// in a peer that takes over the local reference.
				var __v = _members.StaticFields.GetObjectValue ("CENTER.Lcom/github/evdalix/pdfviewer/util/SnapEdge;");
				return global::Java.Lang.Object.GetObject<SnapEdge> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='SnapEdge']/field[@name='END']"
		[Register ("END")]
		public static SnapEdge End {
			get {
				var __v = _members.StaticFields.GetObjectValue ("END.Lcom/github/evdalix/pdfviewer/util/SnapEdge;");
				return global::Java.Lang.Object.GetObject<SnapEdge> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='SnapEdge']/field[@name='NONE']"
		[Register ("NONE")]
		public static SnapEdge None {
			get {
				var __v = _members.StaticFields.GetObjectValue ("NONE.Lcom/github/evdalix/pdfviewer/util/SnapEdge;");
				return global::Java.Lang.Object.GetObject<SnapEdge> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='SnapEdge']/field[@name='START']"
		[Register ("START")]
		public static SnapEdge Start {
			get {
				var __v = _members.StaticFields.GetObjectValue ("START.Lcom/github/evdalix/pdfviewer/util/SnapEdge;");
				return global::Java.Lang.Object.GetObject<SnapEdge> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Table for the SnapEdge Java enum, used by the four constant getters, ValueOf and Values.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/util/SnapEdge", typeof (SnapEdge));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// internal like FitPolicy's, so SnapEdge values come only from Java, through the fields,
		/// ValueOf or Values.
		/// </summary>
		internal SnapEdge (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='SnapEdge']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/util/SnapEdge;", "")]
		public static unsafe SnapEdge ValueOf (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// An unknown or differently cased name makes Java throw IllegalArgumentException;
				// the finally block still frees the string before the exception reaches the
				// caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/util/SnapEdge;", __args);
				return global::Java.Lang.Object.GetObject<SnapEdge> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='SnapEdge']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/github/evdalix/pdfviewer/util/SnapEdge;", "")]
		public static unsafe SnapEdge[] Values ()
		{
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/github/evdalix/pdfviewer/util/SnapEdge;", null);
			// Returns a new managed array on each call, so changing its elements does not affect
			// the Java enum or later results.
			return (SnapEdge[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (SnapEdge));
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Util']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/Util", DoNotGenerateAcw=true)]
	public partial class Util : global::Java.Lang.Object {
		/// <summary>
		/// Table for the Java Util class, used by its constructor and its two static methods.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/util/Util", typeof (Util));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected Util (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Util']/constructor[@name='Util' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Util () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java allocation when the object is being created as the peer of an existing
			// Java Util.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass allocate its own registered Java class.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Util']/method[@name='getDP' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getDP", "(Landroid/content/Context;I)I", "")]
		public static unsafe int GetDP (global::Android.Content.Context context, int dp)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null context is passed as Java null; otherwise the wrapper's handle is passed
			// without adding a reference.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (dp);
			// dp is passed as a Java int and the int result is returned unchanged. Nothing was
			// allocated that needs freeing, so KeepAlive after the call replaces a finally block.
			var __rm = _members.StaticMethods.InvokeInt32Method ("getDP.(Landroid/content/Context;I)I", __args);
			GC.KeepAlive (context);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Util']/method[@name='toByteArray' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("toByteArray", "(Ljava/io/InputStream;)[B", "")]
		public static unsafe byte[] ToByteArray (global::System.IO.Stream inputStream)
		{
			// Wraps the managed stream in a Java InputStream adapter; its local reference is
			// deleted in the finally block even if the Java call throws.
			var __id_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__id_inputStream);
				// The [B in the signature is a Java byte array, returned as a local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toByteArray.(Ljava/io/InputStream;)[B", __args);
				// GetArray copies the Java bytes into a new managed byte[] and takes over the
				// local reference, so later changes to one array do not affect the other.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__id_inputStream);
				// Keeps the managed stream reachable until the Java side has finished reading
				// through the adapter.
				GC.KeepAlive (inputStream);
			}
		}

	}
}
