// Stand-in for the Windows Image Acquisition (WIA) COM interop: each folder under
// $IMAGEPLAT_DEVICES/wia/scanner, wia/camera and wia/video is a device of that type, and its image
// files, in name order, are the device's items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Stubs;

namespace WIA
{
    public enum WiaDeviceType
    {
        UnspecifiedDeviceType,
        ScannerDeviceType,
        CameraDeviceType,
        VideoDeviceType
    }

    public enum WiaImageIntent
    {
        ColorIntent
    }

    public enum WiaImageBias
    {
        MinimizeSize
    }

    public static class FormatID
    {
        public const string wiaFormatJPEG = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
    }

    public class Property
    {
        public Property(int id, string name, object value)
        {
            PropertyID = id;
            Name = name;
            Value = value;
        }

        public int PropertyID { get; private set; }
        public string Name { get; private set; }
        public object Value { get; set; }
    }

    public class Properties : IEnumerable<Property>
    {
        readonly List<Property> list;

        internal Properties(params Property[] properties)
        {
            list = properties.ToList();
        }

        public Property this[object index]
        {
            get { return list.First(p => p.PropertyID.ToString() == index.ToString() || p.Name == index.ToString()); }
        }

        public IEnumerator<Property> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public interface IItem
    {
        Properties Properties { get; }
    }

    public class Item : IItem
    {
        internal Item(string file)
        {
            File = file;
            // These are fixed starting values. Writing to them changes nothing in the picture a
            // transfer returns, unlike a WIA scanner, which scans with its current resolution,
            // extent, brightness and contrast.
            Properties = new Properties(
                new Property(6147, "Horizontal Resolution", 100),
                new Property(6148, "Vertical Resolution", 100),
                new Property(6149, "Horizontal Start Position", 0),
                new Property(6150, "Vertical Start Position", 0),
                new Property(6151, "Horizontal Extent", 0),
                new Property(6152, "Vertical Extent", 0),
                new Property(6154, "Brightness", 0),
                new Property(6155, "Contrast", 0));
        }

        internal string File { get; private set; }
        public Properties Properties { get; private set; }
    }

    public class Items
    {
        readonly List<Item> list;

        internal Items(List<Item> items)
        {
            list = items;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public Item this[int index]
        {
            get { return list[index - 1]; }
        }
    }

    public class Device
    {
        internal Device(string folder)
        {
            Items = new Items(DeviceFolder.Images(folder).Select(f => new Item(f)).ToList());
        }

        public Items Items { get; private set; }
    }

    public class DeviceInfo
    {
        readonly string folder;

        internal DeviceInfo(string folder, WiaDeviceType type)
        {
            this.folder = folder;
            Type = type;
            Properties = new Properties(new Property(7, "Name", Path.GetFileName(folder)));
        }

        public WiaDeviceType Type { get; private set; }
        public Properties Properties { get; private set; }

        public Device Connect()
        {
            return new Device(folder);
        }
    }

    public class DeviceManager
    {
        public DeviceManager()
        {
            DeviceInfos = new List<DeviceInfo>();
            var types = new[] { WiaDeviceType.ScannerDeviceType, WiaDeviceType.CameraDeviceType, WiaDeviceType.VideoDeviceType };
            foreach (WiaDeviceType type in types)
            {
                string kind = Path.Combine("wia", type.ToString().Replace("DeviceType", "").ToLowerInvariant());
                foreach (string device in DeviceFolder.Devices(kind))
                    DeviceInfos.Add(new DeviceInfo(device, type));
            }
        }

        public List<DeviceInfo> DeviceInfos { get; private set; }
    }

    public class ImageFile
    {
        readonly Bitmap picture;

        internal ImageFile(string file)
        {
            picture = DeviceFolder.Load(file);
        }

        public void SaveFile(string path)
        {
            picture.Save(path, ImageFormat.Jpeg);
        }
    }

    public class CommonDialog
    {
        /// <summary>
        /// No transfer dialog is shown, as WIA would show one. formatID and cancelError are
        /// ignored, the item's file is loaded as it is, and SaveFile on the result always writes
        /// JPEG.
        /// </summary>
        public object ShowTransfer(IItem item, string formatID, bool cancelError)
        {
            return new ImageFile(((Item)item).File);
        }

        /// <summary>
        /// The first device of the given type is used with no selection dialog or device UI,
        /// whatever alwaysSelectDevice and useCommonUI say. Its first item is returned. If no such
        /// device exists, First throws InvalidOperationException rather than a WIA error.
        /// </summary>
        public ImageFile ShowAcquireImage(WiaDeviceType deviceType, WiaImageIntent intent, WiaImageBias bias, string formatID,
            bool alwaysSelectDevice, bool useCommonUI, bool cancelError)
        {
            DeviceInfo device = new DeviceManager().DeviceInfos.First(d => d.Type == deviceType);
            return new ImageFile(device.Connect().Items[1].File);
        }
    }
}
