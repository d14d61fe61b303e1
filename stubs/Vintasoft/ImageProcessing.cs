// Stand-in for Vintasoft.Imaging.ImageProcessing: the blank-page test on System.Drawing pixels.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Vintasoft.Imaging.ImageProcessing
{
    public class ImageProcessingException : Exception
    {
        public ImageProcessingException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

namespace Vintasoft.Imaging.ImageProcessing.Transforms
{
    public enum ImageRotateFlipType
    {
        Rotate0FlipX,
        Rotate0FlipY
    }
}

namespace Vintasoft.Imaging.ImageProcessing.Info
{
    /// <summary>
    /// A page is blank when almost none of its pixels (under MaxNoiseLevel percent) are darker
    /// than light gray.
    /// </summary>
    public class IsImageBlankCommand
    {
        public float MaxNoiseLevel { get; set; } = 0.1f;

        public bool Result { get; private set; }

        public void ExecuteInPlace(VintasoftImage image)
        {
            try
            {
                using (Bitmap rgb = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(rgb))
                    {
                        g.DrawImage(image.Bitmap, 0, 0, image.Width, image.Height);
                    }
                    BitmapData data = rgb.LockBits(new Rectangle(0, 0, rgb.Width, rgb.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    byte[] row = new byte[data.Stride];
                    long dark = 0;
                    for (int y = 0; y < rgb.Height; y++)
                    {
                        Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
                        for (int x = 0; x < rgb.Width; x++)
                        {
                            if ((row[x * 3] + row[x * 3 + 1] + row[x * 3 + 2]) / 3 < 192)
                            {
                                dark++;
                            }
                        }
                    }
                    rgb.UnlockBits(data);
                    Result = dark * 100.0 / ((long)rgb.Width * rgb.Height) < MaxNoiseLevel;
                }
            }
            catch (Exception ex)
            {
                throw new ImageProcessingException("The page could not be read: " + ex.Message, ex);
            }
        }
    }
}
