// Stand-in for iTextSharp 5: BarcodeQRCode, which the served port (iTextSharp.LGPLv2.Core) lacks.
// ZXing.Net encodes the QR code; the port holds the modules as a raw grey image.
extern alias lgpl;

using System.Collections.Generic;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace iTextSharp.text.pdf
{
    public class BarcodeQRCode
    {
        private BitMatrix _matriz;

        public BarcodeQRCode(string content, int width, int height, IDictionary<EncodeHintType, object> hints)
        {
            _matriz = new QRCodeWriter().encode(content, BarcodeFormat.QR_CODE, width, height, hints);
        }

        /// <summary>
        /// One pixel a module, quiet zone included: black where the module is set.
        /// </summary>
        public Image GetImage()
        {
            byte[] gris = new byte[_matriz.Width * _matriz.Height];
            for (int y = 0; y < _matriz.Height; y++)
            {
                for (int x = 0; x < _matriz.Width; x++)
                {
                    gris[y * _matriz.Width + x] = _matriz[x, y] ? (byte)0 : (byte)255;
                }
            }
            return new Image(lgpl::iTextSharp.text.Image.GetInstance(_matriz.Width, _matriz.Height, 1, 8, gris));
        }
    }
}
