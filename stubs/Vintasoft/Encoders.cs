// Stand-in for Vintasoft.Imaging.Codecs.Encoders: PDF through PDFsharp, the others through System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Vintasoft.Imaging.Codecs.Encoders
{
    public abstract class EncoderBase : IDisposable
    {
        internal abstract void Encode(IList<VintasoftImage> images, Stream stream);

        public virtual void Dispose()
        {
        }
    }

    public enum PdfImageCompression
    {
        None,
        Flate,
        Smart
    }

    public class PdfEncoderSettings
    {
        public PdfImageCompression Compression { get; set; } = PdfImageCompression.Flate;

        public int JpegQuality { get; set; } = 90;
    }

    /// <summary>
    /// Writes the pages into one PDF, one image a page. ImageSaving runs before each page, so
    /// the handler can choose that page's compression.
    /// </summary>
    public class PdfEncoder : EncoderBase
    {
        public event EventHandler<ImageSavingEventArgs> ImageSaving;

        public PdfEncoderSettings Settings { get; } = new PdfEncoderSettings();

        /// <summary>
        /// Encode never reads this flag, so nothing changes after a save; in the Vintasoft library
        /// it tells whether the saved images switch their source to the new file.
        /// </summary>
        public bool SaveAndSwitchSource { get; set; }

        internal override void Encode(IList<VintasoftImage> images, Stream stream)
        {
            PdfPages.Write(images.Select(image =>
            {
                ImageSaving?.Invoke(this, new ImageSavingEventArgs(image));
                return new PdfPages.Page(image.Bitmap, Settings.Compression == PdfImageCompression.Smart && image.BitsPerPixel >= 24 ? Settings.JpegQuality : 0);
            }), stream);
        }
    }

    /// <summary>
    /// One multi-page TIFF file: each page uncompressed 8-bit RGB in one strip.
    /// </summary>
    public class TiffEncoder : EncoderBase
    {
        /// <summary>
        /// createNewFile is ignored, so each save writes a new TIFF from the stream's position; in
        /// the Vintasoft library, false adds the pages to an existing TIFF file instead.
        /// </summary>
        public TiffEncoder(bool createNewFile)
        {
        }

        internal override void Encode(IList<VintasoftImage> images, Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            long start = stream.Position;
            writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
            long nextOffsetAt = stream.Position;
            writer.Write(0u);
            foreach (VintasoftImage image in images)
            {
                byte[] pixels = RgbPixels(image.Bitmap);
                uint dataAt = (uint)(stream.Position - start);
                writer.Write(pixels);
                uint bitsAt = (uint)(stream.Position - start);
                writer.Write(new ushort[] { 8, 8, 8 }.SelectMany(BitConverter.GetBytes).ToArray());
                if ((stream.Position - start) % 2 == 1)
                {
                    writer.Write((byte)0);
                }
                uint ifdAt = (uint)(stream.Position - start);
                stream.Position = nextOffsetAt;
                writer.Write(ifdAt);
                stream.Position = start + ifdAt;

                var entries = new[]
                {
                    new uint[] { 256, 4, 1, (uint)image.Width },
                    new uint[] { 257, 4, 1, (uint)image.Height },
                    new uint[] { 258, 3, 3, bitsAt },
                    new uint[] { 259, 3, 1, 1 },
                    new uint[] { 262, 3, 1, 2 },
                    new uint[] { 273, 4, 1, dataAt },
                    new uint[] { 277, 3, 1, 3 },
                    new uint[] { 278, 4, 1, (uint)image.Height },
                    new uint[] { 279, 4, 1, (uint)pixels.Length },
                    new uint[] { 284, 3, 1, 1 }
                };
                writer.Write((ushort)entries.Length);
                foreach (uint[] entry in entries)
                {
                    writer.Write((ushort)entry[0]);
                    writer.Write((ushort)entry[1]);
                    writer.Write(entry[2]);
                    if (entry[1] == 3 && entry[2] == 1)
                    {
                        writer.Write((ushort)entry[3]);
                        writer.Write((ushort)0);
                    }
                    else
                    {
                        writer.Write(entry[3]);
                    }
                }
                nextOffsetAt = stream.Position;
                writer.Write(0u);
            }
            stream.Position = stream.Length;
            writer.Flush();
        }

        private static byte[] RgbPixels(Bitmap bitmap)
        {
            using (Bitmap rgb = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(rgb))
                {
                    g.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
                }
                BitmapData data = rgb.LockBits(new Rectangle(0, 0, rgb.Width, rgb.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] row = new byte[data.Stride];
                byte[] pixels = new byte[rgb.Width * rgb.Height * 3];
                for (int y = 0; y < rgb.Height; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
                    for (int x = 0; x < rgb.Width; x++)
                    {
                        int at = (y * rgb.Width + x) * 3;
                        pixels[at] = row[x * 3 + 2];
                        pixels[at + 1] = row[x * 3 + 1];
                        pixels[at + 2] = row[x * 3];
                    }
                }
                rgb.UnlockBits(data);
                return pixels;
            }
        }
    }

    /// <summary>
    /// A single-image format: the first page is written.
    /// </summary>
    public abstract class SingleImageEncoder : EncoderBase
    {
        protected abstract ImageFormat Format { get; }

        internal override void Encode(IList<VintasoftImage> images, Stream stream)
        {
            if (images.Count > 0)
            {
                images[0].Bitmap.Save(stream, Format);
            }
        }
    }

    public class BmpEncoder : SingleImageEncoder
    {
        protected override ImageFormat Format { get { return ImageFormat.Bmp; } }
    }

    public class JpegEncoder : SingleImageEncoder
    {
        protected override ImageFormat Format { get { return ImageFormat.Jpeg; } }
    }

    public class GifEncoder : SingleImageEncoder
    {
        protected override ImageFormat Format { get { return ImageFormat.Gif; } }
    }

    public class PngEncoder : SingleImageEncoder
    {
        protected override ImageFormat Format { get { return ImageFormat.Png; } }
    }
}
