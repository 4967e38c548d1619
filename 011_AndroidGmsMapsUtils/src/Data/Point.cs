/*
 * Exposes a Java Point geometry to C# as an IGeometry peer built from a single LatLng. The
 * constructor passes the LatLng object straight to the Java constructor, so no temporary list
 * handle needs cleanup. Both properties are read-only and each read is a JNI call to the Java
 * object. Class and method IDs are found on first use and kept in static fields shared by every
 * instance. Callback handlers let Java-side calls reach managed overrides in subclasses.
 */
using System;
using Android.Runtime;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps.Utils.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Point']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/Point", DoNotGenerateAcw=true)]
	public class Point : Java.Lang.Object, IGeometry
	{
		/// <summary>
		/// Stores the class reference FindClass finds on the first class_ref access; zero until
		/// then.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/maps/android/data/Point", ref java_class_handle);
			}
		}

		/// <summary>
		/// Supplies the Java class against which a subclass makes nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Point); }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java Point; transfer sets who
		/// owns that reference.
		/// </summary>
		protected Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_google_android_gms_maps_model_LatLng_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Point']/constructor[@name='Point' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.LatLng']]"
		[Register (".ctor", "(Lcom/google/android/gms/maps/model/LatLng;)V", "")]
		public unsafe Point (global::Android.Gms.Maps.Model.LatLng p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object is already present, so no second one is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// The LatLng is already a Java-backed object, so its reference goes into the argument
			// slot directly and no local reference is created or freed here.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the Java instance is made from the subclass's own Java class
			// using the constructor signature.
			if (GetType () != typeof (Point)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/android/gms/maps/model/LatLng;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/android/gms/maps/model/LatLng;)V", __args);
				return;
			}

			// First construction of a plain Point looks up the constructor ID; later ones reuse
			// it.
			if (id_ctor_Lcom_google_android_gms_maps_model_LatLng_ == IntPtr.Zero)
				id_ctor_Lcom_google_android_gms_maps_model_LatLng_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/android/gms/maps/model/LatLng;)V");
			// The local reference from StartCreateInstance becomes this peer's handle;
			// FinishCreateInstance then calls the constructor with the LatLng.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_android_gms_maps_model_LatLng_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_android_gms_maps_model_LatLng_, __args);
		}

		/// <summary>
		/// Static slot for the getGeometryObject callback delegate, filled on first request.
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
		/// Looks up the managed Point behind the Java receiver without taking its reference, then
		/// returns GeometryObject to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetGeometryObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Data.Point __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GeometryObject);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getGeometryObject ID used when the runtime type is Point itself.
		/// </summary>
		static IntPtr id_getGeometryObject;
		public virtual unsafe Java.Lang.Object GeometryObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Point']/method[@name='getGeometryObject' and count(parameter)=0]"
			[Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler")]
			get {
				if (id_getGeometryObject == IntPtr.Zero)
					id_getGeometryObject = JNIEnv.GetMethodID (class_ref, "getGeometryObject", "()Ljava/lang/Object;");
				// Subclasses call the Java method nonvirtually through ThresholdClass, which keeps
				// an override that calls base from dispatching back into itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeometryObject", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static slot for the getGeometryType callback delegate, filled on first request.
		/// </summary>
		static Delegate cb_getGeometryType;
#pragma warning disable 0169
		static Delegate GetGetGeometryTypeHandler ()
		{
			if (cb_getGeometryType == null)
				cb_getGeometryType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeometryType);
			return cb_getGeometryType;
		}

		/// <summary>
		/// Reads the managed GeometryType and turns it into a new Java string for the caller.
		/// </summary>
		static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Data.Point __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Point> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GeometryType);
		}
#pragma warning restore 0169

		static IntPtr id_getGeometryType;
		public virtual unsafe string GeometryType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Point']/method[@name='getGeometryType' and count(parameter)=0]"
			[Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler")]
			get {
				// Zero marks an ID not yet looked up; after the first read the cached value is
				// reused.
				if (id_getGeometryType == IntPtr.Zero)
					id_getGeometryType = JNIEnv.GetMethodID (class_ref, "getGeometryType", "()Ljava/lang/String;");
				// The returned Java string is read into a managed string and its local reference
				// is released because of TransferLocalRef.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeometryType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
