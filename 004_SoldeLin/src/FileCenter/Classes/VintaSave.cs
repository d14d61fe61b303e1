/*
 * Encodes an ImageCollection to PDF, choosing compression per image as each one is saved: none for
 * black-and-white 1-bit images, Smart with JPEG quality 80 for 24 bits and deeper, Flate
 * otherwise. The static Save turns one image file into a PDF written to a stream.
 */
using System;
using System.IO;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Codecs.Encoders;

namespace SoldeLin.FileCenter.Classes
{
    public class VintaSave : IDisposable
    {
        PdfEncoder _encoder;

        /// <summary>
        /// A new encoder is made on each Encode call and hooked to encoder_ImageSaving, so settings
        /// can change page by page.
        /// </summary>
        void SetUpEncoder(bool switchSource)
        {
            _encoder = new PdfEncoder();
            _encoder.ImageSaving += encoder_ImageSaving;
            _encoder.SaveAndSwitchSource = switchSource;
        }

        public void Dispose()
        {
            // Uses _encoder, so an Encode method has to have run first.
            _encoder.ImageSaving -= encoder_ImageSaving;
            _encoder.Dispose();
        }

        public static void Save(Stream toFileStream, string fromFileName)
        {
            using (var images = new ImageCollection())
            {
                images.Add(fromFileName);
                using (var outputPdf = new VintaSave())
                    outputPdf.EncodeImagesToPdfDocument(images, toFileStream, false);
                // The loaded images are disposed and the cache cleared before the collection
                // itself is disposed.
                images.ClearAndDisposeItems();
                images.ClearCache();
            }
            
        }
        
        /// <summary>
        /// Any exception during saving is passed on to the caller.
        /// </summary>
        public void EncodeImagesToPdfDocument(ImageCollection images, string pdfFilename, bool asyncSave, bool switchSource = false)
        {
            SetUpEncoder(switchSource);
            if (asyncSave)
            {
                images.SaveAsync(pdfFilename, _encoder);
            }
            else
            {
                images.SaveSync(pdfFilename, _encoder);
            }
        }

        public void EncodeImagesToPdfDocument(ImageCollection images, Stream stream, bool asyncSave, bool switchSource = false)
        {
            SetUpEncoder(switchSource);

            if (asyncSave)
            {
                images.SaveAsync(stream, _encoder);
            }
            else
            {
                images.SaveSync(stream, _encoder);
            }
        }

        private void encoder_ImageSaving(object sender, ImageSavingEventArgs e)
        {
            // A 1-bit image with any other palette falls through to the last branch, as does any
            // depth from 2 to 23 bits, and gets Flate.
            if (e.Image.BitsPerPixel == 1 && (e.Image.Palette.IsBlackWhiteInverted || e.Image.Palette.IsBlackWhite))
                _encoder.Settings.Compression = Vintasoft.Imaging.Codecs.Encoders.PdfImageCompression.None;
            else if (e.Image.BitsPerPixel >= 24)
            {
                _encoder.Settings.Compression = Vintasoft.Imaging.Codecs.Encoders.PdfImageCompression.Smart;
                _encoder.Settings.JpegQuality = 80;
            }
            else
                _encoder.Settings.Compression = Vintasoft.Imaging.Codecs.Encoders.PdfImageCompression.Flate;
        }
    }
}
