/*
 * Declares the read side of a Java cluster: its position as a LatLng, its items as a non-generic
 * collection and its size as an int. StaticCluster implements it. Each getter's Register attribute
 * names the Java getter, its JNI signature and the invoker handler used when the object comes from
 * Java.
 */
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Clustering
{
    // A collection of ClusterItems that are nearby each other.
    [Register("com/google/maps/android/clustering/Cluster", "", "Android.Gms.Maps.Utils.Clustering.IClusterInvoker")]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] { "T extends com.google.maps.android.clustering.ClusterItem" })]
    public interface ICluster : IJavaObject, global::System.IDisposable
    {
        global::Android.Gms.Maps.Model.LatLng Position
        {
            [Register("getPosition", "()Lcom/google/android/gms/maps/model/LatLng;", "GetGetPositionHandler:Android.Gms.Maps.Utils.Clustering.IClusterInvoker, Google.Maps.Utils.Droid")]
            get;
        }

        global::System.Collections.ICollection Items
        {
            [Register("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler:Android.Gms.Maps.Utils.Clustering.IClusterInvoker, Google.Maps.Utils.Droid")]
            get;
        }

        int Size
        {
            [Register("getSize", "()I", "GetGetSizeHandler:Android.Gms.Maps.Utils.Clustering.IClusterInvoker, Google.Maps.Utils.Droid")]
            get;
        }
    }
}
