/*
 * Binds a Java class to .NET for Android. It has two parts: a type-registration helper that
 * registers no package mappings, and a managed wrapper for a build configuration class whose
 * values are copied as C# constants. All of the wrapper's JNI work goes through one static
 * peer-member table. The handle and type properties read that table, and the default constructor
 * uses it to create the Java object.
 */
namespace Java.Interop {
    
    internal class __TypeRegistrations {
        
        public static void RegisterPackages() {
            // Both arrays are empty, so this call maps no Java package to a converter.
            Java.Interop.TypeManager.RegisterPackages(new string[] {
                    
                }, new System.Converter<string, System.Type>[] {
                    
                });
        }
        
        private static System.Type Lookup(string[] mappings, string javaType) {
            // A Java type with no mapping yields null instead of an exception.
            string mapping = Java.Interop.TypeManager.LookupTypeMapping(((string[])(mappings)), javaType);
            if ((mapping == null)) {
                return null;
            }
            // Otherwise the mapped name is resolved with Type.GetType, which returns null when no
            // type of that name can be loaded.
            return System.Type.GetType(mapping);
        }
    }
}
namespace Com.Github.Evdalix.Pdfviewer {
    
    
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='BuildConfig']"
    [global::Android.Runtime.RegisterAttribute("com/github/evdalix/pdfviewer/BuildConfig", DoNotGenerateAcw=true)]
    public sealed class BuildConfig : Java.Lang.Object {
        
        // Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
        [global::Android.Runtime.RegisterAttribute("APPLICATION_ID")]
        public const string ApplicationId = "com.github.evdalix.pdfviewer";
        
        // Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
        [global::Android.Runtime.RegisterAttribute("BUILD_TYPE")]
        public const string BuildType = "release";
        
        // Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='BuildConfig']/field[@name='DEBUG']"
        [global::Android.Runtime.RegisterAttribute("DEBUG")]
        public const bool Debug = false;
        
        // Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='BuildConfig']/field[@name='FLAVOR']"
        [global::Android.Runtime.RegisterAttribute("FLAVOR")]
        public const string Flavor = "";
        
        // Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
        [global::Android.Runtime.RegisterAttribute("VERSION_CODE")]
        public const int VersionCode = 1;
        
        // Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
        [global::Android.Runtime.RegisterAttribute("VERSION_NAME")]
        public const string VersionName = "3.1.0-beta.1";
        /// <summary>
        /// Exposes the raw JNI class handle from the shared peer-member table; ThresholdClass below
        /// returns the same handle.
        /// </summary>
        internal static new System.IntPtr class_ref {
            get {
                return BuildConfig._members.JniPeerType.PeerReference.Handle;
            }
        }
        
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return BuildConfig._members;
            }
        }
        
        protected override System.IntPtr ThresholdClass {
            get {
                return BuildConfig._members.JniPeerType.PeerReference.Handle;
            }
        }
        
        /// <summary>
        /// Reports the managed type registered in _members, which pairs with the JNI class returned
        /// by ThresholdClass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get {
                return BuildConfig._members.ManagedPeerType;
            }
        }
        
        /// <summary>
        /// Static table of JNI class and member lookups keyed by the Java class path. Every
        /// property above reads it, and static initialization creates it before any of them run.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/BuildConfig", typeof (global::Com.Github.Evdalix.Pdfviewer.BuildConfig));
        
        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
        /// reference or leaves it with the caller.
        /// </summary>
        internal BuildConfig(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : 
                base(javaReference, transfer) {
        }
        
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe BuildConfig() : 
                base(System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer) {
            // The base call passes a zero handle, so a nonzero Handle here means a peer is already
            // attached and no second Java object is created.
            if ((this.Handle != (System.IntPtr.Zero))) {
                return;
            }
            try {
                // Starts construction of the Java object with the no-argument signature, passing
                // the runtime type rather than BuildConfig so a derived type is honoured.
                global::Java.Interop.JniObjectReference __r = BuildConfig._members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                // The new local reference is handed to this wrapper, which owns it from here on,
                // before FinishCreateInstance runs the Java constructor against this instance.
                this.SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                BuildConfig._members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally {
            }
        }
    }
}
