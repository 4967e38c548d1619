/*
 * Turns Android views and Xamarin.Forms image sources into bitmaps. Views are measured, laid out
 * and drawn onto a white canvas synchronously. Image sources are matched by runtime type to a
 * Forms platform handler that loads the bitmap asynchronously, using the current activity when no
 * context is passed.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Debug = System.Diagnostics.Debug;
using Color = Android.Graphics.Color;
using View = Android.Views.View;

namespace Apply.Droid.Common
{
    public static class BitmapHelper
    {
        static IImageSourceHandler GetHandler(this ImageSource source)
        {
            // Any other source type reaches the default branch and throws. A null source also
            // reaches it, because type patterns never match null.
            switch (source)
            {
                case UriImageSource _:
                    return new ImageLoaderSourceHandler();
                case FileImageSource _:
                    return new FileImageSourceHandler();
                case StreamImageSource _:
                    return new StreamImagesourceHandler();
                case FontImageSource _:
                    return new FontImageSourceHandler();
                default:
                    throw new ArgumentOutOfRangeException(nameof(source), source, $"The value {source?.GetType()} is not a valid {typeof(ImageSource)}");
            }
        }

        private static Bitmap GetBitmap(View view)
        {
            // Unspecified specs with size 0 let the view report its own desired size, so the
            // bitmap matches its natural content size rather than any parent's constraint.
            view.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            view.Layout(0, 0, view.MeasuredWidth, view.MeasuredHeight);
            
			Bitmap returnedBitmap = Bitmap.CreateBitmap(view.MeasuredWidth, view.MeasuredHeight, Bitmap.Config.Argb8888);
            using var canvas = new Canvas(returnedBitmap ?? throw new InvalidOperationException("returnedBitmap cannot be null"));
            // Src mode overwrites every pixel with opaque white, so transparent parts of the view
            // come out white.
            canvas.DrawColor(Color.White, PorterDuff.Mode.Src);
            view.Background?.Draw(canvas);
            view.Draw(canvas);
            return returnedBitmap;
        }

        public static Bitmap ToBitmap(this View view)
        {
            return GetBitmap(view);
        }

        public static async Task<Bitmap> ToBitmapAsync(this ImageSource source, Context context = null)
        {
            var handler = source.GetHandler();
            var bitmap = await handler.LoadImageAsync(source, context ?? CrossCurrentActivity.Current.Activity);
            return bitmap;
        }
    }
}
