/*
 * Each test runs XAP as a user does: through the entry point via Ejecutar with one, two or three
 * arguments or a folder, or through Form1, and then reads the written PDF back. The number of
 * embedded images shows whether the logo was drawn: one is the QR alone, two is the QR plus the
 * logo. Tests run one at a time because Ejecutar swaps the process-wide Console.Out.
 */
using System.IO;
using System.Windows.Forms;
using WELRIFEN;
using Xunit;
using static XAP.Tests.Ayuda;

namespace XAP.Tests
{
    /// <summary>
    /// One test a job, run as the user runs it: through Program.Main, or the window it opens.
    /// </summary>
    public class Trabajos
    {
        [Fact]
        public void Ayuda_ImprimeElTexto()
        {
            // "/?" prints the usage text and no PDF is expected.
            string salida = Ejecutar("/?");
            Assert.Contains("Convierte un archivo .xml de un CFDI a formato .pdf", salida);
            Assert.Contains("XAP [origen]", salida);
        }

        [Fact]
        public void UnXml_EscribeElReciboJuntoAlXml()
        {
            string carpeta = NuevaCarpeta();
            Ejecutar(Path.Combine(carpeta, "nomina.xml"));
            // With only the XML given, the PDF takes the XML's folder and name.
            string pdf = Path.Combine(carpeta, "nomina.pdf");
            string texto = Texto(pdf);
            Assert.Contains("Quincenal # 22 del 16/11/2026 al 30/11/2026", texto);
            Assert.Contains("(Neto a recibir:)", texto);
            Assert.Contains("($6,819.49)", texto);
            Assert.Contains("(SEIS MIL OCHOCIENTOS DIECINUEVE PESOS 49/100 M.N.)", texto);
            Assert.Contains("(P\u00e1gina 1)", texto);
            // The end of the chain cell: the stamp's certificate number followed by a double pipe,
            // then the closing parenthesis of the PDF string.
            Assert.Contains("|2026-11-30T09:16:02|QWxhZGRpbjpvcGVuIHNlc2FtZQ==ABCD1234|00001000000505211329||)", texto);
            // With no logo, the QR is the only image. LeerQR decodes its raw gray pixels as a pure
            // barcode.
            var qr = Assert.Single(Imagenes(pdf));
            // tt holds the total to six decimals, 6819.500000, not the net 6819.49. fe is the same
            // eight characters that come before the certificate number in the chain.
            Assert.Equal("https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=6f3a1c2e-9b7d-4e21-8a55-0c1d2e3f4a5b"
                + "&re=EKU9003173C9&rr=XOJI740919U48&tt=6819.500000&fe=ABCD1234", LeerQR(qr));
        }

        [Fact]
        public void XmlYLogo_EscribeElReciboConLogo()
        {
            string carpeta = NuevaCarpeta();
            Ejecutar(Path.Combine(carpeta, "nomina.xml"), Path.Combine(carpeta, "logo.png"));
            Assert.Equal(2, Imagenes(Path.Combine(carpeta, "nomina.pdf")).Count);
        }

        [Fact]
        public void XmlDestinoYLogo_EscribeElReciboEnElDestino()
        {
            string carpeta = NuevaCarpeta();
            Ejecutar(Path.Combine(carpeta, "nomina.xml"), Path.Combine(carpeta, "salida.pdf"), Path.Combine(carpeta, "logo.png"));
            Assert.Equal(2, Imagenes(Path.Combine(carpeta, "salida.pdf")).Count);
            // Given a destination, nothing is written under the XML's own name.
            Assert.False(File.Exists(Path.Combine(carpeta, "nomina.pdf")));
        }

        [Fact]
        public void CarpetaYLogo_EscribeUnReciboPorXml()
        {
            string carpeta = NuevaCarpeta();
            // The folder then holds two XMLs, and each one must get its own PDF named after it.
            File.Copy(Path.Combine(carpeta, "nomina.xml"), Path.Combine(carpeta, "otra.xml"));
            Ejecutar(carpeta, Path.Combine(carpeta, "logo.png"));
            Assert.Equal(2, Imagenes(Path.Combine(carpeta, "nomina.pdf")).Count);
            Assert.Equal(2, Imagenes(Path.Combine(carpeta, "otra.pdf")).Count);
        }

        [Fact]
        public void Ventana_GenerarPdfEscribeElRecibo()
        {
            string carpeta = NuevaCarpeta();
            // An upper-case .XML extension must be accepted, and its PDF comes out as MAYUS.pdf.
            File.Copy(Path.Combine(carpeta, "nomina.xml"), Path.Combine(carpeta, "MAYUS.XML"));
            // The form is shown first because PerformClick raises Click only on a button that can
            // be selected, which needs a visible window.
            using (Form1 ventana = new Form1())
            {
                ventana.Show();
                ventana.Controls["txtXML"].Text = Path.Combine(carpeta, "nomina.xml");
                ((Button)ventana.Controls["btnGenerar"]).PerformClick();
                ventana.Controls["txtXML"].Text = Path.Combine(carpeta, "MAYUS.XML");
                ((Button)ventana.Controls["btnGenerar"]).PerformClick();
            }
            Assert.Contains("($6,819.49)", Texto(Path.Combine(carpeta, "nomina.pdf")));
            Assert.Contains("($6,819.49)", Texto(Path.Combine(carpeta, "MAYUS.pdf")));
        }
    }
}
