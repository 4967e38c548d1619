// Stand-in for com.google.maps.android.data.Layer of the Java maps utility library (its binding is not in the
// repo): the abstract class LayerInvoker wraps, with the constructor the invoker calls.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data
{
	[global::Android.Runtime.Register ("com/google/maps/android/data/Layer", DoNotGenerateAcw=true)]
	public abstract class Layer : Java.Lang.Object
	{
		protected Layer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
