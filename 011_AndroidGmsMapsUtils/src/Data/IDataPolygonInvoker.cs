/*
 * Lets managed code use a Java object that implements the DataPolygon interface, and lets Java
 * call a managed implementation of it, by passing each getter across JNI. The constructor first
 * checks the handle's Java type, then holds a global reference to the object's runtime class. Each
 * property getter looks up its Java method ID against that class once, caches it in an instance
 * field and calls through it. The n_ callbacks run the other way: they find the managed object
 * behind a Java reference and turn its property value into a new local JNI reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data
{
    [global::Android.Runtime.Register("com/google/maps/android/data/DataPolygon", DoNotGenerateAcw = true)]
    internal class IDataPolygonInvoker : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Data.IDataPolygon
    {
        /// <summary>
        /// Resolved once when the type is first used and read only by Validate; method lookups use
        /// the per-instance class_ref instead.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/google/maps/android/data/DataPolygon");

        public static global::Android.Gms.Maps.Utils.Data.IDataPolygon GetObject(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IDataPolygon>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the constructor's base call, so a handle whose Java object does not
        /// implement DataPolygon throws InvalidCastException, naming its actual class, before the
        /// constructor body runs.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                                                             global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.google.maps.android.data.DataPolygon"));
            return handle;
        }

        /// <summary>
        /// Deletes the global class reference and then zeroes it, so a second Dispose skips the
        /// delete instead of freeing the same reference twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        IntPtr class_ref;
        public IDataPolygonInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass yields a local reference that is valid only in the current JNI frame.
            // It is promoted to a global one that lasts as long as this wrapper, and the local one
            // is dropped at once.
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
            get { return typeof(IDataPolygonInvoker); }
        }

        static Delegate cb_getInnerBoundaryCoordinates;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the Java-to-managed callback on first request and reuses it
        /// after that.
        /// </summary>
        static Delegate GetGetInnerBoundaryCoordinatesHandler()
        {
            if (cb_getInnerBoundaryCoordinates == null)
                cb_getInnerBoundaryCoordinates = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetInnerBoundaryCoordinates);
            return cb_getInnerBoundaryCoordinates;
        }

        /// <summary>
        /// Fetches the managed object without taking ownership, because the Java caller owns that
        /// reference. It then converts the nested list into a new local reference that Java
        /// receives as the return value.
        /// </summary>
        static IntPtr n_GetInnerBoundaryCoordinates(IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.IDataPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<IList<global::Android.Gms.Maps.Model.LatLng>>.ToLocalJniHandle(__this.InnerBoundaryCoordinates);
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero until InnerBoundaryCoordinates is first read, then holds the cached method ID.
        /// </summary>
        IntPtr id_getInnerBoundaryCoordinates;
        public unsafe global::System.Collections.Generic.IList<IList<Android.Gms.Maps.Model.LatLng>> InnerBoundaryCoordinates
        {
            get
            {
                if (id_getInnerBoundaryCoordinates == IntPtr.Zero)
                    id_getInnerBoundaryCoordinates = JNIEnv.GetMethodID(class_ref, "getInnerBoundaryCoordinates", "()Ljava/util/List;");
                // TransferLocalRef hands the local reference from CallObjectMethod to the JavaList
                // wrapper, so no separate delete is needed. Each element of the result is itself a
                // list of LatLng.
                return global::Android.Runtime.JavaList<IList<global::Android.Gms.Maps.Model.LatLng>>.FromJniHandle(global::Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getInnerBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getOuterBoundaryCoordinates;
#pragma warning disable 0169
        static Delegate GetGetOuterBoundaryCoordinatesHandler()
        {
            if (cb_getOuterBoundaryCoordinates == null)
                cb_getOuterBoundaryCoordinates = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetOuterBoundaryCoordinates);
            return cb_getOuterBoundaryCoordinates;
        }

        static IntPtr n_GetOuterBoundaryCoordinates(IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.IDataPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Takes the same path as the inner-boundary callback, but returns one flat list of
            // LatLng.
            return global::Android.Runtime.JavaList<Android.Gms.Maps.Model.LatLng>.ToLocalJniHandle(__this.OuterBoundaryCoordinates);
        }
#pragma warning restore 0169

        IntPtr id_getOuterBoundaryCoordinates;
        public unsafe global::System.Collections.Generic.IList<Android.Gms.Maps.Model.LatLng> OuterBoundaryCoordinates
        {
            get
            {
                if (id_getOuterBoundaryCoordinates == IntPtr.Zero)
                    id_getOuterBoundaryCoordinates = JNIEnv.GetMethodID(class_ref, "getOuterBoundaryCoordinates", "()Ljava/util/List;");
                // Both coordinate getters call a method with the same java.util.List signature.
                // Only the element type given to JavaList decides whether elements are read as
                // LatLng or as nested lists.
                return global::Android.Runtime.JavaList<Android.Gms.Maps.Model.LatLng>.FromJniHandle(global::Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getOuterBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getGeometryObject;
#pragma warning disable 0169
        static Delegate GetGetGeometryObjectHandler()
        {
            if (cb_getGeometryObject == null)
                cb_getGeometryObject = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetGeometryObject);
            return cb_getGeometryObject;
        }

        static IntPtr n_GetGeometryObject(IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.IDataPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
                // The geometry object comes back as plain Java.Lang.Object, so callers must cast
                // it to the type that matches GeometryType.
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
            global::Android.Gms.Maps.Utils.Data.IDataPolygon __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed string into a new Java string reference for the caller.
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
                // GetString reads the Java string and takes ownership of the local reference
                // returned by the call.
                return JNIEnv.GetString(global::Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
            }
        }

    }
}
