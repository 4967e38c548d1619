// Stand-in for the heatmap Gradient and WeightedLatLng of the Java maps utility library (their bindings are not in
// the repo): HeatmapTileProvider and its Builder only wrap and pass them by handle.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.HeatMaps
{
	[global::Android.Runtime.Register ("com/google/maps/android/heatmaps/Gradient", DoNotGenerateAcw=true)]
	public class Gradient : Java.Lang.Object
	{
		protected Gradient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/google/maps/android/heatmaps/WeightedLatLng", DoNotGenerateAcw=true)]
	public class WeightedLatLng : Java.Lang.Object
	{
		protected WeightedLatLng (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
