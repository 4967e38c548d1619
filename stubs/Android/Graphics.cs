// Stand-in for Android.Graphics and Android.Graphics.Drawables of Mono.Android, written from the Android head's (002)
// calls: colours, bitmaps (ARGB pixels in memory), a canvas that fills them, colour filters and the drawables 002
// builds; each keeps the values set on it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color : IEquatable<Color>
    {
        private readonly int _argb;

        public Color(int argb)
        {
            _argb = argb;
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            _argb = (a << 24) | (r << 16) | (g << 8) | b;
        }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static Color Red => new Color(unchecked((int)0xFFFF0000));

        public int ToArgb() => _argb;

        /// <summary>"#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            // Android also accepts colour names and throws IllegalArgumentException unless six or
            // eight hex digits follow a '#'. Here the '#' is optional and a name throws
            // FormatException. Any other length is kept as read, so "#FFF" gives 0x00000FFF with
            // no alpha.
            var hex = colorString.TrimStart('#');
            var value = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return new Color(unchecked((int)(hex.Length == 6 ? 0xFF000000 | value : value)));
        }

        public static implicit operator int(Color color) => color._argb;

        public bool Equals(Color other) => _argb == other._argb;

        public override bool Equals(object obj) => obj is Color other && Equals(other);

        public override int GetHashCode() => _argb;

        public override string ToString() => $"#{(uint)_argb:X8}";
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            Clear = 0,
            Src = 1,
            SrcAtop = 9,
            SrcIn = 5,
        }
    }

    public enum BlendMode
    {
        SrcIn = 5,
        SrcAtop = 9,
    }

    public class ColorFilter : Java.Lang.Object
    {
    }

    public class BlendModeColorFilter : ColorFilter
    {
        public BlendModeColorFilter(int color, BlendMode mode)
        {
            Color = color;
            Mode = mode;
        }

        public int Color { get; }

        public BlendMode Mode { get; }
    }

    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(int color, PorterDuff.Mode mode)
        {
            Color = color;
            Mode = mode;
        }

        public int Color { get; }

        public PorterDuff.Mode Mode { get; }
    }

    /// <summary>A bitmap of ARGB pixels held in memory.</summary>
    public sealed class Bitmap : Java.Lang.Object
    {
        private Bitmap(int width, int height)
        {
            if (width <= 0 || height <= 0)
            {
                throw new ArgumentException("width and height must be > 0");
            }
            Width = width;
            Height = height;
            Pixels = new int[width * height];
        }

        public int Width { get; }

        public int Height { get; }

        internal int[] Pixels { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);

        public sealed class Config : Java.Lang.Object
        {
            private Config()
            {
            }

            public static Config Argb8888 { get; } = new Config();
        }
    }

    public class Canvas : Java.Lang.Object
    {
        public Canvas(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }

        /// <summary>Fills the whole bitmap with the colour (Clear empties it).</summary>
        public void DrawColor(Color color, PorterDuff.Mode mode) => Array.Fill(Bitmap.Pixels, mode == PorterDuff.Mode.Clear ? 0 : color.ToArgb());
    }

    public static class BitmapFactory
    {
        /// <summary>Decodes a drawable resource the app carries as an image file (its size read from the PNG header); else null.</summary>
        public static Bitmap DecodeResource(Resources res, int id)
        {
            var name = ResourceTable.GetName("drawable", id);
            using var stream = name == null ? null : ResourceTable.Open("drawable", name + ".png");
            return stream == null ? null : DecodeStream(stream);
        }

        /// <summary>A PNG's size from its header; other formats give null, as undecodable data does on Android.</summary>
        internal static Bitmap DecodeStream(Stream stream)
        {
            // Android decodes JPEG, GIF and WebP as well as PNG, and reads the pixels. Here only a
            // PNG's width and height (bytes 16 and 20) are read, and every pixel stays
            // transparent.
            var header = new byte[24];
            if (stream.Read(header, 0, 24) < 24 || header[1] != 'P' || header[2] != 'N' || header[3] != 'G')
            {
                return null;
            }
            int ReadInt(int at) => (header[at] << 24) | (header[at + 1] << 16) | (header[at + 2] << 8) | header[at + 3];
            return Bitmap.CreateBitmap(ReadInt(16), ReadInt(20), Bitmap.Config.Argb8888);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public ColorFilter ColorFilter { get; private set; }

        public virtual Drawable Current => this;

        public void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;

        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);

        public virtual bool SetState(int[] stateSet) => false;

        public virtual void Draw(Canvas canvas)
        {
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        /// <summary>
        /// Android blends the colour over what is beneath and applies the ColorFilter. Here the
        /// filter is ignored and the colour overwrites every pixel.
        /// </summary>
        public override void Draw(Canvas canvas) => canvas.DrawColor(Color, PorterDuff.Mode.SrcAtop);
    }

    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
    }

    /// <summary>
    /// Unlike Android's, this GradientDrawable inherits the empty Draw and paints nothing.
    /// </summary>
    public class GradientDrawable : Drawable
    {
        public int FillColor { get; private set; }

        public int StrokeWidth { get; private set; }

        public int StrokeColor { get; private set; }

        public ShapeType Shape { get; private set; }

        public void SetColor(int argb) => FillColor = argb;

        public void SetStroke(int width, int color) => (StrokeWidth, StrokeColor) = (width, color);

        public void SetShape(ShapeType shape) => Shape = shape;
    }

    public class LayerDrawable : Drawable
    {
        private readonly Drawable[] _layers;

        public LayerDrawable(Drawable[] layers)
        {
            _layers = layers;
            Insets = new (int, int, int, int)[layers.Length];
        }

        /// <summary>Left, top, right, bottom inset of each layer.</summary>
        public (int Left, int Top, int Right, int Bottom)[] Insets { get; }

        public void SetLayerInset(int index, int l, int t, int r, int b) => Insets[index] = (l, t, r, b);

        public override void Draw(Canvas canvas)
        {
            foreach (var layer in _layers)
            {
                layer.Draw(canvas);
            }
        }
    }

    /// <summary>A drawable per state set; the current one is the first whose states (negative: absent) all hold.</summary>
    public class StateListDrawable : Drawable
    {
        private readonly List<(int[] States, Drawable Drawable)> _states = new List<(int[], Drawable)>();
        private int[] _current = Array.Empty<int>();

        public int ExitFadeDuration { get; private set; }

        /// <summary>
        /// Android's current drawable is null when no set matches. Here it is the list itself,
        /// which Draw then skips.
        /// </summary>
        public override Drawable Current =>
            _states.FirstOrDefault(s => s.States.All(x => x > 0 ? _current.Contains(x) : !_current.Contains(-x))).Drawable ?? this;

        public void AddState(int[] stateSet, Drawable drawable) => _states.Add((stateSet, drawable));

        public void SetExitFadeDuration(int ms) => ExitFadeDuration = ms;

        public override bool SetState(int[] stateSet)
        {
            _current = stateSet;
            return true;
        }

        public override void Draw(Canvas canvas)
        {
            if (Current != this)
            {
                Current.Draw(canvas);
            }
        }
    }
}
