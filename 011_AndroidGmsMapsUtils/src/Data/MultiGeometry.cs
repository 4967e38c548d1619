/*
 * Exposes a Java MultiGeometry to C# as an IGeometry peer that is built from a list of other
 * IGeometry objects. The constructor turns the managed list into a Java list handle and passes it
 * to the Java constructor, deleting that local reference afterwards. GeometryObject is read-only,
 * while GeometryType can be both read and set through JNI. Method IDs are found lazily and cached
 * in static fields shared by all instances. The n_ callbacks route calls that come from Java into
 * the managed properties, so a C# subclass can override them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps.Utils.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/MultiGeometry", DoNotGenerateAcw=true)]
	public class MultiGeometry : Java.Lang.Object, IGeometry
	{
		/// <summary>
		/// Holds the class reference that FindClass stores on the first class_ref access; later
		/// accesses reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/maps/android/data/MultiGeometry", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class used for nonvirtual calls when the runtime type is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MultiGeometry); }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; the peer adopts or borrows the reference
		/// according to transfer.
		/// </summary>
		protected MultiGeometry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_util_List_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']/constructor[@name='MultiGeometry' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;IGeometry&gt;']]"
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe MultiGeometry (global::System.Collections.Generic.IList<IGeometry> p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already set the Java side exists, so construction stops here and
			// the list is ignored.
			if (Handle != IntPtr.Zero)
				return;

			// Each list element must be a Java-backed IGeometry; the resulting handle is a local
			// reference freed in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaList<IGeometry>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Subclasses are created as instances of their own Java class, found from the
				// managed type, so Java calls on them can reach managed overrides.
				if (GetType () != typeof (MultiGeometry)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;)V", __args);
					return;
				}

				// The constructor ID is looked up once on first use and shared by later
				// MultiGeometry constructions.
				if (id_ctor_Ljava_util_List_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;)V");
				// SetHandle adopts the local reference from StartCreateInstance before
				// FinishCreateInstance invokes the Java constructor with the list.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getGeometryObject; null until the handler is first
		/// requested.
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
		/// Resolves the managed peer of the Java receiver, reads its possibly overridden
		/// GeometryObject and returns a fresh local reference to Java.
		/// </summary>
		static IntPtr n_GetGeometryObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Data.MultiGeometry __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.MultiGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GeometryObject);
		}
#pragma warning restore 0169

		static IntPtr id_getGeometryObject;
		public virtual unsafe Java.Lang.Object GeometryObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']/method[@name='getGeometryObject' and count(parameter)=0]"
			[Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler")]
			get {
				// The ID found here serves only the virtual-call branch; the subclass branch looks
				// its method ID up again on each call.
				if (id_getGeometryObject == IntPtr.Zero)
					id_getGeometryObject = JNIEnv.GetMethodID (class_ref, "getGeometryObject", "()Ljava/lang/Object;");
				// Virtual dispatch is used only when the runtime type is MultiGeometry; a subclass
				// gets a nonvirtual call so its override calling base does not loop back into
				// itself.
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
		/// Called from Java for getGeometryType; the managed result is converted into a new Java
		/// string for the return.
		/// </summary>
		static IntPtr n_GetGeometryType (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Data.MultiGeometry __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.MultiGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GeometryType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to setGeometryType, built once and then reused.
		/// </summary>
		static Delegate cb_setGeometryType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetGeometryType_Ljava_lang_String_Handler ()
		{
			if (cb_setGeometryType_Ljava_lang_String_ == null)
				cb_setGeometryType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGeometryType_Ljava_lang_String_);
			return cb_setGeometryType_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument belongs to the Java caller, so it is read with DoNotTransfer and
		/// left for the caller to release.
		/// </summary>
		static void n_SetGeometryType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Gms.Maps.Utils.Data.MultiGeometry __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.MultiGeometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GeometryType = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cached IDs for the getter and setter, each zero until its accessor first runs.
		/// </summary>
		static IntPtr id_getGeometryType;
		static IntPtr id_setGeometryType_Ljava_lang_String_;
		public virtual unsafe string GeometryType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']/method[@name='getGeometryType' and count(parameter)=0]"
			[Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler")]
			get {
				// Read path mirrors the setter: a cached ID for a plain MultiGeometry, a fresh
				// nonvirtual lookup for a subclass.
				if (id_getGeometryType == IntPtr.Zero)
					id_getGeometryType = JNIEnv.GetMethodID (class_ref, "getGeometryType", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGeometryType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='MultiGeometry']/method[@name='setGeometryType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setGeometryType", "(Ljava/lang/String;)V", "GetSetGeometryType_Ljava_lang_String_Handler")]
			set {
				// The setter ID is looked up on first use and reused by later sets.
				if (id_setGeometryType_Ljava_lang_String_ == IntPtr.Zero)
					id_setGeometryType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setGeometryType", "(Ljava/lang/String;)V");
				// NewString creates a local Java string from value; the finally block deletes it
				// after the call returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same dispatch rule as the getter: a subclass invokes the Java setter
					// nonvirtually to avoid re-entering its own override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setGeometryType_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGeometryType", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
