// Stand-in for TwainDotNet (TWAIN scanning): each folder under $IMAGEPLAT_DEVICES/twain is a source,
// and its image files, in name order, are the pages it feeds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Stubs;

namespace TwainDotNet
{
    public interface IWindowsMessageHook
    {
    }

    public class TwainException : Exception
    {
        public TwainException(string message) : base(message)
        {
        }
    }

    public class ScanSettings
    {
        public bool UseDocumentFeeder { get; set; }
        public bool ShowTwainUI { get; set; }
        public bool ShowProgressIndicatorUI { get; set; }
        public bool UseDuplex { get; set; }
        public bool ShouldTransferAllPages { get; set; }
    }

    public class TransferImageEventArgs : EventArgs
    {
        public TransferImageEventArgs(Bitmap image)
        {
            Image = image;
        }

        public Bitmap Image { get; private set; }
        public bool ContinueScanning { get; set; }
    }

    public class ScanningCompleteEventArgs : EventArgs
    {
    }

    public class Twain
    {
        string source;

        public Twain(IWindowsMessageHook messageHook)
        {
        }

        public event EventHandler<TransferImageEventArgs> TransferImage;
        public event EventHandler<ScanningCompleteEventArgs> ScanningComplete;

        public IList<string> SourceNames
        {
            get { return DeviceFolder.Devices("twain").Select(Path.GetFileName).ToList(); }
        }

        public void SelectSource(string name)
        {
            source = DeviceFolder.Devices("twain").FirstOrDefault(d => Path.GetFileName(d) == name);
            if (source == null)
                throw new TwainException("Source not found: " + name);
        }

        /// <summary>
        /// Pages are delivered synchronously inside this call, followed by ScanningComplete, all
        /// before it returns. In TwainDotNet the call returns first, and the events arrive later
        /// through the window message hook, which this stub ignores.
        /// </summary>
        public void StartScanning(ScanSettings settings)
        {
            foreach (string page in DeviceFolder.Images(source))
            {
                var e = new TransferImageEventArgs(DeviceFolder.Load(page));
                TransferImage?.Invoke(this, e);
                if (!e.ContinueScanning)
                    break;
            }
            ScanningComplete?.Invoke(this, new ScanningCompleteEventArgs());
        }
    }
}

namespace TwainDotNet.WinFroms
{
    public class WinFormsWindowMessageHook : IWindowsMessageHook
    {
        public WinFormsWindowMessageHook(System.Windows.Forms.Form window)
        {
            Window = window;
        }

        public System.Windows.Forms.Form Window { get; private set; }
    }
}
