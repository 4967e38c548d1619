// Stand-in for com.google.maps.android.data.Renderer of the Java maps utility library (its binding is not in the
// repo): the base class GeoJsonRenderer is bound against, with the constructor the binding calls.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data
{
	[global::Android.Runtime.Register ("com/google/maps/android/data/Renderer", DoNotGenerateAcw=true)]
	public class Renderer : Java.Lang.Object
	{
		protected Renderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
