// Stand-in for Vintasoft.Twain: no TWAIN driver here; a "scanner" is the feeder folder named by the ScannerFeederFolder setting, whose image files are its pages.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using Vintasoft.Imaging;
using Vintasoft.Twain.ImageEncoders;

namespace Vintasoft.Twain
{
    public class TwainException : Exception
    {
        public TwainException(string message) : base(message)
        {
        }
    }

    public enum DeviceManagerState
    {
        Closed,
        Opened
    }

    public enum DeviceState
    {
        Closed,
        Opened,
        Enabled
    }

    public enum PixelType
    {
        BW,
        Gray,
        RGB
    }

    public enum DuplexMode
    {
        None,
        OnePass,
        TwoPass
    }

    public enum PageSize
    {
        None,
        USLetter
    }

    public class Resolution
    {
        public Resolution(float horizontal, float vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        public float Horizontal { get; private set; }

        public float Vertical { get; private set; }
    }

    public class DeviceInfo
    {
        public string ProductName { get; internal set; }
    }

    public class DocumentFeeder
    {
        public DuplexMode DuplexMode { get; internal set; }

        public bool DuplexEnabled { get; set; }
    }

    /// <summary>
    /// A page handed over by the device.
    /// </summary>
    public class AcquiredImage : IDisposable
    {
        private readonly Bitmap _bitmap;

        internal AcquiredImage(Bitmap bitmap)
        {
            _bitmap = bitmap;
        }

        /// <summary>
        /// Adds the page to the PDF that the stream holds.
        /// </summary>
        public void Save(Stream stream, TwainPdfEncoderSettings settings)
        {
            PdfPages.Append(new PdfPages.Page(_bitmap, settings.JpegQuality), stream);
        }

        public void Dispose()
        {
            _bitmap.Dispose();
        }
    }

    public class ImageAcquiredEventArgs : EventArgs
    {
        internal ImageAcquiredEventArgs(AcquiredImage image)
        {
            Image = image;
        }

        public AcquiredImage Image { get; private set; }
    }

    public class ScanFailedEventArgs : EventArgs
    {
        internal ScanFailedEventArgs(string error)
        {
            ErrorString = error;
        }

        public string ErrorString { get; private set; }
    }

    /// <summary>
    /// The feeder folder: Acquire hands over its image files in name order, each turned to the
    /// pixel type asked for, then reports the scan completed.
    /// </summary>
    public class Device
    {
        private readonly string _folder;

        internal Device(string folder)
        {
            _folder = folder;
            Info = new DeviceInfo { ProductName = "Feeder folder " + folder };
            DocumentFeeder = new DocumentFeeder { DuplexMode = DuplexMode.None };
        }

        public event EventHandler<ImageAcquiredEventArgs> ImageAcquired;
        public event EventHandler ScanCompleted;
        public event EventHandler UserInterfaceClosed;
        public event EventHandler ScanCanceled;
        public event EventHandler<ScanFailedEventArgs> ScanFailed;

        public DeviceInfo Info { get; private set; }

        public DeviceState State { get; private set; }

        public bool ShowUI { get; set; }

        /// <summary>
        /// DisableAfterAcquire, PageSize and DocumentFeeder.DuplexEnabled are stored but ignored in
        /// this stub, whereas Vintasoft passes them on to the TWAIN driver.
        /// </summary>
        public bool DisableAfterAcquire { get; set; }

        public PixelType PixelType { get; set; } = PixelType.RGB;

        public Resolution Resolution { get; set; }

        public DocumentFeeder DocumentFeeder { get; private set; }

        public PageSize PageSize { get; set; }

        public void Open()
        {
            State = DeviceState.Opened;
        }

        public void Close()
        {
            State = DeviceState.Closed;
        }

        /// <summary>
        /// All events fire synchronously before this returns, unlike Vintasoft's Acquire, which is
        /// asynchronous and raises them later from the device's message loop.
        /// </summary>
        public void Acquire()
        {
            if (State == DeviceState.Closed)
            {
                Open();
            }

            string[] pages = Directory.Exists(_folder)
                ? Directory.GetFiles(_folder).Where(f => new[] { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff" }.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f).ToArray()
                : new string[0];
            if (pages.Length == 0)
            {
                ScanFailed?.Invoke(this, new ScanFailedEventArgs("The feeder is empty."));
                return;
            }

            foreach (string page in pages)
            {
                using (Image image = Image.FromFile(page))
                {
                    ImageAcquired?.Invoke(this, new ImageAcquiredEventArgs(new AcquiredImage(ToPixelType(image))));
                }
            }

            ScanCompleted?.Invoke(this, EventArgs.Empty);
            if (ShowUI)
            {
                UserInterfaceClosed?.Invoke(this, EventArgs.Empty);
            }
        }

        private Bitmap ToPixelType(Image image)
        {
            Bitmap bitmap = new Bitmap(image);
            if (Resolution != null)
            {
                bitmap.SetResolution(Resolution.Horizontal, Resolution.Vertical);
            }
            if (PixelType == PixelType.RGB)
            {
                return bitmap;
            }

            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    int gray = (c.R * 30 + c.G * 59 + c.B * 11) / 100;
                    if (PixelType == PixelType.BW)
                    {
                        gray = gray < 128 ? 0 : 255;
                    }
                    bitmap.SetPixel(x, y, Color.FromArgb(gray, gray, gray));
                }
            }
            return bitmap;
        }
    }

    /// <summary>
    /// Finds the devices: one feeder device when the ScannerFeederFolder setting names a folder.
    /// </summary>
    public class DeviceManager : IDisposable
    {
        public string ApplicationProductName { get; set; }

        public bool IsTwain2Compatible { get; set; }

        public bool IsTwainAvailable
        {
            get { return !string.IsNullOrEmpty(FeederFolder); }
        }

        public DeviceManagerState State { get; private set; }

        public List<Device> Devices { get; private set; }

        public Device DefaultDevice { get; private set; }

        private static string FeederFolder
        {
            get { return ConfigurationManager.AppSettings["ScannerFeederFolder"]; }
        }

        public void Open()
        {
            if (!IsTwainAvailable)
            {
                throw new TwainException("No TWAIN device manager is available.");
            }
            Devices = new List<Device> { new Device(FeederFolder) };
            DefaultDevice = Devices[0];
            State = DeviceManagerState.Opened;
        }

        /// <summary>
        /// Takes the only device there is; false when there is none.
        /// </summary>
        public bool ShowDefaultDeviceSelectionDialog()
        {
            if (Devices == null || Devices.Count == 0)
            {
                return false;
            }
            DefaultDevice = Devices[0];
            return true;
        }

        public void Dispose()
        {
            State = DeviceManagerState.Closed;
            Devices = null;
            DefaultDevice = null;
        }
    }
}

namespace Vintasoft.Twain.ImageEncoders
{
    public class TwainPdfEncoderSettings
    {
        /// <summary>0 keeps the pages lossless.</summary>
        public int JpegQuality { get; set; }
    }
}
