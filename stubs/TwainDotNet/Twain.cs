// Stand-in for TwainDotNet (TWAIN scanning): each folder under $IMAGEPLAT_DEVICES/twain is a source,
// and its image files, in name order, are the pages it feeds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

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
        static readonly string[] Extensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };
        string source;

        public Twain(IWindowsMessageHook messageHook)
        {
        }

        public event EventHandler<TransferImageEventArgs> TransferImage;
        public event EventHandler<ScanningCompleteEventArgs> ScanningComplete;

        static string Root
        {
            get
            {
                string devices = Environment.GetEnvironmentVariable("IMAGEPLAT_DEVICES");
                return devices == null ? null : Path.Combine(devices, "twain");
            }
        }

        public IList<string> SourceNames
        {
            get
            {
                if (Root == null || !Directory.Exists(Root))
                    return new List<string>();
                return Directory.GetDirectories(Root).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToList();
            }
        }

        public void SelectSource(string name)
        {
            if (!SourceNames.Contains(name))
                throw new TwainException("Source not found: " + name);
            source = name;
        }

        public void StartScanning(ScanSettings settings)
        {
            var pages = Directory.GetFiles(Path.Combine(Root, source))
                .Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal);
            foreach (string page in pages)
            {
                Bitmap image;
                using (var stream = new MemoryStream(File.ReadAllBytes(page)))
                using (var decoded = new Bitmap(stream))
                    image = new Bitmap(decoded);
                var e = new TransferImageEventArgs(image);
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
