using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Data
{
    //
    // Summary:
    //     A Style contains information about text, image, line and polygon styles for an
    //     associated feature.
    [global::Android.Runtime.Register("com/google/maps/android/data/Style", DoNotGenerateAcw = true)]
    internal class StyleInvoker : Style
    {
        /// <summary>
        /// Used to wrap Java Style objects whose concrete class has no .NET binding, since Style
        /// itself is abstract.
        /// </summary>
        public StyleInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        /// <summary>
        /// Reporting StyleInvoker here makes the dispatch checks take the virtual call path for
        /// wrapped instances.
        /// </summary>
        protected override Type ThresholdType => typeof(StyleInvoker);
    }

}
