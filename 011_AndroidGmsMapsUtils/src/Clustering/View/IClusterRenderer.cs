/*
 * Declares the Java renderer contract. It covers the calls OnAdd and OnRemove, OnClustersChanged
 * with a collection, an animation switch, and four setters for listener interfaces nested in
 * ClusterManager. Each Register attribute holds the Java name, the JNI signature and the handler
 * in IClusterRendererInvoker through which a Java-side renderer is reached from managed code.
 */
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Clustering.View
{
    // Renders clusters.
    [Register("com/google/maps/android/clustering/view/ClusterRenderer", "", "Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker")]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] { "T extends com.google.maps.android.clustering.ClusterItem" })]
    public interface IClusterRenderer : IJavaObject, global::System.IDisposable
    {
        [Register("onAdd", "()V", "GetOnAddHandler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Google.Maps.Utils.Droid")]
        void OnAdd();

        // The managed parameter is a non-generic ICollection, while the JNI signature names
        // java.util.Set, so the argument is handed to Java as a Set.
        [Register("onClustersChanged", "(Ljava/util/Set;)V", "GetOnClustersChanged_Ljava_util_Set_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Google.Maps.Utils.Droid")]
        void OnClustersChanged(global::System.Collections.ICollection p0);

        [Register("onRemove", "()V", "GetOnRemoveHandler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Google.Maps.Utils.Droid")]
        void OnRemove();

        [Register("setAnimation", "(Z)V", "GetSetAnimation_ZHandler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Google.Maps.Utils.Droid")]
        void SetAnimation(bool p0);

        // Each of the four listener setters takes one listener: for clusters or for single items,
        // and for a marker click or an info-window click. The $ in each signature marks a listener
        // type nested inside the Java ClusterManager class.
        [Register("setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V", "GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Google.Maps.Utils.Droid")]
        void SetOnClusterClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener p0);

        [Register("setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V", "GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Google.Maps.Utils.Droid")]
        void SetOnClusterInfoWindowClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener p0);

        [Register("setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V", "GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Google.Maps.Utils.Droid")]
        void SetOnClusterItemClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener p0);

        [Register("setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V", "GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler:Android.Gms.Maps.Utils.Clustering.View.IClusterRendererInvoker, Google.Maps.Utils.Droid")]
        void SetOnClusterItemInfoWindowClickListener(global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener p0);
    }
}
