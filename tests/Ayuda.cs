using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using iTextSharp.text.pdf;
using WELRIFEN;
using Xunit;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XAP.Tests
{
    /// <summary>
    /// What the tests share: a new folder with the sample XML and a logo, a run of XAP's own entry
    /// point with its console output, and a look inside the PDF it writes.
    /// </summary>
    static class Ayuda
    {
        public static string Datos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos");

        public static string NuevaCarpeta()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "xap-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            File.Copy(Path.Combine(Datos, "nomina.xml"), Path.Combine(carpeta, "nomina.xml"));
            using (Bitmap logo = new Bitmap(40, 20))
            {
                using (Graphics g = Graphics.FromImage(logo)) g.Clear(Color.Red);
                logo.Save(Path.Combine(carpeta, "logo.png"), ImageFormat.Png);
            }
            return carpeta;
        }

        /// <summary>
        /// Writes the sample XML with one piece of text replaced, for the cases the sample lacks.
        /// </summary>
        public static string Variante(string carpeta, string nombre, string quitar, string poner)
        {
            string xml = File.ReadAllText(Path.Combine(Datos, "nomina.xml"));
            Assert.Contains(quitar, xml);
            string ruta = Path.Combine(carpeta, nombre);
            File.WriteAllText(ruta, xml.Replace(quitar, poner));
            return ruta;
        }

        public static string Ejecutar(params string[] args)
        {
            TextWriter anterior = Console.Out;
            StringWriter salida = new StringWriter();
            Console.SetOut(salida);
            try
            {
                typeof(CreaPDF).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(anterior);
            }
            return salida.ToString();
        }

        /// <summary>
        /// The content stream of page one, where every cell's text stands as a PDF string.
        /// </summary>
        public static string Texto(string rutaPdf)
        {
            PdfReader lector = new PdfReader(rutaPdf);
            return Encoding.GetEncoding("iso-8859-1").GetString(lector.GetPageContent(1));
        }

        public static List<PrStream> Imagenes(string rutaPdf)
        {
            PdfReader lector = new PdfReader(rutaPdf);
            List<PrStream> imagenes = new List<PrStream>();
            for (int i = 1; i < lector.XrefSize; i++)
            {
                PrStream objeto = lector.GetPdfObject(i) as PrStream;
                if (objeto != null && PdfName.Image.Equals(objeto.Get(PdfName.Subtype))) imagenes.Add(objeto);
            }
            return imagenes;
        }

        public static string LeerQR(PrStream imagen)
        {
            int ancho = ((PdfNumber)imagen.Get(PdfName.Width)).IntValue;
            int alto = ((PdfNumber)imagen.Get(PdfName.Height)).IntValue;
            LuminanceSource fuente = new RGBLuminanceSource(PdfReader.GetStreamBytes(imagen), ancho, alto, RGBLuminanceSource.BitmapFormat.Gray8);
            Dictionary<DecodeHintType, object> pistas = new Dictionary<DecodeHintType, object> { { DecodeHintType.PURE_BARCODE, true } };
            return new QRCodeReader().decode(new BinaryBitmap(new HybridBinarizer(fuente)), pistas).Text;
        }
    }
}
