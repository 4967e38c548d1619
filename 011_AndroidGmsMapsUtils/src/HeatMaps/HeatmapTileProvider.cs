/*
 * Exposes a Java heatmap tile provider and its nested builder to managed code through JNI. Each
 * managed call resolves the Java class through class_ref, caches the method ID in a static field
 * on first use, packs its arguments into a stack JValue array and invokes the Java method. Any
 * returned object reference is wrapped as a managed peer. The reverse path runs through the static
 * n_ callbacks: when a managed subclass overrides a method, Java reaches that override through the
 * handler delegate named in the Register attribute, which rebuilds the managed arguments and calls
 * the virtual method. Builder setters each return a Builder so calls can chain, and Build yields
 * the provider.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.HeatMaps
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']"
	[global::Android.Runtime.Register("com/google/maps/android/heatmaps/HeatmapTileProvider", DoNotGenerateAcw=true)]
	public class HeatmapTileProvider : global::Java.Lang.Object, global::Android.Gms.Maps.Model.ITileProvider
	{
		/// <summary>
		/// Cached JNI field ID for the Java static DEFAULT_GRADIENT; it stays IntPtr.Zero until
		/// DefaultGradient is first read, after which the lookup is skipped.
		/// </summary>
		static IntPtr DEFAULT_GRADIENT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']/field[@name='DEFAULT_GRADIENT']"
		[Register ("DEFAULT_GRADIENT")]
		public static global::Android.Gms.Maps.Utils.HeatMaps.Gradient DefaultGradient {
			get {
				// Only the field ID is cached; the field value is read again on every access, so
				// the getter returns whatever Gradient Java holds at that moment rather than a
				// stored managed copy.
				if (DEFAULT_GRADIENT_jfieldId == IntPtr.Zero)
					DEFAULT_GRADIENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_GRADIENT", "Lcom/google/maps/android/heatmaps/Gradient;");
				// GetStaticObjectField yields a new local reference to the Gradient object, one
				// per access.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_GRADIENT_jfieldId);
				// TransferLocalRef gives that local reference to the wrapping step, so each read
				// hands off its own reference instead of leaving it behind in the JNI frame.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.Gradient> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']/field[@name='DEFAULT_OPACITY']"
		[Register ("DEFAULT_OPACITY")]
		public const double DefaultOpacity = (double) 0.7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']/field[@name='DEFAULT_RADIUS']"
		[Register ("DEFAULT_RADIUS")]
		public const int DefaultRadius = (int) 20;
		/// <summary>
		/// Holds the Java class handle that the first FindClass call fills in; new hides the base
		/// field of the same name so this type keeps its own handle, separate from Builder's.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class by its JNI name and stores the result in
				// java_class_handle, so later reads of class_ref reuse it instead of searching
				// again.
				return JNIEnv.FindClass ("com/google/maps/android/heatmaps/HeatmapTileProvider", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together mark the boundary between this binding and
		/// managed subclasses; every instance method compares GetType() with ThresholdType to
		/// choose virtual or non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Exactly typeof(HeatmapTileProvider), so any managed subclass produces a different
		/// GetType() and takes the non-virtual branch in each method.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HeatmapTileProvider); }
		}

		/// <summary>
		/// Wraps an existing Java object given by javaReference; transfer says whether this wrapper
		/// takes over that reference or leaves it with the caller. There is no public constructor
		/// here, so Builder.Build is the shown way to obtain an instance.
		/// </summary>
		protected HeatmapTileProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The delegate is kept in a static field so it stays reachable for as long as Java may
		/// call through it; GetGetTile_IIIHandler creates it on first request.
		/// </summary>
		static Delegate cb_getTile_III;
		/// <summary>
		/// Method ID for Java getTile, resolved against class_ref on the first GetTile call and
		/// reused afterwards.
		/// </summary>
		static IntPtr id_getTile_III;
		/// <summary>
		/// Java calls this when a managed subclass overrides GetTile; it converts the raw JNI
		/// arguments back into a managed call.
		/// </summary>
		static IntPtr n_GetTile_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			// DoNotTransfer because the this reference belongs to the current JNI call frame; the
			// wrapper must not release it.
			global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual call lands in the managed override; ToLocalJniHandle turns the resulting
			// Tile into a fresh local reference that Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetTile (p0, p1, p2));
		}

		static Delegate GetGetTile_IIIHandler ()
		{
			// The Register attribute names this handler; the JNINativeWrapper delegate is built
			// once and then returned on every later request.
			if (cb_getTile_III == null)
				cb_getTile_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr>) n_GetTile_III);
			return cb_getTile_III;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']/method[@name='getTile' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getTile", "(III)Lcom/google/android/gms/maps/model/Tile;", "GetGetTile_IIIHandler")]
		public virtual unsafe global::Android.Gms.Maps.Model.Tile GetTile (int p0, int p1, int p2)
		{
			// Tracing GetTile(1, 2, 3): the ID is fetched once, the three JValues hold 1, 2 and 3
			// in that order, Java getTile receives them in the same order, and the returned Tile
			// local reference is wrapped with TransferLocalRef.
			if (id_getTile_III == IntPtr.Zero)
				id_getTile_III = JNIEnv.GetMethodID (class_ref, "getTile", "(III)Lcom/google/android/gms/maps/model/Tile;");
			// stackalloc keeps the three-slot argument block on the stack for the duration of the
			// call, so no heap allocation or pinning is involved.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The exact type uses ordinary virtual dispatch. A managed subclass instead gets
			// CallNonvirtualObjectMethod on ThresholdClass, running this class's Java getTile; a
			// virtual call would reach the subclass's Java override, which calls n_GetTile_III and
			// so the managed override again, and a base.GetTile call from that override would
			// recurse without end. On this branch the method ID is looked up on each call rather
			// than cached.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Tile> (JNIEnv.CallObjectMethod (Handle, id_getTile_III, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Tile> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTile", "(III)Lcom/google/android/gms/maps/model/Tile;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setData_Ljava_util_Collection_;
		static IntPtr id_setData_Ljava_util_Collection_;
		static void n_SetData_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer for this and the collection alike: both references belong to the Java
			// caller's frame.
			global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the incoming Java collection as an ICollection of LatLng so the
			// managed SetData override can consume it.
			global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.LatLng> p0 = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.LatLng>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetData (p0);
		}

		static Delegate GetSetData_Ljava_util_Collection_Handler ()
		{
			if (cb_setData_Ljava_util_Collection_ == null)
				cb_setData_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_Ljava_util_Collection_);
			return cb_setData_Ljava_util_Collection_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("setData", "(Ljava/util/Collection;)V", "GetSetData_Ljava_util_Collection_Handler")]
		public virtual unsafe void SetData (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.LatLng> p0)
		{
			// SetData and SetWeightedData share the JNI signature (Ljava/util/Collection;)V
			// because Java erases generic element types; only the method name selects which Java
			// method runs, so a mismatch between name and element type would not fail at lookup.
			if (id_setData_Ljava_util_Collection_ == IntPtr.Zero)
				id_setData_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "setData", "(Ljava/util/Collection;)V");
			// ToLocalJniHandle produces a Java collection local reference for p0; it is valid only
			// inside this native frame and must be released explicitly.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (p0);
			// The try block guarantees the release below runs even when the Java call throws, so
			// repeated calls do not pile up local references in the frame.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setData_Ljava_util_Collection_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setData", "(Ljava/util/Collection;)V"), __args);
			} finally {
				// Deleting after the call, not before, keeps the collection reference valid for
				// the whole of Java setData.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setGradient_Lcom_google_maps_android_heatmaps_Gradient_;
		static IntPtr id_setGradient_Lcom_google_maps_android_heatmaps_Gradient_;
		static void n_SetGradient_Lcom_google_maps_android_heatmaps_Gradient_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Gradient argument is wrapped without taking ownership, because the reference
			// belongs to the Java caller.
			global::Android.Gms.Maps.Utils.HeatMaps.Gradient p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.Gradient> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGradient (p0);
		}

		static Delegate GetSetGradient_Lcom_google_maps_android_heatmaps_Gradient_Handler ()
		{
			if (cb_setGradient_Lcom_google_maps_android_heatmaps_Gradient_ == null)
				cb_setGradient_Lcom_google_maps_android_heatmaps_Gradient_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGradient_Lcom_google_maps_android_heatmaps_Gradient_);
			return cb_setGradient_Lcom_google_maps_android_heatmaps_Gradient_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']/method[@name='setGradient' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.heatmaps.Gradient']]"
		[Register ("setGradient", "(Lcom/google/maps/android/heatmaps/Gradient;)V", "GetSetGradient_Lcom_google_maps_android_heatmaps_Gradient_Handler")]
		public virtual unsafe void SetGradient (global::Android.Gms.Maps.Utils.HeatMaps.Gradient p0)
		{
			// Same lazy ID lookup and dispatch split as GetTile, for a single Gradient argument.
			if (id_setGradient_Lcom_google_maps_android_heatmaps_Gradient_ == IntPtr.Zero)
				id_setGradient_Lcom_google_maps_android_heatmaps_Gradient_ = JNIEnv.GetMethodID (class_ref, "setGradient", "(Lcom/google/maps/android/heatmaps/Gradient;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue built from p0 carries the Gradient's existing handle, so no new local
			// reference is created and, unlike SetData, no finally cleanup is needed.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setGradient_Lcom_google_maps_android_heatmaps_Gradient_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGradient", "(Lcom/google/maps/android/heatmaps/Gradient;)V"), __args);
		}

		static Delegate cb_setOpacity_D;
		static IntPtr id_setOpacity_D;
		static void n_SetOpacity_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A double crosses JNI as a primitive, so p0 reaches the managed override with no
			// conversion step.
			__this.SetOpacity (p0);
		}

		static Delegate GetSetOpacity_DHandler ()
		{
			if (cb_setOpacity_D == null)
				cb_setOpacity_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetOpacity_D);
			return cb_setOpacity_D;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']/method[@name='setOpacity' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setOpacity", "(D)V", "GetSetOpacity_DHandler")]
		public virtual unsafe void SetOpacity (double p0)
		{
			// Single-double setter; for example SetOpacity(DefaultOpacity) places 0.7 in the only
			// JValue slot and passes it to Java setOpacity unchanged.
			if (id_setOpacity_D == IntPtr.Zero)
				id_setOpacity_D = JNIEnv.GetMethodID (class_ref, "setOpacity", "(D)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same rule as in GetTile: a managed subclass is routed non-virtually to the Java
			// implementation so its own override is not re-entered.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOpacity_D, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOpacity", "(D)V"), __args);
		}

		static Delegate cb_setRadius_I;
		static IntPtr id_setRadius_I;
		static void n_SetRadius_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int reaches the managed SetRadius override directly; nothing needs releasing
			// afterwards.
			__this.SetRadius (p0);
		}

		static Delegate GetSetRadius_IHandler ()
		{
			if (cb_setRadius_I == null)
				cb_setRadius_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRadius_I);
			return cb_setRadius_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']/method[@name='setRadius' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setRadius", "(I)V", "GetSetRadius_IHandler")]
		public virtual unsafe void SetRadius (int p0)
		{
			// Single-int setter; for example SetRadius(DefaultRadius) passes 20 as the only
			// argument, with the ID resolved once against class_ref.
			if (id_setRadius_I == IntPtr.Zero)
				id_setRadius_I = JNIEnv.GetMethodID (class_ref, "setRadius", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Virtual call for the exact type, non-virtual call through ThresholdClass for
			// subclasses, with the ID looked up fresh on that branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setRadius_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRadius", "(I)V"), __args);
		}

		static Delegate cb_setWeightedData_Ljava_util_Collection_;
		static IntPtr id_setWeightedData_Ljava_util_Collection_;
		static void n_SetWeightedData_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same wrapping as n_SetData, but the element type is WeightedLatLng, matching the
			// managed SetWeightedData parameter.
			global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng> p0 = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetWeightedData (p0);
		}

		static Delegate GetSetWeightedData_Ljava_util_Collection_Handler ()
		{
			if (cb_setWeightedData_Ljava_util_Collection_ == null)
				cb_setWeightedData_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWeightedData_Ljava_util_Collection_);
			return cb_setWeightedData_Ljava_util_Collection_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider']/method[@name='setWeightedData' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("setWeightedData", "(Ljava/util/Collection;)V", "GetSetWeightedData_Ljava_util_Collection_Handler")]
		public virtual unsafe void SetWeightedData (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng> p0)
		{
			if (id_setWeightedData_Ljava_util_Collection_ == IntPtr.Zero)
				id_setWeightedData_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "setWeightedData", "(Ljava/util/Collection;)V");
			// Converts the WeightedLatLng collection into a Java collection local reference; the
			// finally block below releases it whether or not setWeightedData throws.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setWeightedData_Ljava_util_Collection_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWeightedData", "(Ljava/util/Collection;)V"), __args);
			} finally {
				// Released only after the Java call has returned, so the collection stays valid
				// for its full duration.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider.Builder']"
		[global::Android.Runtime.Register ("com/google/maps/android/heatmaps/HeatmapTileProvider$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// Builder's own class handle, independent of the outer provider's java_class_handle.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The $ form is how JNI names the nested Java class
					// HeatmapTileProvider.Builder.
					return JNIEnv.FindClass ("com/google/maps/android/heatmaps/HeatmapTileProvider$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used by the non-virtual branches below so that managed Builder subclasses call the
			/// Java builder's own methods.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				// Exactly typeof(HeatmapTileProvider.Builder); any managed subclass compares
				// unequal and takes the non-virtual path.
				get { return typeof (HeatmapTileProvider.Builder); }
			}

			/// <summary>
			/// Wraps an existing Java builder object, with transfer deciding whether this wrapper
			/// takes over the reference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Method ID for the no-argument Java constructor, only used when the exact Builder
			/// type is constructed.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider.Builder']/constructor[@name='HeatmapTileProvider.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle here means this peer is already bound to a Java object, so
				// returning early avoids creating a second Java instance.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a managed subclass, StartCreateInstance is given the subclass type, so
					// the Java object created belongs to the class registered for that subclass
					// rather than the plain builder, letting Java-side overrides reach managed
					// code.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Creation is split in two: SetHandle binds the new object to this wrapper
						// before FinishCreateInstance runs the "()V" constructor, so the binding
						// already exists if that constructor calls back into managed code.
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// Plain Builder path: the constructor ID is resolved once against class_ref
					// and then reused for every new Builder.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// TransferLocalRef lets SetHandle take over the local reference from
					// StartCreateInstance, so this wrapper becomes responsible for it.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			static Delegate cb_build;
			static IntPtr id_build;
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// The builder reference belongs to the Java caller, hence DoNotTransfer.
				global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Build's managed result is handed back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			static Delegate GetBuildHandler ()
			{
				// Created once and cached so the delegate Java calls through stays alive.
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/google/maps/android/heatmaps/HeatmapTileProvider;", "GetBuildHandler")]
			public virtual global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider Build ()
			{
				// Returns the managed wrapper for the provider object Java build produces from
				// this builder's settings, wrapped with TransferLocalRef.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/maps/android/heatmaps/HeatmapTileProvider;");
				// A managed subclass calls the Java builder's build non-virtually, avoiding a loop
				// back into its own override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/google/maps/android/heatmaps/HeatmapTileProvider;")), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_data_Ljava_util_Collection_;
			static IntPtr id_data_Ljava_util_Collection_;
			static IntPtr n_Data_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The incoming Java collection is exposed to the managed Data override as an
				// ICollection of LatLng without taking ownership.
				global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.LatLng> p0 = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.LatLng>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				// The Builder the override returns is converted into a local reference, since Java
				// expects a builder back for chaining.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Data (p0));
				return __ret;
			}

			static Delegate GetData_Ljava_util_Collection_Handler ()
			{
				if (cb_data_Ljava_util_Collection_ == null)
					cb_data_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Data_Ljava_util_Collection_);
				return cb_data_Ljava_util_Collection_;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider.Builder']/method[@name='data' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
			[Register ("data", "(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetData_Ljava_util_Collection_Handler")]
			public virtual unsafe global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder Data (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Model.LatLng> p0)
			{
				// Same collection handling as SetData, except Java returns a Builder, so the
				// result is wrapped before the argument reference is released.
				if (id_data_Ljava_util_Collection_ == IntPtr.Zero)
					id_data_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "data", "(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;");
				IntPtr native_p0 = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// The result is kept in __ret so the return happens inside the try; the
					// finally block then deletes the argument reference only after the returned
					// builder has been wrapped.
					global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallObjectMethod  (Handle, id_data_Ljava_util_Collection_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "data", "(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Runs on both the normal and the exception path, releasing the collection
					// local reference made from p0.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_gradient_Lcom_google_maps_android_heatmaps_Gradient_;
			static IntPtr id_gradient_Lcom_google_maps_android_heatmaps_Gradient_;
			static IntPtr n_Gradient_Lcom_google_maps_android_heatmaps_Gradient_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Gradient argument is wrapped without ownership before being passed to the
				// managed Gradient override.
				global::Android.Gms.Maps.Utils.HeatMaps.Gradient p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.Gradient> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The override's returned Builder goes back to Java as a new local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Gradient (p0));
				return __ret;
			}

			static Delegate GetGradient_Lcom_google_maps_android_heatmaps_Gradient_Handler ()
			{
				if (cb_gradient_Lcom_google_maps_android_heatmaps_Gradient_ == null)
					cb_gradient_Lcom_google_maps_android_heatmaps_Gradient_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Gradient_Lcom_google_maps_android_heatmaps_Gradient_);
				return cb_gradient_Lcom_google_maps_android_heatmaps_Gradient_;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider.Builder']/method[@name='gradient' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.heatmaps.Gradient']]"
			[Register ("gradient", "(Lcom/google/maps/android/heatmaps/Gradient;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetGradient_Lcom_google_maps_android_heatmaps_Gradient_Handler")]
			public virtual unsafe global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder Gradient (global::Android.Gms.Maps.Utils.HeatMaps.Gradient p0)
			{
				// No collection conversion here, so no try/finally is needed; the Gradient's
				// existing handle goes straight into the JValue.
				if (id_gradient_Lcom_google_maps_android_heatmaps_Gradient_ == IntPtr.Zero)
					id_gradient_Lcom_google_maps_android_heatmaps_Gradient_ = JNIEnv.GetMethodID (class_ref, "gradient", "(Lcom/google/maps/android/heatmaps/Gradient;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallObjectMethod  (Handle, id_gradient_Lcom_google_maps_android_heatmaps_Gradient_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "gradient", "(Lcom/google/maps/android/heatmaps/Gradient;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				// Returns the wrapper for the builder Java hands back, which lets calls such as
				// Gradient(g).Opacity(0.5) chain.
				return __ret;
			}

			static Delegate cb_opacity_D;
			static IntPtr id_opacity_D;
			static IntPtr n_Opacity_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Opacity's returned Builder becomes the local reference Java gets back from this
				// callback.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Opacity (p0));
				return __ret;
			}

			static Delegate GetOpacity_DHandler ()
			{
				if (cb_opacity_D == null)
					cb_opacity_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_Opacity_D);
				return cb_opacity_D;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider.Builder']/method[@name='opacity' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("opacity", "(D)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetOpacity_DHandler")]
			public virtual unsafe global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder Opacity (double p0)
			{
				// Single-double builder step; for example Opacity(DefaultOpacity) passes 0.7 and
				// returns a wrapper for the builder Java returns.
				if (id_opacity_D == IntPtr.Zero)
					id_opacity_D = JNIEnv.GetMethodID (class_ref, "opacity", "(D)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Exact Builder type uses a virtual call; a subclass is routed non-virtually to
				// the Java builder's opacity.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallObjectMethod  (Handle, id_opacity_D, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "opacity", "(D)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_radius_I;
			static IntPtr id_radius_I;
			static IntPtr n_Radius_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed Radius result is turned into a local reference for the Java caller.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Radius (p0));
				return __ret;
			}

			static Delegate GetRadius_IHandler ()
			{
				if (cb_radius_I == null)
					cb_radius_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Radius_I);
				return cb_radius_I;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider.Builder']/method[@name='radius' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("radius", "(I)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetRadius_IHandler")]
			public virtual unsafe global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder Radius (int p0)
			{
				// Single-int builder step; for example Radius(DefaultRadius) passes 20, and the
				// returned wrapper allows a following call such as Build().
				if (id_radius_I == IntPtr.Zero)
					id_radius_I = JNIEnv.GetMethodID (class_ref, "radius", "(I)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Virtual call for the exact type, non-virtual call through ThresholdClass for a
				// subclass, with the ID looked up fresh on that branch.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallObjectMethod  (Handle, id_radius_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "radius", "(I)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_weightedData_Ljava_util_Collection_;
			static IntPtr id_weightedData_Ljava_util_Collection_;
			static IntPtr n_WeightedData_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java collection is wrapped as an ICollection of WeightedLatLng, leaving
				// ownership with the Java caller.
				global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng> p0 = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				// The managed WeightedData result returns to Java as a new local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WeightedData (p0));
				return __ret;
			}

			static Delegate GetWeightedData_Ljava_util_Collection_Handler ()
			{
				if (cb_weightedData_Ljava_util_Collection_ == null)
					cb_weightedData_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WeightedData_Ljava_util_Collection_);
				return cb_weightedData_Ljava_util_Collection_;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.heatmaps']/class[@name='HeatmapTileProvider.Builder']/method[@name='weightedData' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
			[Register ("weightedData", "(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;", "GetWeightedData_Ljava_util_Collection_Handler")]
			public virtual unsafe global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder WeightedData (global::System.Collections.Generic.ICollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng> p0)
			{
				// weightedData shares the (Ljava/util/Collection;) parameter form with data
				// because of erasure; only the method name tells the two apart.
				if (id_weightedData_Ljava_util_Collection_ == IntPtr.Zero)
					id_weightedData_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "weightedData", "(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;");
				// Converts the weighted collection into a local reference that the finally block
				// below must release.
				IntPtr native_p0 = global::Android.Runtime.JavaCollection<global::Android.Gms.Maps.Utils.HeatMaps.WeightedLatLng>.ToLocalJniHandle (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder __ret;
					// Exact type dispatches virtually, subclasses non-virtually, and either way
					// the returned builder is wrapped before the argument is freed.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallObjectMethod  (Handle, id_weightedData_Ljava_util_Collection_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.HeatMaps.HeatmapTileProvider.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "weightedData", "(Ljava/util/Collection;)Lcom/google/maps/android/heatmaps/HeatmapTileProvider$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Runs after the returned builder has been wrapped, and also on the exception
					// path, so the collection local reference never outlives the call.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

		}
	}
}
#pragma warning restore 1591
