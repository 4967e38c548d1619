/*
 * Wraps a Java object that implements the Geometry interface, so managed code can read its type
 * name and its underlying geometry value over JNI. It also supplies callbacks so Java can read the
 * same two values from a managed implementation. Construction checks the Java type, then keeps a
 * global reference to the object's runtime class. Each getter resolves its method ID against that
 * class on first use and caches it, and Dispose releases the class reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data
{
    [global::Android.Runtime.Register("com/google/maps/android/data/Geometry", DoNotGenerateAcw = true)]
    internal class IGeometryInvoker : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Data.IGeometry
    {
        /// <summary>
        /// Used only by Validate to test the incoming handle; method lookups go through class_ref
        /// instead.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/google/maps/android/data/Geometry");

        public static global::Android.Gms.Maps.Utils.Data.IGeometry GetObject(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry>(handle, transfer);
        }

        /// <summary>
        /// Called within the base constructor argument, so a handle of any other Java type throws
        /// InvalidCastException, naming its actual class, before the constructor body runs.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                                                             global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.data.Geometry"));
            return handle;
        }

        /// <summary>
        /// Zeroing class_ref after deleting it means a repeated Dispose does not delete the same
        /// global reference again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        IntPtr class_ref;
        public IGeometryInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The class reference from GetObjectClass is local to the current JNI frame. It is
            // made global so it outlives this call, and the local copy is released.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        protected override IntPtr ThresholdClass
        {
            get { return this.class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(IGeometryInvoker); }
        }

        static Delegate cb_getGeometryObject;
#pragma warning disable 0169
        /// <summary>
        /// Creates the callback delegate on first request and keeps it in the static field for
        /// later requests.
        /// </summary>
        static Delegate GetGetGeometryObjectHandler()
        {
            if (cb_getGeometryObject == null)
                cb_getGeometryObject = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetGeometryObject);
            return cb_getGeometryObject;
        }

        static IntPtr n_GetGeometryObject(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the Java caller's reference untouched. The value returned is a
            // fresh local reference for Java to consume.
            global::Android.Gms.Maps.Utils.Data.IGeometry __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GeometryObject);
        }
#pragma warning restore 0169

        IntPtr id_getGeometryObject;
        public unsafe global::Java.Lang.Object GeometryObject
        {
            get
            {
                if (id_getGeometryObject == IntPtr.Zero)
                    id_getGeometryObject = JNIEnv.GetMethodID(class_ref, "getGeometryObject", "()Ljava/lang/Object;");
                // TransferLocalRef lets the wrapper take over the local reference from
                // CallObjectMethod. The object comes back as plain Java.Lang.Object, so callers
                // must cast it according to GeometryType.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(global::Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getGeometryType;
#pragma warning disable 0169
        static Delegate GetGetGeometryTypeHandler()
        {
            if (cb_getGeometryType == null)
                cb_getGeometryType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetGeometryType);
            return cb_getGeometryType;
        }

        static IntPtr n_GetGeometryType(IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.IGeometry __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Builds a new Java string from the managed GeometryType and returns it to the Java
            // caller.
            return JNIEnv.NewString(__this.GeometryType);
        }
#pragma warning restore 0169

        IntPtr id_getGeometryType;
        public unsafe string GeometryType
        {
            get
            {
                if (id_getGeometryType == IntPtr.Zero)
                    id_getGeometryType = JNIEnv.GetMethodID(class_ref, "getGeometryType", "()Ljava/lang/String;");
                // The method ID is cached on first read, and GetString takes ownership of the
                // returned local string reference.
                return JNIEnv.GetString(global::Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
            }
        }

    }
}
