/*
 * Exposes a Java style object to managed code, covering three protected option fields, a rotation
 * getter and five setters for line, polygon and marker appearance. Every member caches its JNI
 * field or method ID in a static field the first time it runs, and those caches are shared by all
 * instances. Each call chooses between a virtual and a nonvirtual Java call by comparing the
 * runtime type with ThresholdType, so that managed subclasses reach the Java base implementation.
 * The private handler and n_ methods go the other way: they let Java call into managed overrides
 * of the same methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data
{
    //
    // Summary:
    //     A Style contains information about text, image, line and polygon styles for an
    //     associated feature.
    [global::Android.Runtime.Register("com/google/maps/android/data/Style", DoNotGenerateAcw = true)]
    public abstract class Style : global::Java.Util.Observable
    {

        //
        // Summary:
        //     Hold markerOptions when necessary, maybe for hotspot calculation.
        [Register("mMarkerOptions")]
        protected global::Android.Gms.Maps.Model.MarkerOptions MMarkerOptions
        {
            // Reads the Java field directly rather than through a Java method, so no Java-side
            // logic runs; the getter and the setter each fetch the field ID if it is still
            // missing, so either may run first.
            get
            {
                if (mMarkerOptions_jfieldId == System.IntPtr.Zero)
                {
                    mMarkerOptions_jfieldId = JNIEnv.GetFieldID(class_ref, "mMarkerOptions", "Lcom/google/android/gms/maps/model/MarkerOptions;");
                }

                // The returned local reference is handed to GetObject with TransferLocalRef, which
                // takes ownership of it, so no explicit DeleteLocalRef is needed here; a null Java
                // field yields null.
                System.IntPtr @object = JNIEnv.GetObjectField(base.Handle, mMarkerOptions_jfieldId);
                return Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions>(@object, JniHandleOwnership.TransferLocalRef);
            }
            // The setter makes a temporary local reference to the value, stores it in the Java
            // field and then deletes only the local reference; the Java field keeps its own
            // reference to the object.
            set
            {
                if (mMarkerOptions_jfieldId == System.IntPtr.Zero)
                {
                    mMarkerOptions_jfieldId = JNIEnv.GetFieldID(class_ref, "mMarkerOptions", "Lcom/google/android/gms/maps/model/MarkerOptions;");
                }

                IntPtr value2 = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(base.Handle, mMarkerOptions_jfieldId, value2);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(value2);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/field[@name='mMarkerOptions']"
        private static IntPtr mMarkerOptions_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/field[@name='mPolygonOptions']"
        private static IntPtr mPolygonOptions_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/field[@name='mPolylineOptions']"
        private static IntPtr mPolylineOptions_jfieldId;

        //
        // Summary:
        //     Hold polygonOptions when necessary
        [Register("mPolygonOptions")]
        protected global::Android.Gms.Maps.Model.PolygonOptions MPolygonOptions
        {
            // Follows the same lazy field-ID lookup and ownership rules as MMarkerOptions, applied
            // to the polygon options field.
            get
            {
                if (mPolygonOptions_jfieldId == System.IntPtr.Zero)
                {
                    mPolygonOptions_jfieldId = JNIEnv.GetFieldID(class_ref, "mPolygonOptions", "Lcom/google/android/gms/maps/model/PolygonOptions;");
                }

                System.IntPtr @object = JNIEnv.GetObjectField(base.Handle, mPolygonOptions_jfieldId);
                return Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolygonOptions>(@object, JniHandleOwnership.TransferLocalRef);
            }
            // The local handle is deleted in finally, so a failing SetField does not leak it.
            set
            {
                if (mPolygonOptions_jfieldId == System.IntPtr.Zero)
                {
                    mPolygonOptions_jfieldId = JNIEnv.GetFieldID(class_ref, "mPolygonOptions", "Lcom/google/android/gms/maps/model/PolygonOptions;");
                }

                IntPtr value2 = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(base.Handle, mPolygonOptions_jfieldId, value2);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(value2);
                }
            }
        }

        //
        // Summary:
        //     Holds polylineOptions when necessary
        [Register("mPolylineOptions")]
        protected global::Android.Gms.Maps.Model.PolylineOptions MPolylineOptions
        {
            // Follows the same pattern for the polyline options field; its field ID is cached
            // separately from the other two.
            get
            {
                if (mPolylineOptions_jfieldId == System.IntPtr.Zero)
                {
                    mPolylineOptions_jfieldId = JNIEnv.GetFieldID(class_ref, "mPolylineOptions", "Lcom/google/android/gms/maps/model/PolylineOptions;");
                }

                System.IntPtr @object = JNIEnv.GetObjectField(base.Handle, mPolylineOptions_jfieldId);
                return Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.PolylineOptions>(@object, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (mPolylineOptions_jfieldId == System.IntPtr.Zero)
                {
                    mPolylineOptions_jfieldId = JNIEnv.GetFieldID(class_ref, "mPolylineOptions", "Lcom/google/android/gms/maps/model/PolylineOptions;");
                }

                IntPtr value2 = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(base.Handle, mPolylineOptions_jfieldId, value2);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(value2);
                }
            }
        }

        /// <summary>
        /// Resolves the Java class once and stores it in java_class_handle; every method and field
        /// lookup in this class goes through it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/google/maps/android/data/Style", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark the Java class and managed type whose methods this
        /// wrapper binds directly, and they drive the virtual-or-nonvirtual choice in each method
        /// below.
        /// </summary>
        protected override IntPtr ThresholdClass => class_ref;

        protected override Type ThresholdType => typeof(Style);

        /// <summary>
        /// Lets the runtime wrap a Java object that already exists, for example when the object
        /// comes back from Java.
        /// </summary>
        protected Style(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        //
        // Summary:
        //     Constructor
        [Register(".ctor", "()V", "")]
        public Style()
              : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object was created elsewhere, so
            // construction stops here.
            if (base.Handle == IntPtr.Zero)
            {
                // For a managed subclass the Java instance is created from the subclass type, so
                // that Java calls to overridden methods can reach the managed code; the exact
                // Style type uses the cached no-argument constructor ID instead.
                if (base.GetType() != typeof(Style))
                {
                    SetHandle(JNIEnv.StartCreateInstance(base.GetType(), "()V", new JValue[0] { }), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(base.Handle, "()V", new JValue[0] { });
                }
                else
                {
                    if (id_ctor == IntPtr.Zero)
                    {
                        id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                    }

                    SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0] { }), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(base.Handle, class_ref, id_ctor, new JValue[0] { });
                }
            }
        }

        //
        // Summary:
        //     Rotation in degrees for a point image style.
        //  Returns
        //     Rotation.
        public virtual float Rotation
        {
            // The Register entry names GetGetRotationHandler, which links a managed override of
            // this getter to calls made from Java.
            [Register("getRotation", "()F", "GetGetRotationHandler")]
            get
            {
                if (id_getRotation == IntPtr.Zero)
                {
                    id_getRotation = JNIEnv.GetMethodID(class_ref, "getRotation", "()F");
                }

                // When the runtime type equals ThresholdType the call is a normal virtual Java
                // call. For example, with a managed subclass MyStyle, GetType() is MyStyle but
                // ThresholdType is Style, so the call goes nonvirtually to the Java Style class
                // and does not dispatch back into the managed override.
                if (GetType() == ThresholdType)
                {
                    return JNIEnv.CallFloatMethod(base.Handle, id_getRotation);
                }

                // In this branch the method ID is looked up on ThresholdClass on every call rather
                // than read from id_getRotation.
                return JNIEnv.CallNonvirtualFloatMethod(base.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRotation", "()F"));
            }
        }

        //
        // Summary:
        //     Sets a strokeWidth for a LineString.
        //
        // Parameters:
        //   p0:
        //     float greater than 0 corresponding to LineString's strokeWidth.
        [Register("setLineStringWidth", "(F)V", "GetSetLineStringWidth_FHandler")]
        public virtual unsafe void SetLineStringWidth(float p0)
        {
            if (id_setLineStringWidth_F == IntPtr.Zero)
            {
                id_setLineStringWidth_F = JNIEnv.GetMethodID(class_ref, "setLineStringWidth", "(F)V");
            }

            // The single argument is packed on the stack in the order of the (F)V signature;
            // nothing needs freeing because a float is passed by value.
            JValue* ptr = stackalloc JValue[1];
            ptr[0] = new JValue(p0);
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(base.Handle, id_setLineStringWidth_F, ptr);
            }
            else
            {
                JNIEnv.CallNonvirtualVoidMethod(base.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLineStringWidth", "(F)V"), ptr);
            }
        }

        //
        // Summary:
        //     Sets a specific anchor on a marker based on style features.
        //
        // Parameters:
        //   p0:
        //     Specified according the KML Specification, fraction of the icon width to the left
        //     side of the point where the marker is to be anchored with (0,0) being upper left
        //     corner of icon.
        //
        //   p1:
        //     Specified according the KML Specification, fraction of the icon height from the
        //     bottom of the point where the marker is to be anchored with (0,0) being upper
        //     left corner of icon.
        //
        //   p2:
        //     Specifies xUnits hotSpot is defined in.
        //
        //   p3:
        //     Specifies yUnits hotSpot is defined in.
        [Register("setMarkerHotSpot", "(FFLjava/lang/String;Ljava/lang/String;)V", "GetSetMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void SetMarkerHotSpot(float p0, float p1, string p2, string p3)
        {
            if (id_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
            {
                id_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setMarkerHotSpot", "(FFLjava/lang/String;Ljava/lang/String;)V");
            }

            // Both Java strings are made before the try, and both are deleted in the finally block
            // whatever branch runs.
            IntPtr intPtr = JNIEnv.NewString(p2);
            IntPtr intPtr2 = JNIEnv.NewString(p3);
            try
            {
                // Slots follow the JNI signature order, two floats and then two strings; passing
                // them in another order would not match the Java method.
                JValue* ptr = stackalloc JValue[4];
                ptr[0] = new JValue(p0);
                ptr[1] = new JValue(p1);
                ptr[2] = new JValue(intPtr);
                ptr[3] = new JValue(intPtr2);
                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(base.Handle, id_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_, ptr);
                    // Returning inside try still runs the finally block, so the local string
                    // references are freed on this path as well.
                    return;
                }

                JNIEnv.CallNonvirtualVoidMethod(base.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setMarkerHotSpot", "(FFLjava/lang/String;Ljava/lang/String;)V"), ptr);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(intPtr);
                JNIEnv.DeleteLocalRef(intPtr2);
            }
        }

        //
        // Summary:
        //     Sets the rotation of a marker.
        //
        // Parameters:
        //   p0:
        //     Rotation in degrees for a point image style.
        [Register("setMarkerRotation", "(F)V", "GetSetMarkerRotation_FHandler")]
        public virtual unsafe void SetMarkerRotation(float p0)
        {
            if (id_setMarkerRotation_F == IntPtr.Zero)
            {
                id_setMarkerRotation_F = JNIEnv.GetMethodID(class_ref, "setMarkerRotation", "(F)V");
            }

            JValue* ptr = stackalloc JValue[1];
            ptr[0] = new JValue(p0);
            // Same dispatch rule as the other setters: virtual call for the exact threshold type,
            // nonvirtual call on ThresholdClass for managed subclasses.
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(base.Handle, id_setMarkerRotation_F, ptr);
            }
            else
            {
                JNIEnv.CallNonvirtualVoidMethod(base.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setMarkerRotation", "(F)V"), ptr);
            }
        }

        //
        // Summary:
        //     Sets color of a polygon's.
        //
        //     This method will cause the Style to call notifyObservers.
        //
        // Parameters:
        //   p0:
        //     int corresponding to the polygon's fill color setting.
        [Register("setPolygonFillColor", "(I)V", "GetSetPolygonFillColor_IHandler")]
        public virtual unsafe void SetPolygonFillColor(int p0)
        {
            if (id_setPolygonFillColor_I == IntPtr.Zero)
            {
                id_setPolygonFillColor_I = JNIEnv.GetMethodID(class_ref, "setPolygonFillColor", "(I)V");
            }

            JValue* ptr = stackalloc JValue[1];
            ptr[0] = new JValue(p0);
            // The color goes through unchanged as a Java int, so a packed color value keeps all of
            // its bits.
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(base.Handle, id_setPolygonFillColor_I, ptr);
            }
            else
            {
                JNIEnv.CallNonvirtualVoidMethod(base.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPolygonFillColor", "(I)V"), ptr);
            }
        }

        //
        // Summary:
        //     Sets a strokeWidth for a Polygon.
        //
        // Parameters:
        //   p0:
        //     float greater than 0 corresponding to Polygon's strokeWidth.
        [Register("setPolygonStrokeWidth", "(F)V", "GetSetPolygonStrokeWidth_FHandler")]
        public virtual unsafe void SetPolygonStrokeWidth(float p0)
        {
            if (id_setPolygonStrokeWidth_F == IntPtr.Zero)
            {
                id_setPolygonStrokeWidth_F = JNIEnv.GetMethodID(class_ref, "setPolygonStrokeWidth", "(F)V");
            }

            JValue* ptr = stackalloc JValue[1];
            ptr[0] = new JValue(p0);
            // The width value is not checked here; any range rule is left to the Java method.
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(base.Handle, id_setPolygonStrokeWidth_F, ptr);
            }
            else
            {
                JNIEnv.CallNonvirtualVoidMethod(base.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPolygonStrokeWidth", "(F)V"), ptr);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setMarkerHotSpot' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        private static Delegate GetSetMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_Handler()
        {
            // The delegate is built once and cached in
            // cb_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_;
            // JNINativeWrapper.CreateDelegate wraps the callback so a managed exception is passed
            // on to the runtime instead of crossing into Java unhandled.
            if (cb_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_ == null)
                cb_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float, float, IntPtr, IntPtr>(n_SetMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_));
            return cb_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Called from Java when a managed subclass overrides SetMarkerHotSpot; the parameter types
        /// mirror the JNI signature, with the strings arriving as raw Java references.
        /// </summary>
        private static void n_SetMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, float p0, float p1, IntPtr native_p2, IntPtr native_p3)
        {
            // DoNotTransfer is used because Java still owns the this reference and the string
            // references passed into the callback.
            Style @object = Java.Lang.Object.GetObject<Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            // The call is virtual on the managed side, so it reaches the subclass override; if
            // that override calls base, the base method sees a type other than ThresholdType and
            // calls Java nonvirtually, which avoids a loop.
            @object.SetMarkerHotSpot(p0, p1, p2, p3);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setLineStringWidth' and count(parameter)=1 and parameter[1][@type='float']]"
        private static Delegate GetSetLineStringWidth_FHandler()
        {
            // Each handler caches its delegate in its own static field, so the wrapper is made at
            // most once for each callback.
            if (cb_setLineStringWidth_F == null)
                cb_setLineStringWidth_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float>(n_SetLineStringWidth_F));
            return cb_setLineStringWidth_F;
        }

        /// <summary>
        /// Routes a Java call of setLineStringWidth to the managed wrapper of the same Java object
        /// and its possibly overridden method.
        /// </summary>
        private static void n_SetLineStringWidth_F(IntPtr jnienv, IntPtr native__this, float p0)
        {
            Style @object = Java.Lang.Object.GetObject<Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            @object.SetLineStringWidth(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setMarkerRotation' and count(parameter)=1 and parameter[1][@type='float']]"
        private static Delegate GetSetMarkerRotation_FHandler()
        {
            if (cb_setMarkerRotation_F == null)
                cb_setMarkerRotation_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float>(n_SetMarkerRotation_F));
            return cb_setMarkerRotation_F;
        }

        private static void n_SetMarkerRotation_F(IntPtr jnienv, IntPtr native__this, float p0)
        {
            Style @object = Java.Lang.Object.GetObject<Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            @object.SetMarkerRotation(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setPolygonFillColor' and count(parameter)=1 and parameter[1][@type='int']]"
        private static Delegate GetSetPolygonFillColor_IHandler()
        {
            if (cb_setPolygonFillColor_I == null)
                cb_setPolygonFillColor_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetPolygonFillColor_I));
            return cb_setPolygonFillColor_I;
        }

        private static void n_SetPolygonFillColor_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Style @object = Java.Lang.Object.GetObject<Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            @object.SetPolygonFillColor(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setPolygonStrokeWidth' and count(parameter)=1 and parameter[1][@type='float']]"
        private static Delegate GetSetPolygonStrokeWidth_FHandler()
        {
            if (cb_setPolygonStrokeWidth_F == null)
                cb_setPolygonStrokeWidth_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float>(n_SetPolygonStrokeWidth_F));
            return cb_setPolygonStrokeWidth_F;
        }

        private static void n_SetPolygonStrokeWidth_F(IntPtr jnienv, IntPtr native__this, float p0)
        {
            Style @object = Java.Lang.Object.GetObject<Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            @object.SetPolygonStrokeWidth(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='getRotation' and count(parameter)=0]"
        private static Delegate GetGetRotationHandler()
        {
            // Uses a Func rather than an Action because the Java getter returns a float to the
            // caller.
            if (cb_getRotation == null)
                cb_getRotation = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, float>(n_GetRotation));
            return cb_getRotation;
        }

        private static float n_GetRotation(IntPtr jnienv, IntPtr native__this)
        {
            // The managed wrapper is found from the Java this reference, and the Rotation property
            // is read virtually so that an override supplies the value returned to Java.
            Style @object = Java.Lang.Object.GetObject<Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return @object.Rotation;
        }

        /// <summary>
        /// Shared by all Style wrappers; class_ref fills it through FindClass the first time it is
        /// read.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Used only when the exact Style type is constructed; subclasses create their Java
        /// instance from their own type.
        /// </summary>
        private static IntPtr id_ctor;
        /// <summary>
        /// These callback caches start as null and are filled by the matching Get…Handler methods;
        /// they are static, so every instance shares one delegate per method.
        /// </summary>
        private static Delegate cb_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_;

        private static Delegate cb_setLineStringWidth_F;

        private static Delegate cb_setMarkerRotation_F;

        private static Delegate cb_setPolygonFillColor_I;

        private static Delegate cb_setPolygonStrokeWidth_F;

        private static Delegate cb_getRotation;

        /// <summary>
        /// These method IDs start at zero and are filled lazily by the virtual-call path of each
        /// member; the nonvirtual path does its own lookup each time and does not use them.
        /// </summary>
        private static IntPtr id_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_;

        private static IntPtr id_setLineStringWidth_F;

        private static IntPtr id_setMarkerRotation_F;

        private static IntPtr id_setPolygonFillColor_I;

        private static IntPtr id_setPolygonStrokeWidth_F;

        private static IntPtr id_getRotation;
    }
}
