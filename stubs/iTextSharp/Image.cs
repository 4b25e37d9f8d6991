// Stand-in for iTextSharp 5: Image.GetInstance(System.Drawing.Image, BaseColor), which the served
// port (iTextSharp.LGPLv2.Core) lacks. The pixels go to the port as a raw RGB image.
extern alias lgpl;

using System.Drawing;

namespace iTextSharp.text
{
    public class Image : lgpl::iTextSharp.text.Image
    {
        internal Image(lgpl::iTextSharp.text.Image image)
            : base(image)
        {
        }

        /// <summary>
        /// Transparent pixels take the given colour; partly transparent ones are blended with it.
        /// </summary>
        public static Image GetInstance(System.Drawing.Image image, BaseColor color)
        {
            Bitmap bitmap = new Bitmap(image);
            byte[] rgb = new byte[bitmap.Width * bitmap.Height * 3];
            int i = 0;
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    rgb[i++] = (byte)((pixel.R * pixel.A + color.R * (255 - pixel.A)) / 255);
                    rgb[i++] = (byte)((pixel.G * pixel.A + color.G * (255 - pixel.A)) / 255);
                    rgb[i++] = (byte)((pixel.B * pixel.A + color.B * (255 - pixel.A)) / 255);
                }
            }
            return new Image(lgpl::iTextSharp.text.Image.GetInstance(bitmap.Width, bitmap.Height, 3, 8, rgb));
        }
    }
}
