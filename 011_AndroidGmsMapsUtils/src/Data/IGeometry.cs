/*
 * Declares a Java geometry that is read through two getters: GeometryType as a string and
 * GeometryObject as an untyped Java.Lang.Object that callers must cast themselves.
 */
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data
{
    [Register("com/google/maps/android/data/Geometry", "", "Android.Gms.Maps.Utils.Data.IGeometryInvoker")]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[] { "T" })]
    public interface IGeometry : IJavaObject, global::System.IDisposable
    {
        string GeometryType
        {
            [Register("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler:Android.Gms.Maps.Utils.Data.IGeometryInvoker, Google.Maps.Utils.Droid")]
            get;
        }

        global::Java.Lang.Object GeometryObject
        {
            [Register("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler:Android.Gms.Maps.Utils.Data.IGeometryInvoker, Google.Maps.Utils.Droid")]
            get;
        }
    }
}
