// Shared by the device stand-ins (TWAIN, WIA, webcam): the device folders under the folder that
// IMAGEPLAT_DEVICES names, the image files each holds, and reading one without keeping it open.
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Stubs
{
    internal static class DeviceFolder
    {
        static readonly string[] Extensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

        // The folders under <devices>/<kind>, in name order; none when either is missing.
        internal static string[] Devices(string kind)
        {
            string devices = Environment.GetEnvironmentVariable("IMAGEPLAT_DEVICES");
            string folder = devices == null ? null : Path.Combine(devices, kind);
            if (folder == null || !Directory.Exists(folder))
                return new string[0];
            return Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.Ordinal).ToArray();
        }

        // The image files of a device folder, in name order.
        internal static string[] Images(string folder)
        {
            return Directory.GetFiles(folder)
                .Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        // A copy of the picture, so the file is not kept open.
        internal static Bitmap Load(string file)
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(file)))
            using (var decoded = new Bitmap(stream))
                return new Bitmap(decoded);
        }
    }
}
