// Stands in for the FreeImage .NET wrapper (FreeImageAPI): only what MainForm.SaveTif calls,
// handed on to Debian's native libfreeimage.so.3.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    public enum FREE_IMAGE_FORMAT
    {
        FIF_UNKNOWN = -1,
        FIF_BMP = 0,
        FIF_JPEG = 2,
        FIF_PNG = 13,
        FIF_TIFF = 18
    }

    public enum FREE_IMAGE_LOAD_FLAGS
    {
        DEFAULT = 0
    }

    public enum FREE_IMAGE_SAVE_FLAGS
    {
        DEFAULT = 0,
        TIFF_CCITTFAX4 = 0x2000
    }

    public struct FIBITMAP
    {
        public readonly IntPtr Handle;

        public bool IsNull
        {
            get { return Handle == IntPtr.Zero; }
        }
    }

    public struct FIMULTIBITMAP
    {
        public readonly IntPtr Handle;
    }

    public static class FreeImage
    {
        private const string Lib = "libfreeimage.so.3";

        [DllImport(Lib, EntryPoint = "FreeImage_OpenMultiBitmap")]
        public static extern FIMULTIBITMAP OpenMultiBitmap(FREE_IMAGE_FORMAT fif, [MarshalAs(UnmanagedType.LPUTF8Str)] string filename,
            bool createNew, bool readOnly, bool keepCacheInMemory, FREE_IMAGE_LOAD_FLAGS flags);

        [DllImport(Lib, EntryPoint = "FreeImage_AppendPage")]
        public static extern void AppendPage(FIMULTIBITMAP bitmap, FIBITMAP data);

        [DllImport(Lib, EntryPoint = "FreeImage_Unload")]
        public static extern void Unload(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_CloseMultiBitmap")]
        public static extern bool CloseMultiBitmap(FIMULTIBITMAP bitmap, FREE_IMAGE_SAVE_FLAGS flags);

        [DllImport(Lib)]
        private static extern FIBITMAP FreeImage_Load(FREE_IMAGE_FORMAT fif, [MarshalAs(UnmanagedType.LPUTF8Str)] string filename, FREE_IMAGE_LOAD_FLAGS flags);

        [DllImport(Lib)]
        private static extern FREE_IMAGE_FORMAT FreeImage_GetFileType([MarshalAs(UnmanagedType.LPUTF8Str)] string filename, int size);

        [DllImport(Lib)]
        private static extern FIBITMAP FreeImage_ConvertFromRawBits(IntPtr bits, int width, int height, int pitch, uint bpp,
            uint redMask, uint greenMask, uint blueMask, bool topdown);

        // With FIF_UNKNOWN the format is read from the file's contents; a null bitmap is returned when
        // FreeImage cannot read it.
        public static FIBITMAP Load(FREE_IMAGE_FORMAT fif, string filename, FREE_IMAGE_LOAD_FLAGS flags)
        {
            if (fif == FREE_IMAGE_FORMAT.FIF_UNKNOWN)
                fif = FreeImage_GetFileType(filename, 0);
            return FreeImage_Load(fif, filename, flags);
        }

        // Copies the pixels as 32bpp ARGB (BGRA in memory, top row first) into a new FreeImage bitmap.
        public static FIBITMAP CreateFromBitmap(Bitmap bitmap)
        {
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                return FreeImage_ConvertFromRawBits(bits.Scan0, bits.Width, bits.Height, bits.Stride, 32,
                    0x00FF0000, 0x0000FF00, 0x000000FF, true);
            }
            finally
            {
                bitmap.UnlockBits(bits);
            }
        }
    }
}
