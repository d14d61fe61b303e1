/*
 * Builds a PDF in a temporary file named by a new GUID under Globals.TempPath, filled either from
 * a supplied byte array or from pages scanned through a TWAIN device manager. Scan attaches
 * handlers to the default device and starts acquisition. Each acquired image is written into the
 * shared file stream as PDF until a completion, cancel, failure or UI-close event detaches the
 * handlers and closes the device. Completion and UI close raise ScanCompleted.
 * GetDocumentAsByteArray closes and reopens the file before reading it, and Dispose closes the
 * stream and deletes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SoldeLin.Core.Shared;
using SoldeLin.Properties;
using Vintasoft.Twain;
using Vintasoft.Twain.ImageEncoders;
using SystemShared;

namespace SoldeLin.FileCenter.Classes
{
    public class Document : IDisposable
    {
        /// <summary>
        /// Opened by the constructor only when no byte array is given; the query methods check its
        /// State before touching devices.
        /// </summary>
        private DeviceManager _deviceManager;
        /// <summary>
        /// Counts device ScanCompleted events; Scan resets it and _imageCount to zero at the start
        /// of each scan.
        /// </summary>
        private int _sessionCount;
        private int _imageCount;
        private string _filePath;
        private bool _disposed;
        /// <summary>
        /// Stream over the PDF at _filePath; acquired images are saved into it, and
        /// CreateNewFileStream and SaveAndReOpen replace it.
        /// </summary>
        private FileStream _fileStream;
        /// <summary>
        /// Read only by the byte-array constructor, where it is still false because an object
        /// initializer runs only after the constructor returns.
        /// </summary>
        public bool DisableDownsizeMessage { get; set; }

        public Document() : this(null)
        {
        }

        public Document(byte[] byteArray)
        {
            _disposed = false;
            // Names the document file; the temporary copy of supplied bytes uses a second,
            // separate GUID.
            Guid guid = Guid.NewGuid();

            _deviceManager = new DeviceManager
            {
                ApplicationProductName = "IMS 4"
            };

            string tempPath = Globals.TempPath;

            // TWAIN errors are logged rather than thrown, so the Document and its file are still
            // created when no scanner works.
            if (byteArray == null)
                try { OpenDeviceManager(); }
                catch (TwainException e) { SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e, Resources.DOCUMENT_DEVICE_ERROR); }

            SystemMethods.CheckForAndCreateFolder(tempPath);

            string fileName = guid + ".pdf";
            // The name is appended without a separator, so the file lands inside the folder only
            // when Globals.TempPath ends with one.
            _filePath = tempPath + fileName;
            CreateNewFileStream();

            if (byteArray != null)
            {
                // Supplied bytes go to their own file first because Downsize rewrites a file by
                // path; the result is then copied into the new, empty document stream.
                string pathTemp = string.Format("{0}{1}_temp.pdf", tempPath, Guid.NewGuid());
                File.WriteAllBytes(pathTemp, byteArray);
                byteArray = null;

                Downsize(pathTemp, DisableDownsizeMessage);

                byteArray = SystemMethods.FilePathToByteArray(pathTemp, false);

                _fileStream.Write(byteArray, 0, byteArray.Length);
            }
        }

        ~Document()
        {
            Dispose();
        }

        public FileStream DocumentStream
        {
            get { return _fileStream; }
        }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        public void Dispose()
        {
            // _disposed is set only after the stream is closed and the file deleted, so if that
            // block throws, a later call tries again.
            if (!_disposed)
            {
                try
                {
                    _deviceManager.Dispose();
                }
                catch (Exception ex)
                {
                    SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, Resources.FileDeletionErrorMessage);
                }

                try
                {
                    // Clearing subscribers stops a late device event from calling handlers after
                    // disposal.
                    ScanCompleted = null;
                    _fileStream.Close();
                    _fileStream.Dispose();
                    File.Delete(_filePath);
                    _disposed = true;
                }
                catch (Exception ex)
                {
                    SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, Resources.FileDeletionErrorMessage);
                }
            }
        }

        public event EventHandler ScanCompleted;

        private bool OpenDeviceManager()
        {
            // When TWAIN is not found and TWAIN 2 compatibility is off, it is switched on and
            // availability is checked again; if it was already on, there is nothing more to try.
            if (!_deviceManager.IsTwainAvailable)
            {
                if (_deviceManager.IsTwain2Compatible)
                    return false;
                _deviceManager.IsTwain2Compatible = true;
                if (!_deviceManager.IsTwainAvailable)
                    return false;
            }

            _deviceManager.Open();

            // The constructor ignores this result; other methods test State and Devices
            // themselves.
            if (_deviceManager.Devices.Count == 0)
                return false;

            return true;
        }

        private void ThrowScanCompletedEvent()
        {
            if (ScanCompleted != null)
                ScanCompleted.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Detaching the handlers before closing keeps a later Scan on the same device from running
        /// each handler twice.
        /// </summary>
        private void CloseDevice(Device device)
        {
            if (device != null)
            {
                device.ImageAcquired -= device_ImageAcquired;
                device.ScanCompleted -= device_ScanCompleted;
                device.UserInterfaceClosed -= device_UserInterfaceClosed;
                device.ScanCanceled -= device_ScanCanceled;
                device.ScanFailed -= device_ScanFailed;
                if (device.State != DeviceState.Closed)
                    device.Close();
            }
        }

        private void SubscribeToDeviceEvents(Device device)
        {
            if (device == null)
                return;

            device.ImageAcquired += device_ImageAcquired;
            device.ScanCompleted += device_ScanCompleted;
            device.UserInterfaceClosed += device_UserInterfaceClosed;
            device.ScanCanceled += device_ScanCanceled;
            device.ScanFailed += device_ScanFailed;
        }

        /// <summary>
        /// Removing a handler that was never attached has no effect, so this is harmless before the
        /// first scan.
        /// </summary>
        private void UnsubscribeFromDeviceEvents(Device device)
        {
            if (device == null)
                return;

            device.ImageAcquired -= device_ImageAcquired;
            device.ScanCompleted -= device_ScanCompleted;
            device.UserInterfaceClosed -= device_UserInterfaceClosed;
            device.ScanCanceled -= device_ScanCanceled;
            device.ScanFailed -= device_ScanFailed;
        }

        public void Scan(bool showUI = false, bool duplex = false, bool color = false)
        {
            try
            {
                _sessionCount = 0;
                _imageCount = 0;

                // The selection dialog is shown only when there is no default device; cancelling
                // it shows a message and ends the scan.
                if (_deviceManager.DefaultDevice == null && !_deviceManager.ShowDefaultDeviceSelectionDialog())
                {
                    MessageBox.Show(Resources.DOCUMENT_SCANNER_NOT_SELECTED);
                    return;
                }

                var device = _deviceManager.DefaultDevice;
                device.ShowUI = showUI;
                // Without a UI the device disables itself after acquiring; with a UI it stays
                // enabled until the user closes the UI, which raises UserInterfaceClosed.
                device.DisableAfterAcquire = !showUI;
                UnsubscribeFromDeviceEvents(device);
                // A scan that threw before CloseDevice left its handlers attached, so they are
                // removed first; CloseDevice removes them again when the scan ends.
                device.ImageAcquired += device_ImageAcquired;
                device.ScanCompleted += device_ScanCompleted;
                device.UserInterfaceClosed += device_UserInterfaceClosed;
                device.ScanCanceled += device_ScanCanceled;
                device.ScanFailed += device_ScanFailed;

                // Pixel type, resolution, duplex and page size are set only without a UI; with a
                // UI the user picks them.
                if (!showUI)
                {
                    device.Open();
                    // Colour scans use RGB, others black and white, both at 200 by 200 dpi.
                    device.PixelType = color == true ? PixelType.RGB : PixelType.BW;
                    device.Resolution = new Resolution(200, 200);

                    // Duplex is set only when the feeder reports a duplex mode.
                    if (device.DocumentFeeder.DuplexMode != DuplexMode.None)
                        device.DocumentFeeder.DuplexEnabled = duplex;

                    // A device that rejects US Letter still scans with its own page size.
                    try
                    {
                        device.PageSize = PageSize.USLetter;
                    }
                    catch
                    {
                    }
                }

                // Results arrive through the attached handlers, not through this call.
                device.Acquire();
            }
            catch (TwainException ex)
            {
                // Only TwainException is caught here; any other exception reaches the caller.
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, true);
            }
        }

        public void SelectSource()
        {
            if (_deviceManager.State == DeviceManagerState.Opened)
                _deviceManager.ShowDefaultDeviceSelectionDialog();
        }

        public string GetScannerName()
        {
            if (_deviceManager.State == DeviceManagerState.Opened && _deviceManager.Devices != null && _deviceManager.DefaultDevice != null)
                return _deviceManager.DefaultDevice.Info.ProductName;
            return "No scanners available";
        }

        public bool HasScanner()
        {
            // Only the Closed state returns false directly; other states fall through to the
            // device count.
            if (_deviceManager.State == DeviceManagerState.Closed)
                return false;
            return (_deviceManager.Devices != null && _deviceManager.Devices.Count > 0);
        }

        public bool SupportsDuplex()
        {
            if (_deviceManager.State == DeviceManagerState.Opened && _deviceManager.Devices != null && _deviceManager.DefaultDevice != null)
            {
                try
                {
                    // The device is opened just to read the feeder's duplex mode and closed again;
                    // any error yields false.
                    _deviceManager.DefaultDevice.Open();
                    bool supportsDuplex = _deviceManager.DefaultDevice.DocumentFeeder.DuplexMode != DuplexMode.None;
                    _deviceManager.DefaultDevice.Close();
                    return supportsDuplex;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        private void device_ScanCompleted(object sender, EventArgs e)
        {
            _sessionCount++;

            var device = (Device)sender;
            // With a UI shown, completion leaves the device open, and ScanCompleted is raised
            // later from device_UserInterfaceClosed.
            if (!device.ShowUI)
            {
                CloseDevice(device);
                ThrowScanCompletedEvent();
            }
        }

        /// <summary>
        /// Cancel and failure close the device and show a message but do not raise ScanCompleted.
        /// </summary>
        private void device_ScanCanceled(object sender, EventArgs e)
        {
            var device = (Device)sender;
            CloseDevice(device);
            MessageBox.Show(Resources.DOCUMENT_SCAN_CANCELLED);
        }

        private void device_ScanFailed(object sender, ScanFailedEventArgs e)
        {
            var device = (Device)sender;
            CloseDevice(device);
            MessageBox.Show(e.ErrorString);
        }

        private void device_UserInterfaceClosed(object sender, EventArgs e)
        {
            var device = (Device)sender;
            CloseDevice(device);
            ThrowScanCompletedEvent();
        }

        /// <summary>
        /// Each page is saved into the stream at its current position; a failed save is logged so
        /// the scan goes on, and the image is disposed either way.
        /// </summary>
        private void device_ImageAcquired(object sender, ImageAcquiredEventArgs e)
        {
            try
            {
                // Save an image
                e.Image.Save(_fileStream, new TwainPdfEncoderSettings());
            }
            catch (Exception ex)
            {
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, Resources.SaveToStreamErrorMessage);
            }
            try
            {
                e.Image.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// FileMode.Create truncates an existing file at _filePath, so earlier content is lost.
        /// </summary>
        public void CreateNewFileStream()
        {
            try
            {
                if (_fileStream != null)
                {
                    _fileStream.Close();
                    _fileStream.Dispose();
                }

                _fileStream = new FileStream(_filePath, FileMode.Create, FileAccess.ReadWrite);
            }
            catch (Exception ex)
            {
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, Resources.FileAccessErrorMessage);
            }
        }

        public byte[] GetDocumentAsByteArray()
        {
            // Closing flushes pending writes to disk, and the reopened stream starts at position
            // zero before being read.
            SaveAndReOpen();
            return SystemMethods.FileStreamToByteArray(_fileStream);
        }

        public void SaveAndReOpen()
        {
            try
            {
                if (_fileStream != null)
                {
                    _fileStream.Close();
                    _fileStream.Dispose();
                }

                // FileMode.Open needs the file to exist; if it is gone, the error is logged and
                // the closed stream stays in _fileStream.
                _fileStream = new FileStream(_filePath, FileMode.Open, FileAccess.ReadWrite);
            }
            catch (Exception ex)
            {
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, Resources.FileAccessErrorMessage);
            }
        }

        public int GetSizeInKB()
        {
            // Integer division truncates at each step: 1,500,000 bytes gives 1464 KB, then 1 MB,
            // then 0 GB.
            return (int)(_fileStream.Length / 1024);
        }

        public int GetSizeInMB()
        {
            return GetSizeInKB() / 1024;
        }

        public int GetSizeInGB()
        {
            return GetSizeInMB() / 1024;
        }

        /// <summary>
        /// Runs DocumentDownsizer.exe, found beside the executable, on the file in place, then
        /// compares sizes to see whether it shrank.
        /// </summary>
        public static void Downsize(string fileName, bool disableMessage = false)
        {
            long beforeSize = new FileInfo(fileName).Length;
            
            string assemblyPath = Path.GetDirectoryName(Application.ExecutablePath);
            
            // Where the helper is not installed (it is a Windows program), the file keeps its size.
            if (!File.Exists(assemblyPath + @"\DocumentDownsizer.exe"))
                return;

            UpdateManager.ShowWaitForm("Formatting Images", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);
            // The path is quoted so spaces survive, and the wait form stays up until the helper
            // exits.
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(assemblyPath + @"\DocumentDownsizer.exe", "\"" + fileName + "\"");

            if (p != null)
                p.WaitForExit();

            UpdateManager.CloseWaitForm();

            long afterSize = new FileInfo(fileName).Length;
            
            // The message shows only when the file got smaller and messages are not disabled.
            if (afterSize < beforeSize && !disableMessage)
            {
                MessageBox.Show("The original image was at a quality of 400 dpi or higher and has been downsized.\n\nTo avoid this message in the future, please adjust your image printing/scanner settings to 300 dpi or less. ");
            }
        }
    }
}
