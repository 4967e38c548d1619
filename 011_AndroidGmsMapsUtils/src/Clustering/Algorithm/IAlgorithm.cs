/*
 * Declares the managed side of a Java clustering algorithm. Items can be added one at a time or as
 * a collection, removed, cleared and read back through Items, and GetClusters takes a double and
 * returns a collection that maps to a java.util.Set. Each Register attribute pairs a member with
 * its Java method name, its JNI signature and the handler in IAlgorithmInvoker that is used to
 * reach a Java implementation.
 */
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm
{
    // Logic for computing clusters
    [Register("com/google/maps/android/clustering/algo/Algorithm", "", "Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker")]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] { "T extends com.google.maps.android.clustering.ClusterItem" })]
    public interface IAlgorithm : IJavaObject, global::System.IDisposable
    {
        // The item parameter is typed as Java.Lang.Object, but the JNI signature names ClusterItem
        // as the Java parameter type, so a ClusterItem is what the Java method receives.
        [Register("addItem", "(Lcom/google/maps/android/clustering/ClusterItem;)V", "GetAddItem_Lcom_google_maps_android_clustering_ClusterItem_Handler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Google.Maps.Utils.Droid")]
        void AddItem(global::Java.Lang.Object p0);

        [Register("addItems", "(Ljava/util/Collection;)V", "GetAddItems_Ljava_util_Collection_Handler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Google.Maps.Utils.Droid")]
        void AddItems(global::System.Collections.ICollection p0);

        [Register("clearItems", "()V", "GetClearItemsHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Google.Maps.Utils.Droid")]
        void ClearItems();

        [Register("removeItem", "(Lcom/google/maps/android/clustering/ClusterItem;)V", "GetRemoveItem_Lcom_google_maps_android_clustering_ClusterItem_Handler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Google.Maps.Utils.Droid")]
        void RemoveItem(global::Java.Lang.Object p0);

        [Register("getClusters", "(D)Ljava/util/Set;", "GetGetClusters_DHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Google.Maps.Utils.Droid")]
        global::System.Collections.ICollection GetClusters(double p0);

        global::System.Collections.ICollection Items
        {
            [Register("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Google.Maps.Utils.Droid")]
            get;
        }
    }
}
