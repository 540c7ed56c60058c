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
            return Imaging.CreateBitmapSourceFromHBitmap(
                value.GetHbitmap(),
                System.IntPtr.Zero,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
        }
    }
}
