/*
 * Declares a GeoJSON style binding. GetGeometryType returns a Java String array as string[], and
 * Visible maps a getter and setter pair onto the Java isVisible and setVisible methods.
 */
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data.GeoJson
{
    [Register("com/google/maps/android/data/geojson/GeoJsonStyle", "", "Android.Gms.Maps.Utils.Data.GeoJson.IGeoJsonStyleInvoker")]
    public interface IGeoJsonStyle : IJavaObject, global::System.IDisposable
    {
        [Register("getGeometryType", "()[Ljava/lang/String;", "GetGetGeometryTypeHandler:Android.Gms.Maps.Utils.Data.GeoJson.IGeoJsonStyleInvoker, Google.Maps.Utils.Droid")]
        string[] GetGeometryType();

        bool Visible
        {
            [Register("isVisible", "()Z", "GetIsVisibleHandler:Android.Gms.Maps.Utils.Data.GeoJson.IGeoJsonStyleInvoker, Google.Maps.Utils.Droid")]
            get;
            [Register("setVisible", "(Z)V", "GetSetVisible_ZHandler:Android.Gms.Maps.Utils.Data.GeoJson.IGeoJsonStyleInvoker, Google.Maps.Utils.Droid")]
            set;
        }
    }
}
