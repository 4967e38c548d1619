/*
 * Turns the collected pen strokes into a grey-scale PNG in code, with no imaging library. Submit
 * first checks that some stroke has points. ToPng then stamps every segment into filtered
 * scanlines, zlib-compresses them and wraps them in IHDR, IDAT and IEND chunks through WriteChunk
 * and WriteBigEndian.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Input;
using Apply.Core.Resources;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Signature area with Clear and Submit buttons. The platform renderer adds each pen stroke
    /// to Strokes as points in the pad's own units; Submit hands the strokes to SubmitCommand as a
    /// black-on-white PNG image, or null when nothing was signed.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DrameniaSignaturePad : ContentView
    {
        /// <summary>
        /// These are blank pixels beyond the largest coordinates, leaving room for the 3-pixel pen;
        /// a point at X = 10 inks pixel 11.
        /// </summary>
        private const int ImageMargin = 4;

        /// <summary>
        /// There is no default command, so Submit has no effect until one is bound.
        /// </summary>
        public static readonly BindableProperty SubmitCommandProperty = BindableProperty.Create(nameof(SubmitCommand),
            typeof(ICommand), typeof(DrameniaSignaturePad));

        public DrameniaSignaturePad()
        {
            Content = new StackLayout
            {
                Children =
                {
                    new BoxView { Color = Color.White, VerticalOptions = LayoutOptions.FillAndExpand },
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.End,
                        Children =
                        {
                            new Button { Text = ButtonTexts.Clear, Command = new Command(Strokes.Clear) },
                            new Button { Text = ButtonTexts.Submit, Command = new Command(Submit) }
                        }
                    }
                }
            };
        }

        public ICommand SubmitCommand
        {
            get => (ICommand)GetValue(SubmitCommandProperty);
            set => SetValue(SubmitCommandProperty, value);
        }

        /// <summary>
        /// Strokes is getter-only and built before the constructor body runs, so the Clear delegate
        /// captured there always empties this same list.
        /// </summary>
        public IList<IList<Point>> Strokes { get; } = new List<IList<Point>>();

        public void Submit()
        {
            // Strokes without points count as unsigned, so ToPng never gets an empty point list
            // and its Max calls cannot throw.
            var image = Strokes.Any(stroke => stroke.Count > 0) ? ToPng() : null;
            // The comparison with true skips a missing command and one that refuses the value; a
            // null image is still offered.
            if (SubmitCommand?.CanExecute(image) == true)
            {
                SubmitCommand.Execute(image);
            }
        }

        /// <summary>
        /// One grey-scale pixel per unit, the image reaching ImageMargin past the right- and bottom-most
        /// points; each stroke is drawn 3 pixels wide through its points.
        /// </summary>
        private byte[] ToPng()
        {
            var points = Strokes.SelectMany(stroke => stroke).ToList();
            // Negative maxima clamp to zero; a largest X of 10.2 gives 11 plus the margin, 15
            // pixels, so each row takes 16 bytes.
            var width = (int)Math.Ceiling(Math.Max(0, points.Max(p => p.X))) + ImageMargin;
            var height = (int)Math.Ceiling(Math.Max(0, points.Max(p => p.Y))) + ImageMargin;

            // Each row starts with PNG filter byte 0 (none), followed by its white pixels.
            var rows = new byte[height * (width + 1)];
            for (var y = 0; y < height; y++)
            {
                // Filling starts one byte into each row so the filter byte stays 0.
                Array.Fill(rows, (byte)255, y * (width + 1) + 1, width);
            }

            foreach (var stroke in Strokes.Where(stroke => stroke.Count > 0))
            {
                for (var i = 0; i < stroke.Count; i++)
                {
                    // For the first point, from equals to, so steps is 0 and a one-point stroke
                    // still leaves a dot.
                    var from = stroke[Math.Max(0, i - 1)];
                    var to = stroke[i];
                    // The longer axis distance, rounded up, keeps samples at most one pixel apart.
                    // For example, (0,0) to (3,1) takes 3 steps and draws (0,0), (1,0), (2,1) and
                    // (3,1).
                    var steps = (int)Math.Ceiling(Math.Max(Math.Abs(to.X - from.X), Math.Abs(to.Y - from.Y)));
                    for (var step = 0; step <= steps; step++)
                    {
                        var t = steps == 0 ? 1 : (double)step / steps;
                        var x = (int)Math.Round(from.X + (to.X - from.X) * t);
                        var y = (int)Math.Round(from.Y + (to.Y - from.Y) * t);
                        for (var dy = -1; dy <= 1; dy++)
                        for (var dx = -1; dx <= 1; dx++)
                        {
                            // Pixels off the image are clipped one by one, so strokes at negative
                            // coordinates lose only that part.
                            if (x + dx >= 0 && x + dx < width && y + dy >= 0 && y + dy < height)
                            {
                                // The 1 skips the row's filter byte, and 0 is black.
                                rows[(y + dy) * (width + 1) + 1 + x + dx] = 0;
                            }
                        }
                    }
                }
            }

            using var png = new MemoryStream();
            // The fixed eight-byte PNG signature must precede every chunk.
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            // PNG stores integers big-endian, which BitConverter would not guarantee.
            WriteBigEndian(header, 0, width);
            WriteBigEndian(header, 4, height);
            header[8] = 8; // bits per sample; colour type 0 = grey scale, then default methods
            WriteChunk(png, "IHDR", header);
            using (var compressed = new MemoryStream())
            {
                // The inner using must close before ToArray so zlib flushes its final block and
                // checksum.
                using (var zlib = new ZLibStream(compressed, CompressionLevel.Optimal))
                {
                    zlib.Write(rows);
                }

                WriteChunk(png, "IDAT", compressed.ToArray());
            }

            WriteChunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        private static void WriteChunk(Stream png, string type, byte[] data)
        {
            var length = new byte[4];
            WriteBigEndian(length, 0, data.Length);
            png.Write(length);

            // The CRC covers type and data but not the length, as PNG requires.
            var typeAndData = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            png.Write(typeAndData);

            // This is CRC-32 as PNG uses it: start at all ones, process bits least significant
            // first, and invert at the end.
            var crc = 0xFFFFFFFFu;
            foreach (var b in typeAndData)
            {
                crc ^= b;
                for (var bit = 0; bit < 8; bit++)
                {
                    // Negating the low bit gives an all-ones or all-zeros mask, so the polynomial
                    // is XORed in only when a 1 was shifted out.
                    crc = (crc >> 1) ^ (0xEDB88320u & (uint)-(int)(crc & 1));
                }
            }

            var checksum = new byte[4];
            // The int cast keeps the bit pattern, so the same four bytes are written.
            WriteBigEndian(checksum, 0, (int)~crc);
            png.Write(checksum);
        }

        private static void WriteBigEndian(byte[] buffer, int offset, int value)
        {
            // The most significant byte comes first, and each byte cast keeps only the low 8 bits
            // of its shift.
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }
    }
}
