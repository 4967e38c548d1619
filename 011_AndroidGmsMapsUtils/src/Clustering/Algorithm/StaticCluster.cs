/*
 * Lets managed code create a Java StaticCluster at a LatLng, add and remove items, and read its
 * items, position and size. Outgoing calls go through the public members: each one finds and
 * caches a JNI method ID in a static field on first use, turns its arguments into JNI values and
 * calls the Java method. Incoming calls from Java arrive at the static n_ methods through
 * delegates that the Get...Handler methods build once. Those methods look up the managed wrapper
 * for the native this-reference and forward to the virtual member, so a managed subclass override
 * is used. The class handle, method IDs and delegates are static and shared by all instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']"
    [Register("com/google/maps/android/clustering/algo/StaticCluster", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] { "T extends com.google.maps.android.clustering.ClusterItem" })]
    public class StaticCluster : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Clustering.ICluster
    {
        // Holds the JNI class reference once it is found. FindClass takes this field by ref, so
        // the lookup by name happens only while the field is still zero, and class_ref returns the
        // cached value after that.
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/google/maps/android/clustering/algo/StaticCluster", ref java_class_handle);
            }
        }

        // ThresholdClass and ThresholdType give this binding's Java class and managed type. Every
        // member compares GetType() with ThresholdType to choose between a plain virtual call and
        // a non-virtual call on this class.
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(StaticCluster); }
        }

        // Used when the runtime wraps an existing Java reference; transfer says whether this
        // wrapper takes ownership of that reference or only borrows it.
        protected StaticCluster(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor_Lcom_google_android_gms_maps_model_LatLng_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/constructor[@name='StaticCluster' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.LatLng']]"
        [Register(".ctor", "(Lcom/google/android/gms/maps/model/LatLng;)V", "")]
        public unsafe StaticCluster(Android.Gms.Maps.Model.LatLng p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached to this wrapper, so no
            // second Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            // The single LatLng argument is packed into stack memory, which lives only until the
            // constructor returns; both creation calls below finish before that.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // For a managed subclass, the instance is built from the Java class mapped to
            // GetType() rather than from StaticCluster, so the Java object matches the subclass.
            // The signature string must still match the LatLng constructor.
            if (GetType() != typeof(StaticCluster))
            {
                // Creation is split in two: the new local reference goes to SetHandle before
                // FinishCreateInstance runs the Java constructor, so the wrapper already owns the
                // handle during that call.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Lcom/google/android/gms/maps/model/LatLng;)V", __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Lcom/google/android/gms/maps/model/LatLng;)V", __args);
                return;
            }

            // The constructor ID is looked up on first use and reused afterwards; it belongs to
            // class_ref and is only valid with that class.
            if (id_ctor_Lcom_google_android_gms_maps_model_LatLng_ == IntPtr.Zero)
                id_ctor_Lcom_google_android_gms_maps_model_LatLng_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/google/android/gms/maps/model/LatLng;)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_google_android_gms_maps_model_LatLng_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_google_android_gms_maps_model_LatLng_, __args);
        }

        static Delegate cb_getItems;
#pragma warning disable 0169
        // Returns the delegate that the runtime binds to the Java getItems for managed subclasses.
        // It is created on the first call, and later calls return the same instance, which the
        // static field keeps reachable.
        static Delegate GetGetItemsHandler()
        {
            if (cb_getItems == null)
                cb_getItems = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetItems);
            return cb_getItems;
        }

        // Entry point from Java. The borrowed this-reference is resolved to its managed wrapper
        // without taking ownership, the possibly overridden Items is read, and the result goes
        // back to Java as a new local JNI reference.
        static IntPtr n_GetItems(IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaCollection.ToLocalJniHandle (__this.Items);
        }
#pragma warning restore 0169

        static IntPtr id_getItems;
        public virtual unsafe global::System.Collections.ICollection Items
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/method[@name='getItems' and count(parameter)=0]"
            [Register("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler")]
            get
            {
                // The getItems ID is cached on first use, but the non-virtual branch below looks
                // up its ID on ThresholdClass on every call instead.
                if (id_getItems == IntPtr.Zero)
                    id_getItems = JNIEnv.GetMethodID(class_ref, "getItems", "()Ljava/util/Collection;");
                // When the object is exactly StaticCluster, a normal virtual call is made. For a
                // managed subclass, the call is made non-virtually on this class, because a
                // virtual call would dispatch back into the subclass override. In both cases the
                // JavaCollection wrapper takes ownership of the returned local reference.
                if (((object)this).GetType() == ThresholdType)
                    return global::Android.Runtime.JavaCollection.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getItems), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaCollection.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getItems", "()Ljava/util/Collection;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getPosition;
#pragma warning disable 0169
        static Delegate GetGetPositionHandler()
        {
            if (cb_getPosition == null)
                cb_getPosition = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPosition);
            return cb_getPosition;
        }

        // Same pattern as n_GetItems, except that the LatLng is turned into a local JNI reference
        // for Java.
        static IntPtr n_GetPosition(IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.Position);
        }
#pragma warning restore 0169

        static IntPtr id_getPosition;
        public virtual unsafe global::Android.Gms.Maps.Model.LatLng Position
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/method[@name='getPosition' and count(parameter)=0]"
            [Register("getPosition", "()Lcom/google/android/gms/maps/model/LatLng;", "GetGetPositionHandler")]
            get
            {
                if (id_getPosition == IntPtr.Zero)
                    id_getPosition = JNIEnv.GetMethodID(class_ref, "getPosition", "()Lcom/google/android/gms/maps/model/LatLng;");
                // The trailing ! only silences the nullability warning; it adds no runtime check
                // on the returned position.
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.LatLng>(JNIEnv.CallObjectMethod(Handle, id_getPosition), JniHandleOwnership.TransferLocalRef)!;
                else
                    return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Model.LatLng>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPosition", "()Lcom/google/android/gms/maps/model/LatLng;")), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        static Delegate cb_getSize;
#pragma warning disable 0169
        static Delegate GetGetSizeHandler()
        {
            if (cb_getSize == null)
                cb_getSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetSize);
            return cb_getSize;
        }

        // Size crosses JNI as a plain int, so unlike the object getters there is no reference to
        // convert or release.
        static int n_GetSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Size;
        }
#pragma warning restore 0169

        static IntPtr id_getSize;
        public virtual unsafe int Size
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/method[@name='getSize' and count(parameter)=0]"
            [Register("getSize", "()I", "GetGetSizeHandler")]
            get
            {
                if (id_getSize == IntPtr.Zero)
                    id_getSize = JNIEnv.GetMethodID(class_ref, "getSize", "()I");
                // Makes the same choice between a virtual and a non-virtual call as Items, here
                // for a call that returns an int.
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getSize);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSize", "()I"));
            }
        }

        static Delegate cb_add_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
        static Delegate GetAdd_Lcom_google_maps_android_clustering_ClusterItem_Handler()
        {
            if (cb_add_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                cb_add_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_Add_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_add_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // Called from Java with borrowed references for both the cluster and the item. The item is
        // wrapped as a plain Java.Lang.Object, and the Boolean result of the managed Add goes back
        // unchanged.
        static bool n_Add_Lcom_google_maps_android_clustering_ClusterItem_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Add (p0);
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_add_Lcom_google_maps_android_clustering_ClusterItem_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterItem']]"
        [Register("add", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetAdd_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public virtual unsafe bool Add(global::Java.Lang.Object? p0)
        {
            if (id_add_Lcom_google_maps_android_clustering_ClusterItem_ == IntPtr.Zero)
                id_add_Lcom_google_maps_android_clustering_ClusterItem_ = JNIEnv.GetMethodID(class_ref, "add", "(Lcom/google/maps/android/clustering/ClusterItem;)Z");
            // The item becomes a new local JNI reference that this method owns. The finally block
            // deletes it whether the Java call returns or throws, so repeated calls do not pile up
            // local references.
            IntPtr native_p0 = JNIEnv.ToLocalJniHandle(p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue(native_p0);
                bool __ret;
                // Returns whatever Boolean the Java add method gives; this wrapper does not
                // interpret it.
                if (((object)this).GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(Handle, id_add_Lcom_google_maps_android_clustering_ClusterItem_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "add", "(Lcom/google/maps/android/clustering/ClusterItem;)Z"), __args);
                return __ret;
            } finally {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static Delegate cb_remove_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
        static Delegate GetRemove_Lcom_google_maps_android_clustering_ClusterItem_Handler()
        {
            if (cb_remove_Lcom_google_maps_android_clustering_ClusterItem_ == null)
                cb_remove_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_Remove_Lcom_google_maps_android_clustering_ClusterItem_);
            return cb_remove_Lcom_google_maps_android_clustering_ClusterItem_;
        }

        // Mirrors n_Add for removal: borrowed references come in and the result of the managed
        // Remove goes out.
        static bool n_Remove_Lcom_google_maps_android_clustering_ClusterItem_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.StaticCluster>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Remove (p0);
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_remove_Lcom_google_maps_android_clustering_ClusterItem_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.algo']/class[@name='StaticCluster']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterItem']]"
        [Register("remove", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", "GetRemove_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
        public virtual unsafe bool Remove(global::Java.Lang.Object? p0)
        {
            if (id_remove_Lcom_google_maps_android_clustering_ClusterItem_ == IntPtr.Zero)
                id_remove_Lcom_google_maps_android_clustering_ClusterItem_ = JNIEnv.GetMethodID(class_ref, "remove", "(Lcom/google/maps/android/clustering/ClusterItem;)Z");
            // As in Add, the local reference for the item is released in the finally block after
            // the Java remove call.
            IntPtr native_p0 = JNIEnv.ToLocalJniHandle(p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue(native_p0);
                bool __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(Handle, id_remove_Lcom_google_maps_android_clustering_ClusterItem_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "remove", "(Lcom/google/maps/android/clustering/ClusterItem;)Z"), __args);
                return __ret;
            } finally {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

    }
}
