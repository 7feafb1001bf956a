/*
 * Managed wrapper for the Java class com/github/evdalix/pdfviewer/model/LinkTapEvent, with no
 * members of its own, only JNI plumbing. _members holds the class's JNI peer data, and class_ref,
 * JniPeerMembers, ThresholdClass and ThresholdType all read from it. Java.Lang.Object then
 * resolves calls against this Java class and this managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/model/LinkTapEvent", DoNotGenerateAcw=true)]
	public partial class LinkTapEvent : global::Java.Lang.Object {
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/model/LinkTapEvent", typeof (LinkTapEvent));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI handle or copies it.
		/// </summary>
		protected LinkTapEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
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
}
