using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LibraryRevit
{
    public class ImageUti
    {
        /// <summary>
        /// The WPF image of a System.Drawing image, for the ribbon button and the window.
        /// </summary>
        public static ImageSource GetImageSource(System.Drawing.Image img)
        {
            MemoryStream stream = new MemoryStream();
            img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            stream.Position = 0;

            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.StreamSource = stream;
            bitmap.EndInit();
            bitmap.Freeze();
            return bitmap;
        }
    }
}
