// Stand-in for com.google.maps.android.data.Feature of the Java maps utility library (its binding is not in the
// repo): the base class GeoJsonFeature is bound against, with the constructor the binding calls.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data
{
	[global::Android.Runtime.Register ("com/google/maps/android/data/Feature", DoNotGenerateAcw=true)]
	public class Feature : Java.Lang.Object
	{
		protected Feature (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
