/*
 * Wraps an existing Java Layer reference in a concrete managed peer, naming LayerInvoker as the
 * type its inherited JNI calls check against.
 */
using System;
using Android.Runtime;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps.Utils.Data
{
	[global::Android.Runtime.Register ("com/google/maps/android/data/Layer", DoNotGenerateAcw=true)]
	internal class LayerInvoker : Layer
	{
		public LayerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override System.Type ThresholdType {
			get { return typeof (LayerInvoker); }
		}
	}
}
