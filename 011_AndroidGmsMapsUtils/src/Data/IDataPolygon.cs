using System.Collections.Generic;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data
{
    // A container that holds lists of LatLng objects that represent
    // closed geometry
    [Register("com/google/maps/android/data/DataPolygon", "", "Android.Gms.Maps.Utils.Data.IDataPolygonInvoker")]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] { "T" })]
    public interface IDataPolygon : IGeometry, IJavaObject, global::System.IDisposable
    {
        // Gets the outer boundary of the Polygon as a list of LatLng objects
        IList<global::Android.Gms.Maps.Model.LatLng> OuterBoundaryCoordinates
        {
            // Returns a Java List exposed as a list of LatLng points for the outer ring.
            [Register("getOuterBoundaryCoordinates", "()Ljava/util/List;", "GetGetOuterBoundaryCoordinatesHandler:Android.Gms.Maps.Utils.Data.IDataPolygonInvoker, Google.Maps.Utils.Droid")]
            get;
        }

        // Gets the inner boundaries of the Polygon as a list of a list of LatLng
        // objects
        IList<IList<global::Android.Gms.Maps.Model.LatLng>> InnerBoundaryCoordinates
        {
            // Each inner list is one inner boundary, so a polygon with no inner boundaries has an
            // empty outer list.
            [Register("getInnerBoundaryCoordinates", "()Ljava/util/List;", "GetGetInnerBoundaryCoordinatesHandler:Android.Gms.Maps.Utils.Data.IDataPolygonInvoker, Google.Maps.Utils.Droid")]
            get;
        }
    }
}
