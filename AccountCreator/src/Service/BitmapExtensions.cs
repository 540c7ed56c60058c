using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AccountCreator.Service
{
    internal static class BitmapExtensions
    {
        /// <summary>
        /// Converts a GDI+ bitmap to a WPF ImageSource via an HBITMAP, keeping the whole image with
        /// no palette or resize.
        /// </summary>
        internal static ImageSource AsImageSource(this System.Drawing.Bitmap value)
        {
            System.IntPtr handle = value.GetHbitmap();
            ImageSource source = Imaging.CreateBitmapSourceFromHBitmap(
                handle,
                System.IntPtr.Zero,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            // The bitmap source holds its own copy of the pixels, so the GDI handle is released.
            DeleteObject(handle);
            return source;
        }

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(System.IntPtr hObject);
    }
}
