/*
 * Wraps the Java KML boolean-parsing class so managed code can call its static parseBoolean method
 * through JNI. The class handle and the method IDs are looked up on first use and cached in static
 * fields shared by all callers. ParseBoolean turns the managed string into a Java local reference,
 * passes it to the static Java method and frees the reference afterwards. The constructors either
 * adopt an existing Java object or create a new one, choosing the Java class by the runtime
 * managed type.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data.Kml
{
    //
    // Summary:
    //     Represents a boolean value in Kml. The string representation of the boolean
    //     value is ignorecase true, 1, false, or 0.
    [global::Android.Runtime.Register("com/google/maps/android/data/kml/KmlBoolean", DoNotGenerateAcw = true)]
    public class KmlBoolean : global::Java.Lang.Object
    {
        /// <summary>
        /// Filled in by JNIEnv.FindClass through its ref parameter the first time class_ref is
        /// read, so the class lookup happens once per process.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/google/maps/android/data/kml/KmlBoolean", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass => class_ref;

        protected override Type ThresholdType => typeof(KmlBoolean);

        /// <summary>
        /// Used when a Java object already exists; the wrapper adopts the handle according to
        /// transfer instead of creating a new instance.
        /// </summary>
        protected KmlBoolean(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        //
        // Summary:
        //     Constructor
        [Register(".ctor", "()V", "")]
        public KmlBoolean()
              : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java peer already exists, so no second Java object
            // is created.
            if (base.Handle == IntPtr.Zero)
            {
                // A managed subclass needs an instance of its own Java class so overrides can be
                // reached from Java; only the exact type uses the cached constructor ID of the
                // base Java class.
                if (base.GetType() != typeof(KmlBoolean))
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

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data.kml']/class[@name='KmlBoolean']/method[@name='parseBoolean' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("parseBoolean", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool ParseBoolean(string p0)
        {
            if (id_parseBoolean_Ljava_lang_String_ == IntPtr.Zero)
            {
                id_parseBoolean_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "parseBoolean", "(Ljava/lang/String;)Z");
            }

            // The Java string is a local reference owned by this call; the finally block deletes
            // it even if the Java call throws, so repeated parsing does not build up local
            // references.
            IntPtr intPtr = JNIEnv.NewString(p0);
            try
            {
                JValue* ptr = stackalloc JValue[1];
                ptr[0] = new JValue(intPtr);
                bool result = JNIEnv.CallStaticBooleanMethod(class_ref, id_parseBoolean_Ljava_lang_String_, ptr);
                return result;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(intPtr);
            }
        }

        private static IntPtr id_parseBoolean_Ljava_lang_String_;
    }
}
