/*
 * Declares what a marker item exposes to the clustering code: a LatLng position plus title and
 * snippet strings, each read through the Java getter named in its Register attribute. Unlike
 * ICluster, it carries no JavaTypeParameters, so it has no Java type parameter.
 */
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Clustering
{
    // ClusterItem represents a marker on the map.
    [Register("com/google/maps/android/clustering/ClusterItem", "", "Android.Gms.Maps.Utils.Clustering.IClusterItemInvoker")]
    public interface IClusterItem : IJavaObject, global::System.IDisposable
    {
        global::Android.Gms.Maps.Model.LatLng Position
        {
            [Register("getPosition", "()Lcom/google/android/gms/maps/model/LatLng;", "GetGetPositionHandler:Android.Gms.Maps.Utils.Clustering.IClusterItemInvoker, Google.Maps.Utils.Droid")]
            get;
        }

        string Title
        {
            [Register("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Android.Gms.Maps.Utils.Clustering.IClusterItemInvoker, Google.Maps.Utils.Droid")]
            get;
        }

        string Snippet
        {
            [Register("getSnippet", "()Ljava/lang/String;", "GetGetSnippetHandler:Android.Gms.Maps.Utils.Clustering.IClusterItemInvoker, Google.Maps.Utils.Droid")]
            get;
        }
    }
}
