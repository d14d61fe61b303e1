/*
 * Holds a dialog-style filter for image and PDF files, a default filter index, and the image
 * transfer modes.
 */
namespace SoldeLin.FileCenter.Classes
{
    public class Constants
    {
        public static string Filter = "Bitmap|*.bmp|Gif|*.gif|Jpeg|*.jpg;*.jpeg|Pdf|*.pdf|Png|*.png|Tiff|*.tif;*.tiff";
        public static int FilterIndex = 4;

        public enum ImageTransferOptions
        {
            Transfer,
            Batch,
            MyImages
        }
    }
}
