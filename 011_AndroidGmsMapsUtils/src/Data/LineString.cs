/*
 * Exposes a Java LineString to C# as a peer object that implements IGeometry. The constructor
 * turns a managed list of LatLng values into a Java list handle and hands it to the Java
 * constructor. After that, each property read is a JNI call on the Java object. Class and method
 * IDs are looked up on first use and kept in static fields that all instances share. The n_
 * callbacks let Java code reach managed overrides of the same properties.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps.Utils.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/LineString", DoNotGenerateAcw=true)]
	public class LineString : Java.Lang.Object, IGeometry
	{
		/// <summary>
		/// Zero until class_ref first runs FindClass, which stores the class reference here for
		/// later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/maps/android/data/LineString", ref java_class_handle);
			}
		}

		/// <summary>
		/// Getters compare GetType() with ThresholdType, and a subclass's nonvirtual calls are made
		/// against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LineString); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this peer takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		protected LineString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_util_List_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']/constructor[@name='LineString' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.google.android.gms.maps.model.LatLng&gt;']]"
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe LineString (global::System.Collections.Generic.IList<global::Android.Gms.Maps.Model.LatLng> p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already attached means the Java object exists, so no second instance is
			// created and p0 is not read.
			if (Handle != IntPtr.Zero)
				return;

			// The list handle is a local reference owned here; the finally block deletes it after
			// construction, whichever branch returns.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A managed subclass needs an instance of its own Java class, so it is built from
				// GetType() and the signature rather than the cached LineString constructor ID.
				if (GetType () != typeof (LineString)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;)V", __args);
					return;
				}

				// Zero means the constructor ID has not been looked up yet; once found it is
				// reused by every later construction.
				if (id_ctor_Ljava_util_List_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;)V");
				// StartCreateInstance allocates the Java object and SetHandle takes ownership of
				// the returned local reference; FinishCreateInstance then runs the constructor
				// with the list argument.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Kept in a static field so the wrapped delegate is built once and the same instance is
		/// handed out on every request.
		/// </summary>
		static Delegate cb_getGeometryObject;
#pragma warning disable 0169
		static Delegate GetGetGeometryObjectHandler ()
		{
			if (cb_getGeometryObject == null)
				cb_getGeometryObject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeometryObject);
			return cb_getGeometryObject;
		}

		/// <summary>
		/// Runs when Java calls getGeometryObject on a managed peer; the peer is found without
		/// taking the caller's reference, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetGeometryObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Data.LineString __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.LineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GeometryObject);
		}
#pragma warning restore 0169

		static IntPtr id_getGeometryObject;
		public virtual unsafe Java.Lang.Object GeometryObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']/method[@name='getGeometryObject' and count(parameter)=0]"
			[Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler")]
			get {
				if (id_getGeometryObject == IntPtr.Zero)
					id_getGeometryObject = JNIEnv.GetMethodID (class_ref, "getGeometryObject", "()Ljava/lang/Object;");
				// For LineString itself a normal virtual call is made; for a managed subclass the
				// call is nonvirtual against LineString, so the Java method runs instead of
				// dispatching back into the subclass override and recursing.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeometryObject", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getGeometryType;
#pragma warning disable 0169
		static Delegate GetGetGeometryTypeHandler ()
		{
			if (cb_getGeometryType == null)
				cb_getGeometryType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeometryType);
			return cb_getGeometryType;
		}

		/// <summary>
		/// Converts the managed string into a new Java string that becomes the return value of the
		/// Java call.
		/// </summary>
		static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Data.LineString __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.LineString> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GeometryType);
		}
#pragma warning restore 0169

		static IntPtr id_getGeometryType;
		public virtual unsafe string GeometryType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']/method[@name='getGeometryType' and count(parameter)=0]"
			[Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler")]
			get {
				if (id_getGeometryType == IntPtr.Zero)
					id_getGeometryType = JNIEnv.GetMethodID (class_ref, "getGeometryType", "()Ljava/lang/String;");
				// GetString with TransferLocalRef reads the returned Java string into a managed
				// string and releases the local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeometryType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Explicit interface member that forwards to the virtual property, so callers using
		/// IGeometry still reach subclass overrides.
		/// </summary>
		Java.Lang.Object global::Android.Gms.Maps.Utils.Data.IGeometry.GeometryObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='LineString']/method[@name='getGeometryObject' and count(parameter)=0]"
			[Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler:Android.Gms.Maps.Utils.Data.IGeometryInvoker, Google.Maps.Utils.Droid")]
			get { return this.GeometryObject; }
		}
	}
}
