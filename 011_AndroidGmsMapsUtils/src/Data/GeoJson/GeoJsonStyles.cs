// Stand-in for the GeoJSON point, line string and polygon styles of the Java maps utility library (their bindings
// are not in the repo): GeoJsonFeature only wraps and passes them by handle.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data.GeoJson
{
	[global::Android.Runtime.Register ("com/google/maps/android/data/geojson/GeoJsonPointStyle", DoNotGenerateAcw=true)]
	public class GeoJsonPointStyle : Java.Lang.Object
	{
		protected GeoJsonPointStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/google/maps/android/data/geojson/GeoJsonLineStringStyle", DoNotGenerateAcw=true)]
	public class GeoJsonLineStringStyle : Java.Lang.Object
	{
		protected GeoJsonLineStringStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/google/maps/android/data/geojson/GeoJsonPolygonStyle", DoNotGenerateAcw=true)]
	public class GeoJsonPolygonStyle : Java.Lang.Object
	{
		protected GeoJsonPolygonStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
