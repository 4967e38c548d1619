/*
 * Exposes a Java GeoJSON renderer class to managed code through JNI. C# code can create it from a
 * map and a feature-to-object dictionary, then call its feature, layer and observer methods. Each
 * public method looks up a Java method ID on first use and keeps it in a static field, packs its
 * arguments into a stack-allocated JValue array and calls the Java method on this object's handle.
 * Each overridable method also has a static n_ callback and a handler getter named in its Register
 * attribute, so Java calls made on a managed subclass's peer come back into the C# override. The
 * class handle and the method ID caches are static and shared by all instances.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;



namespace Android.Gms.Maps.Utils.Data.GeoJson {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonRenderer']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/geojson/GeoJsonRenderer", DoNotGenerateAcw=true)]
	public class GeoJsonRenderer : global::Android.Gms.Maps.Utils.Data.Renderer, global::Java.Util.IObserver {

		/// <summary>
		/// Holds the Java class handle. It is passed by ref to FindClass, so the result of the
		/// lookup is stored here and reused by later reads of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/maps/android/data/geojson/GeoJsonRenderer", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let each method compare GetType() against this binding
		/// type. The result decides between virtual and nonvirtual Java dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GeoJsonRenderer); }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer tells the wrapper whether it takes
		/// ownership of the passed reference.
		/// </summary>
		protected GeoJsonRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, resolved only the first time construction takes the exact-type
		/// path below.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonRenderer']/constructor[@name='GeoJsonRenderer' and count(parameter)=2 and parameter[1][@type='com.google.android.gms.maps.GoogleMap'] and parameter[2][@type='java.util.HashMap&lt;com.google.maps.android.data.geojson.GeoJsonFeature, java.lang.Object&gt;']]"
		[Register (".ctor", "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V", "")]
		public unsafe GeoJsonRenderer (global::Android.Gms.Maps.GoogleMap p0, IDictionary<GeoJsonFeature, global::Java.Lang.Object>  p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so Handle is normally still zero here. If it is
			// already set, a Java peer exists and construction stops without creating another.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed dictionary into a Java map local reference so it can fill the
			// HashMap parameter. The finally block deletes that reference afterwards.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<GeoJsonFeature, global::Java.Lang.Object>.ToLocalJniHandle (p1);
			try {
				// Slot order must match the constructor signature: the map first, then the
				// converted feature dictionary.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// For a managed subclass, the instance is created from the subclass type so that
				// the subclass's own Java peer is built, not a plain instance of the Java class.
				if (GetType () != typeof (GeoJsonRenderer)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Completes construction with the same signature and arguments; the return
					// skips the exact-type path.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V", __args);
					return;
				}

				// Exact-type path: the constructor ID is looked up on class_ref once and then
				// reused.
				if (id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_ == IntPtr.Zero)
					id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/android/gms/maps/GoogleMap;Ljava/util/HashMap;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_android_gms_maps_GoogleMap_Ljava_util_HashMap_, __args);
				} finally {
					// Runs on both construction paths and on failure, so the local reference to
					// the converted map is released in every case.
					JNIEnv.DeleteLocalRef (native_p1);
				}
		}

		/// <summary>
		/// Cached so the JNI callback wrapper for addFeature is built only once.
		/// </summary>
		static Delegate cb_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in AddFeature's Register attribute. The runtime asks it for the
		/// native callback when Java must call a managed subclass's AddFeature.
		/// </summary>
		static Delegate GetAddFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_Handler ()
		{
			if (cb_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ == null)
				cb_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_);
			return cb_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		}

		/// <summary>
		/// Entry point from Java. Both handles are wrapped with DoNotTransfer because the
		/// references belong to the Java caller. The virtual AddFeature is then called, which
		/// reaches any managed override.
		/// </summary>
		static void n_AddFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GeoJsonRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddFeature (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonRenderer']/method[@name='addFeature' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.data.geojson.GeoJsonFeature']]"
		[Register ("addFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V", "GetAddFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_Handler")]
		public virtual unsafe void AddFeature (global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature p0)
		{
			// Resolved against class_ref once and cached; the cached ID is used only by the
			// exact-type branch.
			if (id_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ == IntPtr.Zero)
				id_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ = JNIEnv.GetMethodID (class_ref, "addFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For the exact binding type, a normal virtual Java call is made. For a subclass, a
			// nonvirtual call on ThresholdClass runs the Java class's own addFeature, so an
			// override that calls base does not loop back through Java into itself. The ID for
			// that branch is looked up on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the addLayerToMap callback, created on first request.
		/// </summary>
		static Delegate cb_addLayerToMap;
#pragma warning disable 0169
		static Delegate GetAddLayerToMapHandler ()
		{
			if (cb_addLayerToMap == null)
				cb_addLayerToMap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddLayerToMap);
			return cb_addLayerToMap;
		}

		/// <summary>
		/// Bridge from Java for addLayerToMap; it takes only the renderer handle and forwards to
		/// the virtual managed method.
		/// </summary>
		static void n_AddLayerToMap (IntPtr jnienv, IntPtr native__this)
		{
			GeoJsonRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddLayerToMap ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the no-argument addLayerToMap, filled on first call.
		/// </summary>
		static IntPtr id_addLayerToMap;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonRenderer']/method[@name='addLayerToMap' and count(parameter)=0]"
		[Register ("addLayerToMap", "()V", "GetAddLayerToMapHandler")]
		public virtual void AddLayerToMap ()
		{
			if (id_addLayerToMap == IntPtr.Zero)
				id_addLayerToMap = JNIEnv.GetMethodID (class_ref, "addLayerToMap", "()V");
			// Same dispatch rule as AddFeature: a virtual call for the exact type, and a
			// nonvirtual call to the Java implementation for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addLayerToMap);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addLayerToMap", "()V"));
		}

		/// <summary>
		/// Cached delegate for the removeFeature callback.
		/// </summary>
		static Delegate cb_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
#pragma warning disable 0169
		static Delegate GetRemoveFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_Handler ()
		{
			if (cb_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ == null)
				cb_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_);
			return cb_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		}

		/// <summary>
		/// Mirrors the addFeature callback. It wraps the renderer and the feature without taking
		/// ownership, then calls the managed RemoveFeature.
		/// </summary>
		static void n_RemoveFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GeoJsonRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveFeature (p0);
		}
#pragma warning restore 0169

		static IntPtr id_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonRenderer']/method[@name='removeFeature' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.data.geojson.GeoJsonFeature']]"
		[Register ("removeFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V", "GetRemoveFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_Handler")]
		public virtual unsafe void RemoveFeature (global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature p0)
		{
			// Lazily cached ID for removeFeature with a single feature argument.
			if (id_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ == IntPtr.Zero)
				id_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_ = JNIEnv.GetMethodID (class_ref, "removeFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Chooses between virtual and nonvirtual dispatch in the same way as AddFeature.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeFeature_Lcom_google_maps_android_data_geojson_GeoJsonFeature_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeFeature", "(Lcom/google/maps/android/data/geojson/GeoJsonFeature;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the removeLayerFromMap callback.
		/// </summary>
		static Delegate cb_removeLayerFromMap;
#pragma warning disable 0169
		static Delegate GetRemoveLayerFromMapHandler ()
		{
			if (cb_removeLayerFromMap == null)
				cb_removeLayerFromMap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveLayerFromMap);
			return cb_removeLayerFromMap;
		}

		/// <summary>
		/// Bridge from Java for removeLayerFromMap; it forwards to the virtual managed method so
		/// any override runs.
		/// </summary>
		static void n_RemoveLayerFromMap (IntPtr jnienv, IntPtr native__this)
		{
			GeoJsonRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLayerFromMap ();
		}
#pragma warning restore 0169

		static IntPtr id_removeLayerFromMap;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonRenderer']/method[@name='removeLayerFromMap' and count(parameter)=0]"
		[Register ("removeLayerFromMap", "()V", "GetRemoveLayerFromMapHandler")]
		public virtual void RemoveLayerFromMap ()
		{
			if (id_removeLayerFromMap == IntPtr.Zero)
				id_removeLayerFromMap = JNIEnv.GetMethodID (class_ref, "removeLayerFromMap", "()V");
			// A virtual call for the exact type; a subclass reaches the Java base implementation
			// through a nonvirtual call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeLayerFromMap);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeLayerFromMap", "()V"));
		}

		/// <summary>
		/// Update implements the Java observer interface. This delegate is what Java invokes when
		/// an observable notifies a managed subclass.
		/// </summary>
		static Delegate cb_update_Ljava_util_Observable_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetUpdate_Ljava_util_Observable_Ljava_lang_Object_Handler ()
		{
			if (cb_update_Ljava_util_Observable_Ljava_lang_Object_ == null)
				cb_update_Ljava_util_Observable_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Update_Ljava_util_Observable_Ljava_lang_Object_);
			return cb_update_Ljava_util_Observable_Ljava_lang_Object_;
		}

		/// <summary>
		/// Receives the renderer, the observable and the notification argument as raw Java handles.
		/// </summary>
		static void n_Update_Ljava_util_Observable_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			GeoJsonRenderer __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The observable and the argument are wrapped separately. The argument is typed only
			// as Java.Lang.Object, so an override must cast it itself.
			global::Java.Util.Observable p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Observable> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Update (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the observer callback signature, cached after the first lookup.
		/// </summary>
		static IntPtr id_update_Ljava_util_Observable_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonRenderer']/method[@name='update' and count(parameter)=2 and parameter[1][@type='java.util.Observable'] and parameter[2][@type='java.lang.Object']]"
		[Register ("update", "(Ljava/util/Observable;Ljava/lang/Object;)V", "GetUpdate_Ljava_util_Observable_Ljava_lang_Object_Handler")]
		public virtual unsafe void Update (global::Java.Util.Observable p0, global::Java.Lang.Object p1)
		{
			if (id_update_Ljava_util_Observable_Ljava_lang_Object_ == IntPtr.Zero)
				id_update_Ljava_util_Observable_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "update", "(Ljava/util/Observable;Ljava/lang/Object;)V");
			// Two slots: the observable, then the argument, matching the order in the update
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Uses the same dispatch rule as the other methods, so a subclass calling base reaches
			// the Java update and not its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_update_Ljava_util_Observable_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Ljava/util/Observable;Ljava/lang/Object;)V"), __args);
		}

	}
}
