// Stand-in for Vintasoft.Imaging: images and image collections held as System.Drawing bitmaps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Vintasoft.Imaging.Codecs.Decoders;
using Vintasoft.Imaging.Codecs.Encoders;
using Vintasoft.Imaging.ImageProcessing.Transforms;

namespace Vintasoft.Imaging
{
    public class ImageSourceInfo
    {
        public string Filename { get; internal set; }
    }

    public class PaletteInfo
    {
        private readonly Color[] _entries;

        internal PaletteInfo(Color[] entries)
        {
            _entries = entries ?? new Color[0];
        }

        public bool IsBlackWhite
        {
            get { return _entries.Length == 2 && _entries[0].ToArgb() == Color.Black.ToArgb() && _entries[1].ToArgb() == Color.White.ToArgb(); }
        }

        public bool IsBlackWhiteInverted
        {
            get { return _entries.Length == 2 && _entries[0].ToArgb() == Color.White.ToArgb() && _entries[1].ToArgb() == Color.Black.ToArgb(); }
        }
    }

    /// <summary>
    /// One page: a bitmap in memory and the file it came from.
    /// </summary>
    public class VintasoftImage : IDisposable
    {
        internal VintasoftImage(Bitmap bitmap, string fileName)
        {
            Bitmap = bitmap;
            SourceInfo = new ImageSourceInfo { Filename = fileName };
        }

        internal Bitmap Bitmap { get; private set; }

        public ImageSourceInfo SourceInfo { get; private set; }

        public int Width { get { return Bitmap.Width; } }

        public int Height { get { return Bitmap.Height; } }

        public int BitsPerPixel { get { return Image.GetPixelFormatSize(Bitmap.PixelFormat); } }

        public PaletteInfo Palette
        {
            get { return new PaletteInfo((Bitmap.PixelFormat & PixelFormat.Indexed) != 0 ? Bitmap.Palette.Entries : null); }
        }

        internal event EventHandler Changed;

        /// <summary>
        /// Turns the page clockwise by a multiple of 90 degrees (negative turns left).
        /// </summary>
        public void Rotate(int angle)
        {
            switch (((angle % 360) + 360) % 360)
            {
                case 90: Bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                case 180: Bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case 270: Bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Flip(ImageRotateFlipType flip)
        {
            // libgdiplus leaves a copied bitmap as it was for a flip without a turn: a quarter turn back, then a turn with the flip.
            Bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
            Bitmap.RotateFlip(flip == ImageRotateFlipType.Rotate0FlipX ? RotateFlipType.Rotate90FlipX : RotateFlipType.Rotate270FlipX);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Save(string fileName, EncoderBase encoder)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                encoder.Encode(new[] { this }, stream);
            }
        }

        public void Draw(Graphics graphics, RectangleF destination, Rectangle source)
        {
            graphics.DrawImage(Bitmap, destination, source, GraphicsUnit.Pixel);
        }

        public void Dispose()
        {
            Bitmap.Dispose();
        }
    }

    public class ImageSavingEventArgs : EventArgs
    {
        public ImageSavingEventArgs(VintasoftImage image)
        {
            Image = image;
        }

        public VintasoftImage Image { get; private set; }
    }

    /// <summary>
    /// The pages of one or more files (images, multi-page TIFF, PDF) in order.
    /// </summary>
    public class ImageCollection : IEnumerable<VintasoftImage>, IDisposable
    {
        private readonly List<VintasoftImage> _items = new List<VintasoftImage>();

        internal event EventHandler CollectionChanged;

        public int Count { get { return _items.Count; } }

        public VintasoftImage this[int index] { get { return _items[index]; } }

        public void Add(VintasoftImage image)
        {
            _items.Add(image);
            OnChanged();
        }

        public void Add(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                AddPages(stream, fileName);
            }
        }

        public void Add(Stream stream)
        {
            AddPages(stream, stream is FileStream ? ((FileStream)stream).Name : null);
        }

        private void AddPages(Stream stream, string fileName)
        {
            List<Bitmap> pages;
            try
            {
                pages = Decode(stream);
            }
            catch (Exception ex)
            {
                throw new DecoderException("The file can't be read as an image: " + ex.Message, ex);
            }

            foreach (Bitmap page in pages)
            {
                _items.Add(new VintasoftImage(page, fileName));
            }
            OnChanged();
        }

        internal static List<Bitmap> Decode(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            byte[] bytes = copy.ToArray();
            if (bytes.Length >= 4 && bytes[0] == '%' && bytes[1] == 'P' && bytes[2] == 'D' && bytes[3] == 'F')
            {
                return PdfPages.Read(bytes);
            }

            List<Bitmap> pages = new List<Bitmap>();
            using (Image image = Image.FromStream(new MemoryStream(bytes)))
            {
                int frames = image.RawFormat.Guid == ImageFormat.Tiff.Guid ? image.GetFrameCount(FrameDimension.Page) : 1;
                for (int i = 0; i < frames; i++)
                {
                    if (frames > 1)
                    {
                        image.SelectActiveFrame(FrameDimension.Page, i);
                    }
                    pages.Add(new Bitmap(image));
                }
            }
            return pages;
        }

        public bool Remove(VintasoftImage image)
        {
            bool removed = _items.Remove(image);
            OnChanged();
            return removed;
        }

        public void RemoveAt(int index)
        {
            _items.RemoveAt(index);
            OnChanged();
        }

        public void Clear()
        {
            _items.Clear();
            OnChanged();
        }

        public void ClearAndDisposeItems()
        {
            foreach (VintasoftImage image in _items)
            {
                image.Dispose();
            }
            Clear();
        }

        /// <summary>
        /// The pages are held decoded, so there is no cache to drop.
        /// </summary>
        public void ClearCache()
        {
        }

        public void SaveSync(string fileName, EncoderBase encoder)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                SaveSync(stream, encoder);
            }
        }

        public void SaveSync(Stream stream, EncoderBase encoder)
        {
            encoder.Encode(_items.ToList(), stream);
            stream.Flush();
        }

        /// <summary>
        /// Saved before returning: the callers read the file right after.
        /// </summary>
        public void SaveAsync(string fileName, EncoderBase encoder)
        {
            SaveSync(fileName, encoder);
        }

        /// <summary>
        /// Like the file overload, this writes the whole stream before it returns, whereas the
        /// Vintasoft library's SaveAsync saves on another thread and returns at once.
        /// </summary>
        public void SaveAsync(Stream stream, EncoderBase encoder)
        {
            SaveSync(stream, encoder);
        }

        private void OnChanged()
        {
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<VintasoftImage> GetEnumerator()
        {
            return _items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            _items.Clear();
        }
    }
}

namespace Vintasoft.Imaging.Codecs.Decoders
{
    public class DecoderException : Exception
    {
        public DecoderException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
