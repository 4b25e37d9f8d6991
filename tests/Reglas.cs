/*
 * Calls LeerXML.ObtenerComprobante, the CreaPDF constructor and Numalet directly, and the
 * program's entry point through Ejecutar. Each test starts in a fresh folder from NuevaCarpeta.
 * Cases the sample lacks come from Variante, which fails the test if the text to replace is
 * absent. Results are read back through Texto, the raw page-one content stream, and through
 * Imagenes.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using WELRIFEN;
using Xunit;
using static XAP.Tests.Ayuda;

namespace XAP.Tests
{
    /// <summary>
    /// The rules the jobs rest on: what LeerXML reads or refuses, the one-cent subsidy, an existing
    /// PDF left alone, the amount in words and the checks on the arguments.
    /// </summary>
    public class Reglas
    {
        /// <summary>
        /// The inputs are an unclosed root, a root that is no Comprobante, and a Comprobante whose
        /// Complemento holds no Nomina; each must yield null.
        /// </summary>
        [Theory]
        [InlineData("<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\">")]
        [InlineData("<Factura/>")]
        [InlineData("<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\"><cfdi:Complemento/></cfdi:Comprobante>")]
        public void LeerXML_DaNullSinComprobanteDeNomina(string xml)
        {
            string ruta = Path.Combine(NuevaCarpeta(), "otro.xml");
            File.WriteAllText(ruta, xml);
            Assert.Null(LeerXML.ObtenerComprobante(ruta));
        }

        [Fact]
        public void LeerXML_LeeElComprobanteDeCfdi33()
        {
            // Only the namespace changes, so the same sample values must come out of a version-3
            // document.
            string ruta = Variante(NuevaCarpeta(), "v33.xml", "http://www.sat.gob.mx/cfd/4", "http://www.sat.gob.mx/cfd/3");
            Comprobante c = LeerXML.ObtenerComprobante(ruta);
            Assert.Equal(6819.50M, c.Total);
            Assert.Equal(new System.DateTime(2026, 11, 16), c.Complemento.Nomina.FechaInicialPago);
            Assert.Equal("04", c.Complemento.Nomina.Receptor.PeriodicidadPago);
            // The second Percepcion's first HorasExtra entry.
            Assert.Equal(6, c.Complemento.Nomina.Percepciones.Percepcion[1].HorasExtras[0].HorasExtra);
            Assert.Equal(120M, c.Complemento.Nomina.OtrosPagos.OtroPago[0].SubsidioAlEmpleo.SubsidioCausado);
            Assert.Equal("00001000000505211329", c.Complemento.TimbreFiscalDigital.NoCertificadoSAT);
            Assert.Equal("22", c.Addenda.TxtPer);
            Assert.Equal(1120M, c.Addenda.IsrCausado);
        }

        [Fact]
        public void LeerXML_DejaEnNullLoQueFalta()
        {
            // Matching on LocalName removes these elements whatever prefix or namespace they
            // carry.
            string[] secciones = { "Deducciones", "OtrosPagos", "TimbreFiscalDigital", "Addenda" };
            XDocument doc = XDocument.Load(Path.Combine(Datos, "nomina.xml"));
            // Remove on this sequence copies the matches first, so removing a parent before its
            // matching children does not break the loop.
            doc.Descendants().Where(e => secciones.Contains(e.Name.LocalName)).Remove();
            string ruta = Path.Combine(NuevaCarpeta(), "corto.xml");
            doc.Save(ruta);
            Comprobante c = LeerXML.ObtenerComprobante(ruta);
            Assert.Null(c.Complemento.Nomina.Deducciones);
            Assert.Null(c.Complemento.Nomina.OtrosPagos);
            Assert.Null(c.Complemento.TimbreFiscalDigital);
            Assert.Null(c.Addenda);
        }

        [Fact]
        public void CreaPDF_SinTimbreOmiteElBloqueFiscal()
        {
            string carpeta = NuevaCarpeta();
            // Renaming the element hides the stamp from the reader: no QR image and no amount in
            // words, but the net still shows.
            string xml = Variante(carpeta, "sintimbre.xml", "<tfd:TimbreFiscalDigital", "<tfd:Otro");
            string pdf = Path.Combine(carpeta, "sintimbre.pdf");
            new CreaPDF(xml, pdf, null, false);
            Assert.Empty(Imagenes(pdf));
            // Cell text sits in the content stream as PDF literal strings, so the expected text
            // includes the parentheses to match a whole cell.
            Assert.DoesNotContain("(Importe con letra:)", Texto(pdf));
            Assert.Contains("(Neto a recibir:)", Texto(pdf));
        }

        [Fact]
        public void CreaPDF_ElCentavoDeSubsidioSaleDelNetoYDeLaLista()
        {
            string carpeta = NuevaCarpeta();
            string pdf = Path.Combine(carpeta, "nomina.pdf");
            new CreaPDF(Path.Combine(carpeta, "nomina.xml"), pdf, null, false);
            // The total is 6,819.50 and the subsidy Importe is 0.01, so the net is 6,819.49 and
            // the subsidy line is dropped.
            Assert.Contains("($6,819.49)", Texto(pdf));
            Assert.DoesNotContain("(Subsidio para el empleo)", Texto(pdf));

            // With 0.02 nothing is taken off: the net stays 6,819.50 and the subsidy line is
            // listed.
            string xml = Variante(carpeta, "dos.xml", "Importe=\"0.01\"", "Importe=\"0.02\"");
            string pdfDos = Path.Combine(carpeta, "dos.pdf");
            new CreaPDF(xml, pdfDos, null, false);
            Assert.Contains("($6,819.50)", Texto(pdfDos));
            Assert.Contains("(Subsidio para el empleo)", Texto(pdfDos));
        }

        [Fact]
        public void CreaPDF_NoSobrescribeUnPdfExistente()
        {
            string carpeta = NuevaCarpeta();
            string pdf = Path.Combine(carpeta, "nomina.pdf");
            // The file holds plain text. The test passes only if CreaPDF neither replaces it nor
            // throws on it.
            File.WriteAllText(pdf, "anterior");
            new CreaPDF(Path.Combine(carpeta, "nomina.xml"), pdf, null, true);
            Assert.Equal("anterior", File.ReadAllText(pdf));
        }

        /// <summary>
        /// The cases are under one peso, singular peso, "veintiún" before pesos, exact "cien", "de
        /// pesos" after a round million, and plural millions. Cents are always two digits over 100.
        /// </summary>
        [Theory]
        [InlineData("0.50", "cero pesos 50/100 M.N.")]
        [InlineData("1", "un peso 00/100 M.N.")]
        [InlineData("21.05", "veintiún pesos 05/100 M.N.")]
        [InlineData("100", "cien pesos 00/100 M.N.")]
        [InlineData("1000000", "un millón de pesos 00/100 M.N.")]
        [InlineData("2345678.90", "dos millones trescientos cuarenta y cinco mil seiscientos setenta y ocho pesos 90/100 M.N.")]
        public void Numalet_EscribeElImporteConLetra(string importe, string letra)
        {
            // The invariant culture makes the dot the decimal separator on any machine.
            Assert.Equal(letra, Numalet.ToString(decimal.Parse(importe, System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The remaining InlineData values fill args, one case for each argument check.
        /// </summary>
        [Theory]
        [InlineData("El primer argumento no es un archivo xml", "nomina.txt")]
        [InlineData("Ruta del archivo XML no se encuentra", "falta.xml")]
        [InlineData("El segundo argumento no tiene la extension .pdf", "nomina.xml", "salida.txt", "logo.png")]
        public void Argumentos_MalosDanSuMensajeYNingunPdf(string mensaje, params string[] args)
        {
            string carpeta = NuevaCarpeta();
            // nomina.txt does not exist either, yet the expected message is about its extension,
            // so that check runs before the existence check.
            for (int i = 0; i < args.Length; i++) args[i] = Path.Combine(carpeta, args[i]);
            Assert.Contains(mensaje, Ejecutar(args));
            // A refused run must leave no PDF behind.
            Assert.Empty(Directory.GetFiles(carpeta, "*.pdf"));
        }
    }
}
