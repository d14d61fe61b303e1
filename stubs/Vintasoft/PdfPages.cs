// Stand-in for Vintasoft's PDF codec: pages written as one image each through PDFsharp, and read back from their image
// (a page of form fields without an image is drawn from its fields).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace Vintasoft.Imaging
{
    internal static class PdfPages
    {
        internal class Page
        {
            public Page(Bitmap bitmap, int jpegQuality)
            {
                Bitmap = bitmap;
                JpegQuality = jpegQuality;
            }

            public Bitmap Bitmap { get; private set; }

            /// <summary>0 stores the page losslessly (PNG); otherwise as JPEG of that quality.</summary>
            public int JpegQuality { get; private set; }
        }

        /// <summary>
        /// Writes a new PDF at the stream's position.
        /// </summary>
        public static void Write(IEnumerable<Page> pages, Stream stream)
        {
            PdfDocument document = new PdfDocument();
            foreach (Page page in pages)
            {
                AddPage(document, page);
            }
            if (document.PageCount == 0)
            {
                document.AddPage();
            }
            document.Save(stream, false);
        }

        /// <summary>
        /// Adds a page to the PDF the stream holds (or starts one when it is empty) and rewrites
        /// the stream.
        /// </summary>
        public static void Append(Page page, Stream stream)
        {
            stream.Position = 0;
            MemoryStream old = new MemoryStream();
            stream.CopyTo(old);
            PdfDocument document = old.Length == 0 ? new PdfDocument() : PdfReader.Open(new MemoryStream(old.ToArray()), PdfDocumentOpenMode.Modify);
            AddPage(document, page);
            MemoryStream result = new MemoryStream();
            document.Save(result, false);
            stream.SetLength(0);
            result.Position = 0;
            result.CopyTo(stream);
        }

        private static void AddPage(PdfDocument document, Page page)
        {
            MemoryStream encoded = new MemoryStream();
            using (Bitmap rgb = new Bitmap(page.Bitmap.Width, page.Bitmap.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(rgb))
                {
                    g.Clear(Color.White);
                    g.DrawImage(page.Bitmap, 0, 0, page.Bitmap.Width, page.Bitmap.Height);
                }
                if (page.JpegQuality > 0)
                {
                    ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                    EncoderParameters parameters = new EncoderParameters(1);
                    parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)page.JpegQuality);
                    rgb.Save(encoded, jpeg, parameters);
                }
                else
                {
                    rgb.Save(encoded, ImageFormat.Png);
                }
            }
            encoded.Position = 0;

            float dpiX = page.Bitmap.HorizontalResolution > 0 ? page.Bitmap.HorizontalResolution : 96;
            float dpiY = page.Bitmap.VerticalResolution > 0 ? page.Bitmap.VerticalResolution : 96;
            PdfPage pdfPage = document.AddPage();
            pdfPage.Width = XUnit.FromPoint(page.Bitmap.Width * 72.0 / dpiX);
            pdfPage.Height = XUnit.FromPoint(page.Bitmap.Height * 72.0 / dpiY);
            using (XGraphics graphics = XGraphics.FromPdfPage(pdfPage))
            using (XImage image = XImage.FromStream(encoded))
            {
                graphics.DrawImage(image, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
            }
        }

        /// <summary>
        /// Each page gives the largest image it shows.
        /// </summary>
        public static List<Bitmap> Read(byte[] bytes)
        {
            List<Bitmap> result = new List<Bitmap>();
            PdfDocument document = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import);
            foreach (PdfPage page in document.Pages)
            {
                PdfDictionary largest = null;
                foreach (PdfDictionary image in Images(page))
                {
                    if (largest == null || Size(image) > Size(largest))
                    {
                        largest = image;
                    }
                }
                result.Add(largest != null ? ToBitmap(largest) : DrawFields(page));
            }
            return result;
        }

        /// <summary>
        /// A page without an image (a form such as an ACORD edition) is drawn as its text widgets:
        /// each field's box and value.
        /// </summary>
        private static Bitmap DrawFields(PdfPage page)
        {
            const double scale = 96 / 72.0;
            double height = page.Height.Point;
            Bitmap bitmap = new Bitmap((int)(page.Width.Point * scale), (int)(height * scale));
            bitmap.SetResolution(96, 96);
            PdfArray annotations = page.Elements.GetArray("/Annots");
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                graphics.Clear(Color.White);
                for (int i = 0; annotations != null && i < annotations.Elements.Count; i++)
                {
                    PdfDictionary field = (annotations.Elements[i] is PdfReference reference ? reference.Value : annotations.Elements[i]) as PdfDictionary;
                    PdfArray rect = field?.Elements.GetArray("/Rect");
                    if (rect == null)
                    {
                        continue;
                    }
                    RectangleF box = new RectangleF((float)(rect.Elements.GetReal(0) * scale), (float)((height - rect.Elements.GetReal(3)) * scale),
                        (float)((rect.Elements.GetReal(2) - rect.Elements.GetReal(0)) * scale), (float)((rect.Elements.GetReal(3) - rect.Elements.GetReal(1)) * scale));
                    graphics.DrawRectangle(Pens.LightGray, box.X, box.Y, box.Width, box.Height);
                    graphics.DrawString(field.Elements.GetString("/V"), font, Brushes.Black, box);
                }
            }
            return bitmap;
        }

        internal static IEnumerable<PdfDictionary> Images(PdfPage page)
        {
            PdfDictionary resources = page.Elements.GetDictionary("/Resources");
            PdfDictionary xObjects = resources == null ? null : resources.Elements.GetDictionary("/XObject");
            if (xObjects == null)
            {
                yield break;
            }
            foreach (string key in xObjects.Elements.Keys)
            {
                PdfDictionary item = (xObjects.Elements[key] is PdfReference reference ? reference.Value : xObjects.Elements[key]) as PdfDictionary;
                if (item != null && item.Elements.GetName("/Subtype") == "/Image")
                {
                    yield return item;
                }
            }
        }

        internal static string Filter(PdfDictionary image)
        {
            PdfItem filter = image.Elements["/Filter"];
            if (filter is PdfArray array)
            {
                return array.Elements.Count > 0 ? array.Elements[array.Elements.Count - 1].ToString() : string.Empty;
            }
            return filter == null ? string.Empty : filter.ToString();
        }

        private static long Size(PdfDictionary image)
        {
            return (long)image.Elements.GetInteger("/Width") * image.Elements.GetInteger("/Height");
        }

        private static Bitmap ToBitmap(PdfDictionary image)
        {
            if (Filter(image) == "/DCTDecode")
            {
                using (Image decoded = Image.FromStream(new MemoryStream(image.Stream.Value)))
                {
                    return new Bitmap(decoded);
                }
            }

            int width = image.Elements.GetInteger("/Width");
            int height = image.Elements.GetInteger("/Height");
            int bits = image.Elements.GetInteger("/BitsPerComponent");
            string colorSpace = image.Elements["/ColorSpace"] == null ? "/DeviceGray" : image.Elements["/ColorSpace"].ToString();
            int components = colorSpace.Contains("RGB") ? 3 : 1;
            byte[] data = image.Stream.TryUnfilter() ? image.Stream.Value : image.Stream.UnfilteredValue;

            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData locked = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[locked.Stride];
            int rowBytes = (width * components * bits + 7) / 8;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    byte r, g, b;
                    if (bits == 8)
                    {
                        int at = y * rowBytes + x * components;
                        r = data[at];
                        g = components == 3 ? data[at + 1] : r;
                        b = components == 3 ? data[at + 2] : r;
                    }
                    else
                    {
                        int bit = (data[y * rowBytes + x / 8] >> (7 - x % 8)) & 1;
                        r = g = b = (byte)(bit == 1 ? 255 : 0);
                    }
                    row[x * 3] = b;
                    row[x * 3 + 1] = g;
                    row[x * 3 + 2] = r;
                }
                Marshal.Copy(row, 0, locked.Scan0 + y * locked.Stride, locked.Stride);
            }
            bitmap.UnlockBits(locked);
            return bitmap;
        }
    }
}
