// Stand-in for Manina.Windows.Forms.ImageListView's item, enums and event types: one image file
// shown by the view, with its cached thumbnail and the file facts that sorting uses.
using System;
using System.Drawing;
using System.IO;

namespace Manina.Windows.Forms
{
    public enum ColumnType
    {
        Name,
        FileType,
        Dimensions,
        FileSize,
        DateCreated,
        DateModified,
        DateAccessed
    }

    public enum SortOrder
    {
        None,
        Ascending,
        Descending
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(ImageListViewItem item)
        {
            Item = item;
        }

        public ImageListViewItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void ItemDoubleClickEventHandler(object sender, ItemClickEventArgs e);

    public class ImageListViewItem
    {
        internal ImageListView owner;
        private bool selected;
        private FileInfo info;
        private Image thumb;
        private bool loaded;

        internal ImageListViewItem(string fileName)
        {
            FileName = fileName;
            info = new FileInfo(fileName);
        }

        public string FileName { get; private set; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                if (owner != null)
                    owner.Invalidate();
            }
        }

        internal IComparable Key(ColumnType column)
        {
            switch (column)
            {
                case ColumnType.DateModified: return info.LastWriteTime;
                case ColumnType.DateCreated: return info.CreationTime;
                case ColumnType.DateAccessed: return info.LastAccessTime;
                case ColumnType.FileSize: return info.Exists ? info.Length : 0L;
                case ColumnType.FileType: return info.Extension.ToLowerInvariant();
                default: return info.Name;
            }
        }

        // Reads the file into memory so it is never kept open, and keeps only a small copy.
        internal Image Thumbnail(int size)
        {
            if (!loaded)
            {
                loaded = true;
                try
                {
                    using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(FileName)))
                    using (Image img = Image.FromStream(ms))
                    {
                        float k = Math.Min(1f, Math.Min((float)size / img.Width, (float)size / img.Height));
                        int w = Math.Max(1, (int)(img.Width * k)), h = Math.Max(1, (int)(img.Height * k));
                        thumb = new Bitmap(w, h);
                        using (Graphics g = Graphics.FromImage(thumb))
                            g.DrawImage(img, 0, 0, w, h);
                    }
                }
                catch (Exception)
                {
                    thumb = null;
                }
            }
            return thumb;
        }

        internal void DisposeThumbnail()
        {
            if (thumb != null)
                thumb.Dispose();
            thumb = null;
            owner = null;
        }
    }
}
