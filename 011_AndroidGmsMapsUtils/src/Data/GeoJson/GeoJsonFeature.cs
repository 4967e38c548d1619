/*
 * Exposes a Java GeoJSON feature object to managed code by holding a JNI handle to it and
 * forwarding each property get, property set and method call across JNI. Each member looks up its
 * Java method ID once and caches it in a static field. It then calls the Java method virtually
 * when the object is exactly this type, or nonvirtually on this class when the object is a managed
 * subclass. In the other direction, static handler factories hand out cached delegates that let
 * Java call into managed overrides; each callback finds the managed peer from the raw pointer and
 * converts arguments and results to and from JNI references. Construction must finish before any
 * member is used, because every call goes through Handle.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data.GeoJson {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']"
	[global::Android.Runtime.Register ("com/google/maps/android/data/geojson/GeoJsonFeature", DoNotGenerateAcw=true)]
	public partial class GeoJsonFeature : global::Android.Gms.Maps.Utils.Data.Feature, global::Java.Util.IObserver {

		/// <summary>
		/// Cached class reference that FindClass fills in on first access and that stays zero until
		/// then, so code should read it only through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and every nonvirtual call resolves against this class. FindClass
		/// receives the field by ref, so the lookup runs once and later reads return the stored
		/// handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/maps/android/data/geojson/GeoJsonFeature", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide dispatch. When the runtime type equals
		/// ThresholdType, calls go through Java virtual dispatch. Otherwise they are made
		/// nonvirtually against ThresholdClass, so the Java implementation of this class runs
		/// instead of being routed back into a managed override, which would recurse.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares this against GetType(). For a managed subclass the comparison is
		/// false, which switches that member to the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (GeoJsonFeature); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a JNI call. The
		/// transfer value tells the base whether this wrapper takes over the reference or leaves
		/// its lifetime to the caller.
		/// </summary>
		protected GeoJsonFeature (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the four-argument Java constructor. It is resolved lazily the first time an
		/// exact GeoJsonFeature is built and reused afterwards; construction of a subclass does not
		/// use it.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_maps_android_data_Geometry_Ljava_lang_String_Ljava_util_HashMap_Lcom_google_android_gms_maps_model_LatLngBounds_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/constructor[@name='GeoJsonFeature' and count(parameter)=4 and parameter[1][@type='com.google.maps.android.data.Geometry'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.HashMap<java.lang.String, java.lang.String>'] and parameter[4][@type='com.google.android.gms.maps.model.LatLngBounds']]"
		[Register (".ctor", "(Lcom/google/maps/android/data/Geometry;Ljava/lang/String;Ljava/util/HashMap;Lcom/google/android/gms/maps/model/LatLngBounds;)V", "")]
		public unsafe GeoJsonFeature (global::Android.Gms.Maps.Utils.Data.IGeometry p0, string p1, global::System.Collections.Generic.IDictionary<string, string>? p2, global::Android.Gms.Maps.Model.LatLngBounds? p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature taking a geometry, a string, a map and bounds and returning void. It
			// must match the Java constructor exactly or the method lookup fails.
			const string __id = "(Lcom/google/maps/android/data/Geometry;Ljava/lang/String;Ljava/util/HashMap;Lcom/google/android/gms/maps/model/LatLngBounds;)V";

			// The base constructor runs with a zero handle, so a nonzero Handle here means this
			// peer was already bound to a Java object. Creating a second Java instance would leave
			// that one unused, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The string and the dictionary must become Java objects before they can go into a
			// JValue. Both are local references owned by this constructor and released in the
			// finally block.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			// Converts p2 into a local Java map handle that becomes the third constructor
			// argument.
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				// Four stack slots, filled in the Java parameter order. p0 and p3 are already
				// Java-backed objects, so only the two converted arguments need freeing in the
				// finally block.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				// A managed subclass needs its own Java-side class instantiated so that Java calls
				// on the object can reach managed overrides. That is why StartCreateInstance is
				// given GetType() here rather than the cached constructor ID.
				if (GetType () != typeof (GeoJsonFeature)) {
					// StartCreateInstance allocates the Java object. SetHandle binds it to this
					// wrapper with TransferLocalRef, so the wrapper takes over the local
					// reference.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// The constructor runs only after SetHandle, so Handle already refers to the
					// new object while the Java constructor body executes. It uses the same
					// signature and argument array as the allocation step.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					// Returning here skips the exact-type path below. The finally block still
					// frees both converted references.
					return;
				}

				// For an exact GeoJsonFeature, the constructor ID is resolved once against
				// class_ref and cached for later instances.
				if (id_ctor_Lcom_google_maps_android_data_Geometry_Ljava_lang_String_Ljava_util_HashMap_Lcom_google_android_gms_maps_model_LatLngBounds_ == IntPtr.Zero)
					id_ctor_Lcom_google_maps_android_data_Geometry_Ljava_lang_String_Ljava_util_HashMap_Lcom_google_android_gms_maps_model_LatLngBounds_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);

				// Same two-step creation as the subclass path, but against the fixed Java class,
				// so no Java-side subclass is involved.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_maps_android_data_Geometry_Ljava_lang_String_Ljava_util_HashMap_Lcom_google_android_gms_maps_model_LatLngBounds_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_maps_android_data_Geometry_Ljava_lang_String_Ljava_util_HashMap_Lcom_google_android_gms_maps_model_LatLngBounds_, __args);
			} finally {
				// Runs on every exit, including the early return and any exception thrown by the
				// Java constructor, so neither converted local reference outlives the call.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the getBoundingBox callback. It stays null until the handler is first
		/// requested.
		/// </summary>
		static Delegate? cb_getBoundingBox;
		/// <summary>
		/// The Register attribute on BoundingBox names this method. It returns one delegate,
		/// created on the first call and reused after that, through which Java invokes
		/// n_GetBoundingBox when a managed override must answer.
		/// </summary>
		static Delegate GetGetBoundingBoxHandler ()
		{
			if (cb_getBoundingBox == null)
				cb_getBoundingBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoundingBox);
			return cb_getBoundingBox;
		}

		/// <summary>
		/// Entry point from Java. jnienv and native__this are raw JNI pointers, and the return
		/// value is a JNI reference to the bounds.
		/// </summary>
		static IntPtr n_GetBoundingBox (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because the this-reference belongs to the Java caller, and the
			// wrapper found or created here must not delete it. The null-forgiving operator
			// assumes a managed peer exists.
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed property, which a subclass may override, and hands Java a new
			// local reference to the result.
			return JNIEnv.ToLocalJniHandle (__this.BoundingBox);
		}

		/// <summary>
		/// Cached ID of getBoundingBox. It stays zero until BoundingBox is first read.
		/// </summary>
		static IntPtr id_getBoundingBox;
		/// <summary>
		/// Nullable because the Java getter can return null, which GetObject maps to a null
		/// wrapper.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.Model.LatLngBounds? BoundingBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='getBoundingBox' and count(parameter)=0]"
			[Register ("getBoundingBox", "()Lcom/google/android/gms/maps/model/LatLngBounds;", "GetGetBoundingBoxHandler")]
			get {
				// Only the virtual path uses this cached ID. The nonvirtual path below looks its
				// ID up on every call.
				if (id_getBoundingBox == IntPtr.Zero)
					id_getBoundingBox = JNIEnv.GetMethodID (class_ref, "getBoundingBox", "()Lcom/google/android/gms/maps/model/LatLngBounds;");
				// For the exact type, Java virtual dispatch is used. For a subclass, the call is
				// nonvirtual on ThresholdClass, so a managed override that calls base reaches the
				// Java implementation instead of looping back through n_GetBoundingBox.
				// TransferLocalRef lets the wrapper take over the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.LatLngBounds> (JNIEnv.CallObjectMethod (Handle, id_getBoundingBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.LatLngBounds> (JNIEnv.CallNonvirtualObjectMethod (Handle,  ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoundingBox", "()Lcom/google/android/gms/maps/model/LatLngBounds;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate cache for getLineStringStyle. It follows the same lazy create-once
		/// pattern as the bounding-box handler.
		/// </summary>
		static global::System.Delegate? cb_getLineStringStyle;
#pragma warning disable 0169
		static Delegate GetGetLineStringStyleHandler ()
		{
			if (cb_getLineStringStyle == null)
				cb_getLineStringStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLineStringStyle);
			return cb_getLineStringStyle;
		}

		/// <summary>
		/// Java reaches this through the delegate above. It reads LineStringStyle from the managed
		/// peer, so an override's result is what Java receives, as a fresh local reference.
		/// </summary>
		static IntPtr n_GetLineStringStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LineStringStyle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache. Its Action takes the environment, the target and the style
		/// reference and returns nothing, matching the void Java setter.
		/// </summary>
		static global::System.Delegate? cb_setLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_;
#pragma warning disable 0169
		static Delegate GetSetLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_Handler ()
		{
			if (cb_setLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_ == null)
				cb_setLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_);
			return cb_setLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_;
		}

		/// <summary>
		/// Converts the incoming style reference to its managed wrapper without taking ownership.
		/// It then assigns through the property, so a managed override of the setter sees the call.
		/// </summary>
		static void n_SetLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonLineStringStyle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LineStringStyle = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter IDs are cached in separate fields because each accessor resolves only
		/// its own Java method.
		/// </summary>
		static IntPtr id_getLineStringStyle;
		static IntPtr id_setLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='getLineStringStyle' and count(parameter)=0]"
		public virtual unsafe global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonLineStringStyle LineStringStyle {
			// The getter declares a non-null result and applies the null-forgiving operator to
			// GetObject's return, so no null check happens on this path.
			[Register ("getLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;", "GetGetLineStringStyleHandler")]
			get {
				if (id_getLineStringStyle == IntPtr.Zero)
					id_getLineStringStyle = JNIEnv.GetMethodID (class_ref, "getLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;");
				// Same dispatch choice as BoundingBox: the cached ID for the exact type, or a
				// fresh nonvirtual lookup on ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonLineStringStyle> (JNIEnv.CallObjectMethod (Handle, id_getLineStringStyle), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonLineStringStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle,  ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLineStringStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;")), JniHandleOwnership.TransferLocalRef)!;
			}
			// The setter registers its own handler name, so Java can route a style assignment into
			// a managed override independently of the getter.
			[Register ("setLineStringStyle", "(Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;)V", "GetSetLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_Handler")]
			set {
				if (id_setLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_ == IntPtr.Zero)
					id_setLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_ = JNIEnv.GetMethodID (class_ref, "setLineStringStyle", "(Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;)V");
				// One stack slot holding the style's existing handle. No reference is created
				// here, so nothing needs releasing afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Virtual for the exact type, or nonvirtual on ThresholdClass for a subclass, so
				// an overriding setter that calls base does not re-enter n_SetLineStringStyle.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setLineStringStyle_Lcom_google_maps_android_data_geojson_GeoJsonLineStringStyle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineStringStyle", "(Lcom/google/maps/android/data/geojson/GeoJsonLineStringStyle;)V"), __args);
			}
		}

		/// <summary>
		/// Callback cache for getMarkerOptions. It is filled on the first handler request and then
		/// reused.
		/// </summary>
		static global::System.Delegate? cb_getMarkerOptions;
#pragma warning disable 0169
		static Delegate GetGetMarkerOptionsHandler ()
		{
			if (cb_getMarkerOptions == null)
				cb_getMarkerOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMarkerOptions);
			return cb_getMarkerOptions;
		}

		/// <summary>
		/// Java-to-managed path for MarkerOptions. It resolves the peer without owning the
		/// reference and returns a new local reference to whatever the managed property yields.
		/// </summary>
		static IntPtr n_GetMarkerOptions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MarkerOptions);
		}
#pragma warning restore 0169

		static IntPtr id_getMarkerOptions;
		/// <summary>
		/// Read-only: only a getter is registered, so Java cannot assign marker options through
		/// this wrapper.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.Model.MarkerOptions? MarkerOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='getMarkerOptions' and count(parameter)=0]"
			[Register ("getMarkerOptions", "()Lcom/google/android/gms/maps/model/MarkerOptions;", "GetGetMarkerOptionsHandler")]
			get {
				if (id_getMarkerOptions == IntPtr.Zero)
					id_getMarkerOptions = JNIEnv.GetMethodID (class_ref, "getMarkerOptions", "()Lcom/google/android/gms/maps/model/MarkerOptions;");
				// The cached ID serves the exact type. A subclass instead gets a nonvirtual call
				// whose ID is looked up again on each read.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions> (JNIEnv.CallObjectMethod (Handle, id_getMarkerOptions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle,  ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkerOptions", "()Lcom/google/android/gms/maps/model/MarkerOptions;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getPointStyle, created lazily once.
		/// </summary>
		static global::System.Delegate? cb_getPointStyle;
#pragma warning disable 0169
		static Delegate GetGetPointStyleHandler ()
		{
			if (cb_getPointStyle == null)
				cb_getPointStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPointStyle);
			return cb_getPointStyle;
		}

		/// <summary>
		/// Reads PointStyle from the managed peer, honouring any override, and returns a new local
		/// reference to the style.
		/// </summary>
		static IntPtr n_GetPointStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PointStyle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for setPointStyle, filled on first request.
		/// </summary>
		static global::System.Delegate? cb_setPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_;
#pragma warning disable 0169
		static Delegate GetSetPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_Handler ()
		{
			if (cb_setPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_ == null)
				cb_setPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_);
			return cb_setPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_;
		}

		/// <summary>
		/// Wraps the incoming point style without ownership and assigns it through the managed
		/// property setter.
		/// </summary>
		static void n_SetPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPointStyle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PointStyle = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cached IDs for the point-style getter and setter, each zero until its accessor
		/// first runs.
		/// </summary>
		static IntPtr id_getPointStyle;
		static IntPtr id_setPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='getPointStyle' and count(parameter)=0]"
		public virtual unsafe global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPointStyle PointStyle {
			// Non-nullable getter; the null-forgiving operator on GetObject means no null check is
			// made here.
			[Register ("getPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;", "GetGetPointStyleHandler")]
			get {
				if (id_getPointStyle == IntPtr.Zero)
					id_getPointStyle = JNIEnv.GetMethodID (class_ref, "getPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;");
				// Exact type uses the cached virtual call. A subclass uses a nonvirtual call
				// against ThresholdClass, so a base call from an override does not loop back into
				// n_GetPointStyle.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPointStyle> (JNIEnv.CallObjectMethod (Handle, id_getPointStyle), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPointStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle,  ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPointStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;")), JniHandleOwnership.TransferLocalRef)!;
			}
			// The setter has its own registered handler, separate from the getter's.
			[Register ("setPointStyle", "(Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;)V", "GetSetPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_Handler")]
			set {
				if (id_setPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_ == IntPtr.Zero)
					id_setPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_ = JNIEnv.GetMethodID (class_ref, "setPointStyle", "(Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;)V");
				// A single argument slot carrying the style's handle, in the Java setter's only
				// parameter position.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch split as the other accessors. The nonvirtual branch does its ID
				// lookup on every call rather than using the cached field.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPointStyle_Lcom_google_maps_android_data_geojson_GeoJsonPointStyle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPointStyle", "(Lcom/google/maps/android/data/geojson/GeoJsonPointStyle;)V"), __args);
			}
		}

		/// <summary>
		/// Callback cache for getPolygonOptions.
		/// </summary>
		static global::System.Delegate? cb_getPolygonOptions;
#pragma warning disable 0169
		static Delegate GetGetPolygonOptionsHandler ()
		{
			if (cb_getPolygonOptions == null)
				cb_getPolygonOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPolygonOptions);
			return cb_getPolygonOptions;
		}

		/// <summary>
		/// Returns Java a fresh local reference to the managed PolygonOptions result, which a
		/// subclass override may supply.
		/// </summary>
		static IntPtr n_GetPolygonOptions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PolygonOptions);
		}
#pragma warning restore 0169

		static IntPtr id_getPolygonOptions;
		/// <summary>
		/// Read-only and nullable; no setter is registered, and a null Java result becomes null
		/// here.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.Model.PolygonOptions? PolygonOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='getPolygonOptions' and count(parameter)=0]"
			[Register ("getPolygonOptions", "()Lcom/google/android/gms/maps/model/PolygonOptions;", "GetGetPolygonOptionsHandler")]
			get {
				if (id_getPolygonOptions == IntPtr.Zero)
					id_getPolygonOptions = JNIEnv.GetMethodID (class_ref, "getPolygonOptions", "()Lcom/google/android/gms/maps/model/PolygonOptions;");
				// Virtual call for the exact type, or nonvirtual on ThresholdClass for a subclass;
				// in both cases the returned local reference is handed to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolygonOptions> (JNIEnv.CallObjectMethod (Handle, id_getPolygonOptions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolygonOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle,  ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPolygonOptions", "()Lcom/google/android/gms/maps/model/PolygonOptions;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getPolygonStyle.
		/// </summary>
		static global::System.Delegate? cb_getPolygonStyle;
#pragma warning disable 0169
		static Delegate GetGetPolygonStyleHandler ()
		{
			if (cb_getPolygonStyle == null)
				cb_getPolygonStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPolygonStyle);
			return cb_getPolygonStyle;
		}

		/// <summary>
		/// Reads the possibly overridden PolygonStyle and passes Java a new local reference to it.
		/// </summary>
		static IntPtr n_GetPolygonStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PolygonStyle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for setPolygonStyle, built once on demand.
		/// </summary>
		static global::System.Delegate? cb_setPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_;
#pragma warning disable 0169
		static Delegate GetSetPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_Handler ()
		{
			if (cb_setPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_ == null)
				cb_setPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_);
			return cb_setPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_;
		}

		/// <summary>
		/// Wraps the incoming polygon style without ownership and routes it through the managed
		/// setter.
		/// </summary>
		static void n_SetPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPolygonStyle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PolygonStyle = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate lazily cached IDs for the polygon-style getter and setter.
		/// </summary>
		static IntPtr id_getPolygonStyle;
		static IntPtr id_setPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='getPolygonStyle' and count(parameter)=0]"
		public virtual unsafe global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPolygonStyle PolygonStyle {
			[Register ("getPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;", "GetGetPolygonStyleHandler")]
			get {
				if (id_getPolygonStyle == IntPtr.Zero)
					id_getPolygonStyle = JNIEnv.GetMethodID (class_ref, "getPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;");
				// The cached ID is used only when the runtime type is exactly GeoJsonFeature.
				// Otherwise the ID is looked up on ThresholdClass and called nonvirtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPolygonStyle> (JNIEnv.CallObjectMethod (Handle, id_getPolygonStyle), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonPolygonStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle,  ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPolygonStyle", "()Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;")), JniHandleOwnership.TransferLocalRef)!;
			}
			// The setter is registered with its own handler, so Java can route style assignments
			// to a managed override.
			[Register ("setPolygonStyle", "(Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;)V", "GetSetPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_Handler")]
			set {
				if (id_setPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_ == IntPtr.Zero)
					id_setPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_ = JNIEnv.GetMethodID (class_ref, "setPolygonStyle", "(Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;)V");
				// One stack slot with the style's handle. No local reference is created, so no
				// cleanup block is needed.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// For a subclass, the nonvirtual call prevents an overriding setter that calls
				// base from re-entering n_SetPolygonStyle.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPolygonStyle_Lcom_google_maps_android_data_geojson_GeoJsonPolygonStyle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPolygonStyle", "(Lcom/google/maps/android/data/geojson/GeoJsonPolygonStyle;)V"), __args);
			}
		}

		/// <summary>
		/// Callback cache for getPolylineOptions.
		/// </summary>
		static global::System.Delegate? cb_getPolylineOptions;
#pragma warning disable 0169
		static Delegate GetGetPolylineOptionsHandler ()
		{
			if (cb_getPolylineOptions == null)
				cb_getPolylineOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPolylineOptions);
			return cb_getPolylineOptions;
		}

		/// <summary>
		/// Returns a new local reference to the managed PolylineOptions value.
		/// </summary>
		static IntPtr n_GetPolylineOptions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PolylineOptions);
		}
#pragma warning restore 0169

		static IntPtr id_getPolylineOptions;
		/// <summary>
		/// Read-only and nullable, like the other options getters.
		/// </summary>
		public virtual unsafe global::Android.Gms.Maps.Model.PolylineOptions? PolylineOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='getPolylineOptions' and count(parameter)=0]"
			[Register ("getPolylineOptions", "()Lcom/google/android/gms/maps/model/PolylineOptions;", "GetGetPolylineOptionsHandler")]
			get {
				if (id_getPolylineOptions == IntPtr.Zero)
					id_getPolylineOptions = JNIEnv.GetMethodID (class_ref, "getPolylineOptions", "()Lcom/google/android/gms/maps/model/PolylineOptions;");
				// Dispatch follows the same exact-type versus subclass rule, with the returned
				// reference transferred to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolylineOptions> (JNIEnv.CallObjectMethod (Handle, id_getPolylineOptions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolylineOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle,  ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPolylineOptions", "()Lcom/google/android/gms/maps/model/PolylineOptions;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for removeProperty. The Func shape takes the environment, the target and
		/// one string reference, and returns a string reference.
		/// </summary>
		static global::System.Delegate? cb_removeProperty_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveProperty_Ljava_lang_String_Handler ()
		{
			if (cb_removeProperty_Ljava_lang_String_ == null)
				cb_removeProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveProperty_Ljava_lang_String_);
			return cb_removeProperty_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for RemoveProperty. It converts the argument string, calls the
		/// managed method and converts its result back.
		/// </summary>
		static IntPtr n_RemoveProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the argument string reference belongs to the Java caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The managed result becomes a new Java string local reference that is returned to
			// Java as the method result.
			IntPtr __ret = JNIEnv.NewString (__this.RemoveProperty (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of removeProperty, zero until the first call.
		/// </summary>
		static IntPtr id_removeProperty_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='removeProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetRemoveProperty_Ljava_lang_String_Handler")]
		public virtual unsafe string? RemoveProperty (string? p0)
		{
			if (id_removeProperty_Ljava_lang_String_ == IntPtr.Zero)
				id_removeProperty_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeProperty", "(Ljava/lang/String;)Ljava/lang/String;");
			// The argument is turned into a Java string local reference before the call and
			// released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				string? __ret;
				// GetString with TransferLocalRef converts the Java result to a managed string and
				// takes over the returned local reference, so the caller gets a plain string.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_removeProperty_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle,  ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeProperty", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Runs whether the Java call returns or throws, freeing the argument string
				// reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback cache for setGeometry.
		/// </summary>
		static global::System.Delegate? cb_setGeometry_Lcom_google_maps_android_data_Geometry_;
#pragma warning disable 0169
		static Delegate GetSetGeometry_Lcom_google_maps_android_data_Geometry_Handler ()
		{
			if (cb_setGeometry_Lcom_google_maps_android_data_Geometry_ == null)
				cb_setGeometry_Lcom_google_maps_android_data_Geometry_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGeometry_Lcom_google_maps_android_data_Geometry_);
			return cb_setGeometry_Lcom_google_maps_android_data_Geometry_;
		}

		/// <summary>
		/// Java-to-managed path for SetGeometry. It lets a managed override receive the new
		/// geometry.
		/// </summary>
		static void n_SetGeometry_Lcom_google_maps_android_data_Geometry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The geometry reference is wrapped as IGeometry without taking ownership of Java's
			// reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGeometry (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setGeometry, resolved on the first call.
		/// </summary>
		static IntPtr id_setGeometry_Lcom_google_maps_android_data_Geometry_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='setGeometry' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.data.Geometry']]"
		[Register ("setGeometry", "(Lcom/google/maps/android/data/Geometry;)V", "GetSetGeometry_Lcom_google_maps_android_data_Geometry_Handler")]
		public virtual unsafe void SetGeometry (global::Android.Gms.Maps.Utils.Data.IGeometry? p0)
		{
			if (id_setGeometry_Lcom_google_maps_android_data_Geometry_ == IntPtr.Zero)
				id_setGeometry_Lcom_google_maps_android_data_Geometry_ = JNIEnv.GetMethodID (class_ref, "setGeometry", "(Lcom/google/maps/android/data/Geometry;)V");
			// One slot holding the geometry's handle. A null p0 is passed in this same slot.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For the exact type the call is virtual; for a subclass it is nonvirtual on
			// ThresholdClass, avoiding a loop back through n_SetGeometry.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setGeometry_Lcom_google_maps_android_data_Geometry_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGeometry", "(Lcom/google/maps/android/data/Geometry;)V"), __args);
		}

		/// <summary>
		/// Callback cache for setProperty, whose delegate takes two string references and returns
		/// one.
		/// </summary>
		static global::System.Delegate? cb_setProperty_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_setProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings, calls the managed SetProperty and returns its result as a
		/// new Java string.
		/// </summary>
		static IntPtr n_SetProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both strings are read without taking ownership, because the Java caller still owns
			// them.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.SetProperty (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setProperty, zero until the first call.
		/// </summary>
		static IntPtr id_setProperty_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='setProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetSetProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string? SetProperty (string? p0, string? p1)
		{
			if (id_setProperty_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setProperty_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// The two arguments become separate Java string local references, placed in slots 0
			// and 1 in the Java parameter order.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				string? __ret;
				// Same dispatch rule as the other methods. The returned Java string is converted
				// and its local reference taken over by GetString.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_setProperty_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle,  ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Both argument references are freed on every exit, including when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Callback cache for update, the one method of the Java Observer interface this class
		/// implements.
		/// </summary>
		static global::System.Delegate? cb_update_Ljava_util_Observable_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetUpdate_Ljava_util_Observable_Ljava_lang_Object_Handler ()
		{
			if (cb_update_Ljava_util_Observable_Ljava_lang_Object_ == null)
				cb_update_Ljava_util_Observable_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Update_Ljava_util_Observable_Ljava_lang_Object_);
			return cb_update_Ljava_util_Observable_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java invokes this when the observer is notified and the object is a managed subclass. It
		/// forwards both arguments to the managed Update.
		/// </summary>
		static void n_Update_Ljava_util_Observable_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.GeoJson.GeoJsonFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The notifier and its argument are wrapped without ownership. p1 arrives as a plain
			// Java object, so an override must cast it to whatever type the notifier sends.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Observable> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Update (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of update, resolved on the first call from managed code.
		/// </summary>
		static IntPtr id_update_Ljava_util_Observable_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.geojson']/class[@name='GeoJsonFeature']/method[@name='update' and count(parameter)=2 and parameter[1][@type='java.util.Observable'] and parameter[2][@type='java.lang.Object']]"
		[Register ("update", "(Ljava/util/Observable;Ljava/lang/Object;)V", "GetUpdate_Ljava_util_Observable_Ljava_lang_Object_Handler")]
		public virtual unsafe void Update (global::Java.Util.Observable? p0, global::Java.Lang.Object? p1)
		{
			if (id_update_Ljava_util_Observable_Ljava_lang_Object_ == IntPtr.Zero)
				id_update_Ljava_util_Observable_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "update", "(Ljava/util/Observable;Ljava/lang/Object;)V");
			// Two slots in Java order, the Observable first and its argument second; either may
			// hold a null handle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// For the exact type the call is virtual; for a subclass it is nonvirtual on
			// ThresholdClass, so an override that calls base does not loop back through n_Update.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_update_Ljava_util_Observable_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Ljava/util/Observable;Ljava/lang/Object;)V"), __args);
		}

	}
}
