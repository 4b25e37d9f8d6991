/*
 * Renders one payroll receipt as a letter-size PDF from a stamped payroll XML. The constructor
 * does all the work. It loads the voucher into _c through LeerXML.ObtenerComprobante and binds
 * _documento to a FileStream through _writer. It then calls the section builders in a fixed order
 * between Open and Close, and each builder reads _c and adds PdfPTables to _documento. The small
 * Obtener methods turn catalog keys from the XML into Spanish descriptions for those tables. An
 * other-payment of exactly one cent is treated as a subsidy marker: it is hidden from the listed
 * payments and lowers the printed amounts.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.IO;
using System.Text;

namespace WELRIFEN
{
    public class CreaPDF
    {
        /// <summary>
        /// Created in the constructor with PageSize.LETTER (612 by 792 points). Every Agregar
        /// method adds to it, so they may only run after Open and before Close.
        /// </summary>
        private Document _documento;
        /// <summary>
        /// Links _documento to the output FileStream and carries the page event handler.
        /// </summary>
        private PdfWriter _writer;
        private PdfContentByte _cb;
        /// <summary>
        /// The voucher parsed from the XML. Every section method reads it, so the constructor sets
        /// it before any of them run.
        /// </summary>
        private Comprobante _c;
        private BaseFont _fuenteTitulos = BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1250, false);
        private BaseFont _fuenteContenido = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1250, false);

        /// <summary>
        /// Builds the whole PDF during construction, so there is nothing to call afterwards. logo
        /// may be null, which leaves a blank cell where the picture would go. abrir asks for the
        /// finished file to be opened in the system viewer.
        /// </summary>
        public CreaPDF(string rutaXML, string rutaPDF, System.Drawing.Image logo, bool abrir)
        {
            // An existing PDF at rutaPDF is never overwritten or reopened. The constructor returns
            // before reading the XML, even when abrir is true, and _c and _documento stay null.
            if (File.Exists(rutaPDF)) return;
            // A null result ends the constructor before the FileStream is created, so no empty PDF
            // is left behind.
            _c = LeerXML.ObtenerComprobante(rutaXML);
            if (_c == null) return;

            _documento = new Document(PageSize.LETTER);

            // The FileStream is handed to the writer and is released when the document is closed.
            // An exception before Close releases it and deletes the partly written file, then goes
            // on to the caller.
            FileStream archivo = new FileStream(rutaPDF, FileMode.Create);
            try
            {
                // GetInstance ties the writer to _documento and the stream. It has to run before
                // _documento.Open, which starts writing to the file.
                _writer = PdfWriter.GetInstance(_documento, archivo);
                // The page event handler is set before Open, so it is in place for the first page.
                _writer.PageEvent = new ITextEvents();

                // Metadata and margins are applied here, before Open, so the 15-point margins hold
                // from page one.
                AgregaPropiedadesDocumento();

                // Sections are added top to bottom in this order, and each one appends to the
                // document flow, so reordering these calls reorders the receipt.
                _documento.Open();
                AgregarTitulo();
                AgregarTabla(logo);
                AgregarPercepcionesDeducciones();
                AgregarMensaje();
                AgregarAddenda();
                AgregarDatosFiscales();

                _documento.Close();
            }
            catch
            {
                archivo.Dispose();
                File.Delete(rutaPDF);
                throw;
            }

            // This opens the PDF with whatever program the shell has registered for that file
            // type; on Unix that shell is xdg-open, which Mono does not fall back to by itself.
            if (abrir && Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + rutaPDF + "\"");
            else if (abrir) System.Diagnostics.Process.Start(rutaPDF);
        }

        /// <summary>
        /// Stacks the labour data, employer data and earnings/deductions tables as rows of a
        /// one-column outer table. It then adds a separate three-column row with the net amount.
        /// </summary>
        private void AgregarTabla(System.Drawing.Image logo)
        {
            // A single 565-point column. With 15-point margins on the 612-point LETTER width, 582
            // points are available, so the locked width fits.
            float[] widthsTable = { 565 };

            PdfPTable tabla = new PdfPTable(widthsTable);
            // SetTotalWidth with LockedWidth = true makes iText use these point widths as given
            // rather than as a share of the page width. Every table in this class follows the same
            // pattern.
            tabla.SetTotalWidth(widthsTable);
            tabla.SpacingBefore = 10f;
            tabla.LockedWidth = true;

            // Each nested PdfPTable becomes a full-width cell of the outer table, so they stack in
            // call order.
            tabla.AddCell(AgregarDatosLaborales(logo));
            tabla.AddCell(AgregarEmisor());
            tabla.AddCell(AgregarPercepcionesDeducciones());

            // The outer table is added before the net row, so the net appears directly under the
            // earnings and deductions.
            _documento.Add(tabla);

            // 405 + 90 + 70 = 565, the same width as the table above, so the net row lines up
            // under it with the label and amount pushed to the right.
            float[] widths = { 405, 90, 70 };

            PdfPTable tabla2 = new PdfPTable(widths);
            tabla2.SetTotalWidth(widths);
            tabla2.SpacingBefore = 0;
            tabla2.LockedWidth = true;
            // The empty borderless cell only fills the wide first column.
            var celdaNeto = new PdfPCell(new Phrase("", new Font(Font.FontFamily.HELVETICA, 8)));
            celdaNeto.HorizontalAlignment = Element.ALIGN_RIGHT;
            celdaNeto.Border = Rectangle.NO_BORDER;
            tabla2.AddCell(celdaNeto);
            tabla2.AddCell(new Phrase("Neto a recibir:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            var total = _c.Total;
            // A one-cent other-payment entry marks an employment subsidy, and that cent is taken
            // off the printed net. Example: a Total of 1500.01 with such an entry shows $1,500.00.
            // AgregarDatosFiscales applies the same rule twice, so change all three together.
            if (ExisteSubsidioParaElEmpleo())
                total -= .01M;
            // C2 formats with the current culture's currency symbol and two decimals.
            var celdaTotal = new PdfPCell(new Phrase(total.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
            celdaTotal.HorizontalAlignment = Element.ALIGN_RIGHT;
            tabla2.AddCell(celdaTotal);

            _documento.Add(tabla2);
        }

        /// <summary>
        /// Writes a centered 16-point bold title naming the pay period. Example: PeriodicidadPago
        /// "04" with TxtPer "12" gives "Recibo pago de nómina Quincenal # 12 del ", followed by the
        /// start and end dates joined by " al ".
        /// </summary>
        private void AgregarTitulo()
        {
            StringBuilder titulo = new StringBuilder();

            titulo.Append("Recibo pago de nómina ");

            // The five codes are compared separately but are distinct, so at most one period word
            // is added. Any other code, such as "01", leaves only the prefix followed directly by
            // the dates.
            if (_c.Complemento.Nomina.Receptor.PeriodicidadPago == "02")
                titulo.Append("Semanal # " + _c.Addenda.TxtPer + " del ");
            if (_c.Complemento.Nomina.Receptor.PeriodicidadPago == "03")
                titulo.Append("Catorcenal # " + _c.Addenda.TxtPer + " del ");
            if (_c.Complemento.Nomina.Receptor.PeriodicidadPago == "04")
                titulo.Append("Quincenal # " + _c.Addenda.TxtPer + " del ");
            if (_c.Complemento.Nomina.Receptor.PeriodicidadPago == "05")
                titulo.Append("Mensual # " + _c.Addenda.TxtPer + " del ");
            if (_c.Complemento.Nomina.Receptor.PeriodicidadPago == "10")
                titulo.Append("Decenal # " + _c.Addenda.TxtPer + " del ");

            // ToShortDateString follows the current culture, so the date order in the title
            // depends on the machine's settings.
            titulo.Append(_c.Complemento.Nomina.FechaInicialPago.ToShortDateString());
            titulo.Append(" al ");
            titulo.Append(_c.Complemento.Nomina.FechaFinalPago.ToShortDateString());

            Paragraph p = new Paragraph();
            p.Alignment = Element.ALIGN_CENTER;
            p.Add(new Phrase(titulo.ToString(),
                new Font(Font.FontFamily.HELVETICA, 16, Font.BOLD)));
            _documento.Add(p);

        }

        /// <summary>
        /// Returns true as soon as any other-payment has an Importe of exactly 0.01. It returns
        /// false when OtrosPagos is null or no entry matches. AgregarTabla and AgregarDatosFiscales
        /// use it to take the cent off the printed totals, and AgregarPercepcionesDeducciones skips
        /// the same entries when listing other payments.
        /// </summary>
        private bool ExisteSubsidioParaElEmpleo()
        {
            if (_c.Complemento.Nomina.OtrosPagos != null)
            {
                foreach (NOtroPago op in _c.Complemento.Nomina.OtrosPagos.OtroPago)
                {
                    if (op.Importe == 0.01M) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds up SubsidioCausado over every other-payment that carries a SubsidioAlEmpleo
        /// element, skipping those without one. With no OtrosPagos the result is 0. Example:
        /// entries holding 120.50, no subsidy element, and 0 give 120.50. The result is shown as
        /// "Sub. Causado" in the labour data.
        /// </summary>
        private decimal obtenerSubsidioCausado()
        {
            decimal subsidio = 0.00M;

            if (_c.Complemento.Nomina.OtrosPagos != null)
            {
                foreach (NOtroPago op in _c.Complemento.Nomina.OtrosPagos.OtroPago)
                {
                    if (op.SubsidioAlEmpleo != null)
                        subsidio += op.SubsidioAlEmpleo.SubsidioCausado;
                }
            }

            return subsidio;
        }
        /// <summary>
        /// Maps a shift-type key to its name. Keys outside 01–08 and 99 give a single space, so the
        /// table cell prints blank.
        /// </summary>
        private string ObtenerTipoJornada(string tipoJornada)
        {
            if (tipoJornada == "01") return "Diurna";
            else if (tipoJornada == "02") return "Nocturna";
            else if (tipoJornada == "03") return "Mixta";
            else if (tipoJornada == "04") return "Por hora";
            else if (tipoJornada == "05") return "Reducida";
            else if (tipoJornada == "06") return "Continuada";
            else if (tipoJornada == "07") return "Partida";
            else if (tipoJornada == "08") return "Por turnos";
            else if (tipoJornada == "99") return "Otra jornada";
            else return " ";
        }

        /// <summary>
        /// Only keys 01, 02 and 03 have fixed hour counts (8, 7 and 7.3, returned as text). Every
        /// other key gives a blank, including the other keys ObtenerTipoJornada knows.
        /// </summary>
        private string ObtenerHorasJornada(string tipoJornada)
        {
            if (tipoJornada == "01") return "8";
            else if (tipoJornada == "02") return "7";
            else if (tipoJornada == "03") return "7.3";
            else return " ";
        }

        /// <summary>
        /// Only the regime keys 02 and 07 through 10 get a description; anything else prints as a
        /// blank.
        /// </summary>
        private string ObtenerTipoRegimen(string tipoRegimen)
        {
            if (tipoRegimen == "02") return "Sueldos";
            else if (tipoRegimen == "07") return "Asimilados Miembros consejos";
            else if (tipoRegimen == "08") return "Asimilados comisionistas";
            else if (tipoRegimen == "09") return "Asimilados Honorarios";
            else if (tipoRegimen == "10") return "Asimilados acciones";
            else return " ";
        }
        /// <summary>
        /// tipoNomina is upper-cased first, so "o" and "O" both match, and an unknown letter gives
        /// "-". A null argument would throw at ToUpper, so the XML value must be present.
        /// </summary>
        private string ObtenerTipoNomina(string tipoNomina)
        {
            tipoNomina = tipoNomina.ToUpper();
            if (tipoNomina == "O") return "Nómina ordinaria";
            else if (tipoNomina == "E") return "Nómina extraordinaria";
            else return "-";
        }

        private static string ObtenerExportacion(string exportacion)
        {
            if (exportacion == "01") return "No aplica";
            else if (exportacion == "02") return "Definitiva";
            else if (exportacion == "03") return "Temporal";
            else
                return "";
        }

        /// <summary>
        /// Shared by the receiver and issuer rows, which print the key, then " - ", then this text.
        /// A key not in the list prints as the key and the dash followed by a blank.
        /// </summary>
        private string ObtenerRegimenFiscal(string clave)
        {
            if (clave == "601") return "General de Ley Personas Morales";
            else if (clave == "603") return "Personas Morales con Fines no Lucrativos";
            else if (clave == "605") return "Sueldos y Salarios e Ingresos Asimilados a Salarios";
            else if (clave == "606") return "Arrendamiento";
            else if (clave == "607") return "Régimen de Enajenación o Adquisición de Bienes";
            else if (clave == "608") return "Demás ingresos";
            else if (clave == "610") return "Residentes en el Extranjero sin Establecimiento Permanente en México";
            else if (clave == "611") return "Ingresos por Dividendos (socios y accionistas)";
            else if (clave == "612") return "Personas Físicas con Actividades Empresariales y Profesionales";
            else if (clave == "614") return "Ingresos por intereses";
            else if (clave == "615") return "Régimen de los ingresos por obtención de premios";
            else if (clave == "616") return "Sin obligaciones fiscales";
            else if (clave == "620") return "Sociedades Cooperativas de Producción que optan por diferir sus ingresos";
            else if (clave == "621") return "Incorporación Fiscal";
            else if (clave == "622") return "Actividades Agrícolas, Ganaderas, Silvícolas y Pesqueras";
            else if (clave == "623") return "Opcional para Grupos de Sociedades";
            else if (clave == "624") return "Coordinados";
            else if (clave == "625") return "Régimen de las Actividades Empresariales con ingresos a través de Plataformas Tecnológicas";
            else if (clave == "626") return "Régimen Simplificado de Confianza";
            else return " ";
        }

        /// <summary>
        /// Work-risk keys "1" to "5" become "Clase I" to "Clase V". Anything else gives " - ", so
        /// an unknown key such as "6" prints as "6 -  - " once the caller adds the key in front.
        /// </summary>
        private string ObtenerRiesgoPuesto(string riesgoPuesto)
        {
            if (riesgoPuesto == "1") return "Clase I";
            else if (riesgoPuesto == "2") return "Clase II";
            else if (riesgoPuesto == "3") return "Clase III";
            else if (riesgoPuesto == "4") return "Clase IV";
            else if (riesgoPuesto == "5") return "Clase V";
            else return " - ";
        }

        /// <summary>
        /// Public lookup from a payment-form key to its description. Unlisted keys, including gaps
        /// such as "07", give a single space.
        /// </summary>
        public string getFormaPago(string clave)
        {
            if (clave == "01") return "Efectivo";
            else if (clave == "02") return "Cheque nominativo";
            else if (clave == "03") return "Transferencia electrónica de fondos";
            else if (clave == "04") return "Tarjeta de crédito";
            else if (clave == "05") return "Monedero electrónico";
            else if (clave == "06") return "Dinero electrónico";
            else if (clave == "08") return "Vales de despensa";
            else if (clave == "12") return "Dación en pago";
            else if (clave == "13") return "Pago por subrogación";
            else if (clave == "14") return "Pago por consignación";
            else if (clave == "15") return "Condonación";
            else if (clave == "17") return "Compensación";
            else if (clave == "23") return "Novación";
            else if (clave == "24") return "Confusión";
            else if (clave == "25") return "Remisión de deuda";
            else if (clave == "26") return "Prescripción o caducidad";
            else if (clave == "27") return "A satisfacción del acreedor";
            else if (clave == "28") return "Tarjeta de débito";
            else if (clave == "29") return "Tarjeta de servicios";
            else if (clave == "30") return "Aplicación de anticipos";
            else if (clave == "99") return "Por definir";
            else return " ";
        }

        /// <summary>
        /// Builds the seven-column employee block. The logo or an empty cell goes in the first
        /// column, then bold labels, each followed by its value from the receiver, the payroll
        /// complement and the earnings totals.
        /// </summary>
        private PdfPTable AgregarDatosLaborales(System.Drawing.Image logoEmpresa)
        {
            //Agregar datos laborales
            float[] anchoCeldas = { 120, 60, 100, 60, 80, 70, 75 };
            // 120 + 60 + 100 + 60 + 80 + 70 + 75 = 565, the full width of the outer table's
            // column.
            PdfPTable tabla = new PdfPTable(anchoCeldas);
            // DefaultCell settings apply only to cells added from a Phrase. Cells built as
            // PdfPCell keep their own border, which is why each of those sets NO_BORDER itself.
            tabla.DefaultCell.Border = Rectangle.NO_BORDER;
            tabla.SetTotalWidth(anchoCeldas);
            tabla.LockedWidth = true;
            if (logoEmpresa != null)
            {
                // The System.Drawing image is converted into an iText image. ScaleToFit keeps its
                // aspect ratio while fitting it into 120 by 120 points, the width of the first
                // column.
                Image jpg = Image.GetInstance(logoEmpresa, BaseColor.BLACK);
                jpg.ScaleToFit(120, 120);
                PdfPCell celda = new PdfPCell(jpg);
                // Rowspan 7 keeps the first column taken by the logo over the next seven rows, so
                // the label and value cells fill the other columns.
                celda.Rowspan = 7;
                celda.HorizontalAlignment = Element.ALIGN_CENTER;
                celda.Border = Rectangle.NO_BORDER;
                tabla.AddCell(celda);
            }
            else
            {
                // Without a logo, an empty cell with the same rowspan holds the first column, so
                // the rest of the layout does not shift left.
                PdfPCell celda = new PdfPCell(new Phrase());
                celda.Rowspan = 7;
                celda.Border = Rectangle.NO_BORDER;
                tabla.AddCell(celda);
            }
            tabla.AddCell(new Phrase("Núm.", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Receptor.NumEmpleado, new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Trabajador", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            var celdaAux = new PdfPCell(new Phrase(_c.Receptor.Nombre, new Font(Font.FontFamily.HELVETICA, 8)));
            celdaAux.Border = Rectangle.NO_BORDER;
            celdaAux.Colspan = 4;
            tabla.AddCell(celdaAux);
            tabla.AddCell(new Phrase("CURP", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Receptor.Curp, new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Dias Periodo", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            // NumDiasPagados prints with three decimals, so 15 days show as 15.000, with the
            // decimal separator of the current culture.
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.NumDiasPagados.ToString("F3"), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Cuota diaria", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Receptor.SalarioBaseCotApor.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("R.F.C", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Receptor.Rfc, new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Tipo jornada", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(ObtenerTipoJornada(_c.Complemento.Nomina.Receptor.TipoJornada), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Integrado", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Receptor.SalarioDiarioIntegrado.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("IMSS", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Receptor.NumSeguridadSocial, new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Horas jornada", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(ObtenerHorasJornada(_c.Complemento.Nomina.Receptor.TipoJornada), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Sub. Causado", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            // This is the sum of SubsidioCausado across all other-payments, not a single XML
            // field.
            tabla.AddCell(new Phrase(obtenerSubsidioCausado().ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Regimen", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(ObtenerTipoRegimen(_c.Complemento.Nomina.Receptor.TipoRegimen), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Ing. Gravado", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Percepciones.TotalGravado.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Ingreso exento", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Percepciones.TotalExento.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Puesto", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Receptor.Puesto, new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Departamento", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Receptor.Departamento, new Font(Font.FontFamily.HELVETICA, 8)));

            // Only one overtime entry is shown. The loop overwrites horasExtraAuxiliar for each
            // earning that has overtime, so the result is the first HorasExtras item of the last
            // such earning. Example: if the second and fifth earnings both have overtime, the
            // fifth one's first entry is printed.
            NHorasExtra horasExtraAuxiliar = null;
            foreach (NPercepcion p in _c.Complemento.Nomina.Percepciones.Percepcion)
            {
                if (p.HorasExtras != null && p.HorasExtras.Count > 0)
                    horasExtraAuxiliar = p.HorasExtras[0];
            }
            // When no earning has overtime these two cells are left out, which shifts every later
            // cell two places. CompleteRow below pads whatever row is left unfinished.
            if (horasExtraAuxiliar != null)
            {
                tabla.AddCell(new Phrase("Horas Extra:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
                tabla.AddCell(new Phrase(horasExtraAuxiliar.HorasExtra.ToString(), new Font(Font.FontFamily.HELVETICA, 8)));
            }
            tabla.AddCell(new Phrase("Ingreso", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Complemento.Nomina.Receptor.FechaInicioRelLaboral.ToShortDateString(), new Font(Font.FontFamily.HELVETICA, 8)));
            tabla.AddCell(new Phrase("Reg. fiscal", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            // The receiver's fiscal regime prints as the key, " - " and its description, across
            // three columns.
            var celdaAux2 = new PdfPCell(new Phrase(_c.Receptor.RegimenFiscalReceptor + " - " + ObtenerRegimenFiscal(_c.Receptor.RegimenFiscalReceptor), new Font(Font.FontFamily.HELVETICA, 8)));
            celdaAux2.Border = Rectangle.NO_BORDER;
            celdaAux2.Colspan = 3;
            tabla.AddCell(celdaAux2);
            tabla.AddCell(new Phrase("Dom. fiscal", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            tabla.AddCell(new Phrase(_c.Receptor.DomicilioFiscalReceptor, new Font(Font.FontFamily.HELVETICA, 8)));

            // CompleteRow fills the unfinished last row with default cells. Without it iText would
            // not render an incomplete row, and the trailing cells would be lost.
            tabla.CompleteRow();
            return tabla;
        }

        /// <summary>
        /// Builds the six-column issuer block: name, capital regime, address, RFC, employer
        /// registration, work risk, fiscal regime, payment date and payroll type, each behind a
        /// bold label. The capital regime and address come from the Addenda, the rest from the
        /// voucher and its payroll complement.
        /// </summary>
        private PdfPTable AgregarEmisor()
        {
            // 80 + 164 + 50 + 90 + 80 + 100 = 564 points, one short of the 565-point outer column.
            var anchosCeldas = new float[] { 80, 164.00f, 50, 90, 80, 100.00f };

            var table = new PdfPTable(anchosCeldas);
            table.DefaultCell.Border = Rectangle.NO_BORDER;
            table.SetTotalWidth(anchosCeldas);
            table.SpacingBefore = 5f;
            table.LockedWidth = true;

            table.AddCell(new Phrase("Patrón/Emisor:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            var celdaAux = new PdfPCell(new Phrase(_c.Emisor.Nombre, new Font(Font.FontFamily.HELVETICA, 8)));
            celdaAux.Border = Rectangle.NO_BORDER;
            celdaAux.Colspan = 3;
            table.AddCell(celdaAux);
            table.AddCell(new Phrase("Reg. capital:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            table.AddCell(new Phrase(_c.Addenda.RegCapital, new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(new Phrase("Dirección:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            var celdaAux2 = new PdfPCell(new Phrase(_c.Addenda.Direccion1, new Font(Font.FontFamily.HELVETICA, 8)));
            celdaAux2.Border = Rectangle.NO_BORDER;
            celdaAux2.Colspan = 5;
            table.AddCell(celdaAux2);
            table.AddCell(new Phrase("R.F.C.:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            table.AddCell(new Phrase(_c.Emisor.Rfc, new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(new Phrase("IMSS:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            table.AddCell(new Phrase(_c.Complemento.Nomina.Emisor.RegistroPatronal, new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(new Phrase("Riesgo Puesto:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            // The key is printed before its description, so both the code and the class appear,
            // for example "3 - Clase III".
            table.AddCell(new Phrase(_c.Complemento.Nomina.Receptor.RiesgoPuesto + " - " + ObtenerRiesgoPuesto(_c.Complemento.Nomina.Receptor.RiesgoPuesto) , new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(new Phrase("Regimen fiscal:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            var celdaAux3 = new PdfPCell(new Phrase(_c.Emisor.RegimenFiscal + " - " + ObtenerRegimenFiscal(_c.Emisor.RegimenFiscal), new Font(Font.FontFamily.HELVETICA, 8)));
            celdaAux3.Border = Rectangle.NO_BORDER;
            celdaAux3.Colspan = 3;
            table.AddCell(celdaAux3);
            table.AddCell(new Phrase("Fecha de pago:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            table.AddCell(new Phrase(_c.Complemento.Nomina.FechaPago.ToShortDateString(), new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(new Phrase("Tipo de nomina:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            // Prints, for example, "O - Nómina ordinaria". ObtenerTipoNomina upper-cases its own
            // copy, so the key keeps the case it had in the XML.
            table.AddCell(new Phrase(_c.Complemento.Nomina.TipoNomina + " - " +  ObtenerTipoNomina(_c.Complemento.Nomina.TipoNomina), new Font(Font.FontFamily.HELVETICA, 8)));

            table.CompleteRow();
            return table;
        }

        /// <summary>
        /// Adds the signature area: a centered underline, the receiver's name in bold below it, and
        /// two fixed paragraphs in which the worker acknowledges payment in full. SpacingBefore of
        /// 25 points separates the signature line from the content above.
        /// </summary>
        private void AgregarMensaje()
        {
            float[] widths = { 565 };

            PdfPTable tableMsg = new PdfPTable(widths);
            tableMsg.DefaultCell.Border = Rectangle.NO_BORDER;
            tableMsg.SetTotalWidth(widths);
            tableMsg.SpacingBefore = 25f;
            tableMsg.LockedWidth = true;

            PdfPCell celdaMsg1 = new PdfPCell(new Phrase("___________________________________", new Font(Font.FontFamily.HELVETICA, 8)));
            celdaMsg1.Border = Rectangle.NO_BORDER;
            celdaMsg1.HorizontalAlignment = Element.ALIGN_CENTER;
            tableMsg.AddCell(celdaMsg1);
            PdfPCell celdaMsg2 = new PdfPCell(new Phrase(_c.Receptor.Nombre, new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            celdaMsg2.Border = Rectangle.NO_BORDER;
            celdaMsg2.HorizontalAlignment = Element.ALIGN_CENTER;
            tableMsg.AddCell(celdaMsg2);
            tableMsg.AddCell(new Phrase("El importe de este recibo cubre toda percepción, deducción, subsidio fiscal, descansos y prestaciones legales por mi trabajo a éste patrón (o derivadas de la prestación de servicios independientes a éste Emisor) por el periodo marcado, no quedando cantidad alguna por pagar o prestación por reclamar.", new Font(Font.FontFamily.HELVETICA, 8)));
            tableMsg.AddCell(new Phrase("Acepto y me doy por pagado en forma y tiempo, segun lo marcado en las Leyes Fiscales y Laborales vigentes, solo quedando pendiente la recepción del archivo CFDI a mi dirección de correo electrónico, la que me ha sido solicitada y que haré saber en su oportunidad a éste Patrón o Emisor.", new Font(Font.FontFamily.HELVETICA, 8)));
            _documento.Add(tableMsg);
        }

        /// <summary>
        /// Shows three amounts from the Addenda under bare labels, in one row of six 94-point
        /// columns (564 points). The same IsrCausado and SubAplicado values can also appear in the
        /// deductions list.
        /// </summary>
        private void AgregarAddenda()
        {
            float[] widths = { 94, 94, 94, 94, 94, 94 };

            PdfPTable table = new PdfPTable(widths);
            table.DefaultCell.Border = Rectangle.NO_BORDER;
            table.SetTotalWidth(widths);
            table.SpacingBefore = 25f;
            table.LockedWidth = true;

            table.AddCell(new Phrase("SubEfectivo", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            table.AddCell(new Phrase(_c.Addenda.SubEfectivo.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(new Phrase("SubAplicado", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            table.AddCell(new Phrase(_c.Addenda.SubAplicado.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(new Phrase("IsrCausado", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            table.AddCell(new Phrase(_c.Addenda.IsrCausado.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));

            _documento.Add(table);
        }

        /// <summary>
        /// Adds the stamp block: the UUID heading, a QR code, totals, folio, payment method, amount
        /// in words, dates, certificate number, both seals and the complement string. Nothing is
        /// added when the voucher has no TimbreFiscalDigital, so an unstamped receipt ends after
        /// the addenda row.
        /// </summary>
        private void AgregarDatosFiscales()
        {
            if (_c.Complemento.TimbreFiscalDigital == null) return;

            // 125 + 80 + 160 + 100 + 100 = 565; the QR code takes the 125-point first column.
            float[] widths = { 125, 80, 160, 100, 100 };

            PdfPTable table = new PdfPTable(widths);
            table.SetTotalWidth(widths);
            table.SpacingBefore = 10f;
            table.LockedWidth = true;

            // The UUID is upper-cased here for display, while the QR query below uses it as
            // stored.
            PdfPCell textoUUID = new PdfPCell(new Phrase("Representación parcial del CFDI correspondiente al UUID/ Folio fiscal: "
                + _c.Complemento.TimbreFiscalDigital.UUID.ToUpper() + "          Versión " + _c.Version, new Font(Font.FontFamily.HELVETICA, 8)));
            textoUUID.Colspan = 5;
            textoUUID.HorizontalAlignment = Element.ALIGN_CENTER;
            table.AddCell(textoUUID);

            StringBuilder sb = new StringBuilder();
            // The QR content is a query to the public SAT verification page. It carries the UUID
            // (id), issuer RFC (re), receiver RFC (rr), total (tt) and the last eight characters
            // of the issuer's seal (fe).
            sb.Append("https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?");
            sb.Append("id=" + _c.Complemento.TimbreFiscalDigital.UUID);
            sb.Append("&re=" + _c.Emisor.Rfc);
            sb.Append("&rr=" + _c.Receptor.Rfc);
            // tt uses _c.Total as read, without the one-cent subtraction, formatted with six
            // decimals: 1500.01 becomes 1500.010000.
            sb.Append("&tt=" + _c.Total.ToString("F6"));
            // Substring takes the final eight characters of Sello. A Sello shorter than eight
            // characters makes it throw, and the constructor's catch then deletes the partly
            // written file.
            sb.Append("&fe=" + _c.Sello.Substring(_c.Sello.Length - 8, 8));

            // The requested 1 by 1 size is replaced by ScaleAbsolute below, which draws the code
            // at 100 by 100 points.
            BarcodeQRCode qrcode = new BarcodeQRCode(sb.ToString(), 1, 1, null);
            Image img = qrcode.GetImage();
            img.SpacingAfter = 0;
            img.SpacingBefore = 0;
            img.BorderWidth = 1;
            img.ScaleAbsolute(100f, 100f);
            PdfPCell pdfCell = new PdfPCell(img);
            // Rowspan 5 with a fixed height of 105 points keeps the QR cell beside the following
            // rows, slightly taller than the 100-point image.
            pdfCell.Rowspan = 5;
            pdfCell.FixedHeight = 105;
            pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
            pdfCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            table.AddCell(pdfCell);

            var totalAux = _c.Total;
            if (ExisteSubsidioParaElEmpleo())
                totalAux -= .01M;

            table.AddCell(new Phrase("Total:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            table.AddCell(new Phrase(totalAux.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));

            Phrase info1 = new Phrase();
            info1.Add(new Chunk("Folio: ", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            info1.Add(new Chunk(_c.Folio, new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(info1);

            Phrase info2 = new Phrase();
            info2.Add(new Chunk("Metodo de pago: ", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            info2.Add(new Chunk(_c.MetodoPago, new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(info2);

            // totalAux is reset from _c.Total before the subtraction, so the cent comes off once
            // for this row rather than twice.
            totalAux = _c.Total;
            if (ExisteSubsidioParaElEmpleo())
                totalAux -= .01M;
            table.AddCell(new Phrase("Importe con letra:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            // The text comes from Numalet.ToString for the adjusted total and is upper-cased. The
            // cell spans three columns beside its label.
            PdfPCell textoNumalet = new PdfPCell(new Phrase(Numalet.ToString(totalAux).ToUpper(), new Font(Font.FontFamily.HELVETICA, 8)));
            textoNumalet.Colspan = 3;
            table.AddCell(textoNumalet);

            table.AddCell(new Phrase("Fecha y hora de certificación:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            // The "s" format is the culture-independent sortable pattern yyyy-MM-ddTHH:mm:ss, so
            // these timestamps read the same on any machine.
            table.AddCell(new Phrase(_c.Complemento.TimbreFiscalDigital.FechaTimbrado.ToString("s"), new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(new Phrase("Lugar\nFecha de expedición:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            // Place and date share one cell, split by a newline to line up with the two-line
            // label.
            table.AddCell(new Phrase(_c.LugarExpedicion + "\n" + _c.Fecha.ToString("s"), new Font(Font.FontFamily.HELVETICA, 8)));
            table.AddCell(new Phrase("Certificado SAT:", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            table.AddCell(new Phrase(_c.NoCertificado, new Font(Font.FontFamily.HELVETICA, 8)));

            Phrase sello = new Phrase();
            sello.Add(new Chunk("Sello SAT\n", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            sello.Add(new Chunk(_c.Complemento.TimbreFiscalDigital.SelloSAT, new Font(Font.FontFamily.HELVETICA, 8)));
            // The seals are long strings that wrap over several lines, so they get cells spanning
            // four and five columns.
            PdfPCell celdaSello = new PdfPCell(sello);
            celdaSello.Colspan = 4;
            table.AddCell(celdaSello);

            Phrase selloEmisor = new Phrase();
            selloEmisor.Add(new Chunk("Sello digital Emisor\n", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            selloEmisor.Add(new Chunk(_c.Complemento.TimbreFiscalDigital.SelloCFD, new Font(Font.FontFamily.HELVETICA, 8)));
            PdfPCell celdaSelloEmisor = new PdfPCell(selloEmisor);
            celdaSelloEmisor.Colspan = 5;
            table.AddCell(celdaSelloEmisor);
            
            // The complement string is built from the stamp's fields in a fixed order, separated by
            // pipes, with "||" at both ends. The stamping date takes the "s" format, as in the XML.
            Phrase phrase = new Phrase();
            phrase.Add(new Chunk("Cadena original Complemento de certificado digital del SAT\n", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            StringBuilder cadenaOriginal = new StringBuilder();
            cadenaOriginal.Append("||");
            cadenaOriginal.Append("1.0|");
            cadenaOriginal.Append(_c.Complemento.TimbreFiscalDigital.UUID + "|");
            cadenaOriginal.Append(_c.Complemento.TimbreFiscalDigital.FechaTimbrado.ToString("s") + "|");
            cadenaOriginal.Append(_c.Complemento.TimbreFiscalDigital.SelloCFD + "|");
            cadenaOriginal.Append(_c.Complemento.TimbreFiscalDigital.NoCertificadoSAT + "||");

            // Example shape: "||1.0|<UUID>|<stamp date in s
            // format>|<SelloCFD>|<NoCertificadoSAT>||".
            phrase.Add(new Chunk(cadenaOriginal.ToString(), new Font(Font.FontFamily.HELVETICA, 8)));
            PdfPCell celdaCadenaOriginal = new PdfPCell(phrase);
            celdaCadenaOriginal.Colspan = 5;
            table.AddCell(celdaCadenaOriginal);

            _documento.Add(table);
        }

        private void AgregarLogo(System.Drawing.Image logoEmpresa)
        {
            if (logoEmpresa == null) return;
            Image logo = Image.GetInstance(logoEmpresa, BaseColor.BLACK);
            logo.ScaleToFit(140f, 140f);
            logo.Alignment = Element.ALIGN_RIGHT;
            Chunk glue = new Chunk(logo, 1, -115);
            _documento.Add(glue);
        }

        private void AgregarCuadro()
        {
            _cb = _writer.DirectContentUnder;
            _cb.SetColorStroke(BaseColor.BLACK);
            _cb.SetColorFill(BaseColor.WHITE);
            _cb.SetLineWidth(3.5f);
            _cb.Rectangle(408, 664, 195, 120);
            _cb.FillStroke();
        }

        /// <summary>
        /// Sets document metadata and 15-point margins. The constructor calls it before Open so the
        /// margins govern the first page; with LETTER's 612-point width this leaves 582 points,
        /// enough for the 565-point tables.
        /// </summary>
        private void AgregaPropiedadesDocumento()
        {
            _documento.AddAuthor("Compañía Ejemplo S.A de C.V");
            _documento.AddCreator("Sample application using iTextSharp");
            _documento.AddKeywords("Reporte de Hunter");
            _documento.AddSubject("Document subject - Describing the steps creating a PDF document");
            _documento.AddTitle("Reporte del sistema Hunter");
            _documento.SetMargins(15.0F, 15.0F, 15.0F, 15.0F);
        }

        /// <summary>
        /// Builds a two-column table with earnings on the left and deductions on the right, each in
        /// its own nested table. AgregarTabla places the returned table inside the main layout.
        /// </summary>
        PdfPTable AgregarPercepcionesDeducciones()
        {
            // 280 + 280 = 560; each side holds a nested table of 190 + 90 = 280 points.
            float[] anchosCeldas = { 280, 280 };
            var tabla = new PdfPTable(anchosCeldas);
            tabla.DefaultCell.Border = Rectangle.NO_BORDER;
            tabla.SetTotalWidth(anchosCeldas);
            tabla.SpacingBefore = 0;
            tabla.HorizontalAlignment = Element.ALIGN_LEFT;
            tabla.LockedWidth = true;

            var anchosCeldasP = new float[] { 190, 90 };
            var tablaPercepciones = new PdfPTable(anchosCeldasP);
            tablaPercepciones.DefaultCell.Border = Rectangle.NO_BORDER;
            tablaPercepciones.SetTotalWidth(anchosCeldasP);
            tablaPercepciones.HorizontalAlignment = Element.ALIGN_LEFT;
            tablaPercepciones.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
            tablaPercepciones.LockedWidth = true;

            var celdaTituloPercepciones = new PdfPCell(new Phrase("PERCEPCIONES", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            celdaTituloPercepciones.Colspan = 2;
            celdaTituloPercepciones.HorizontalAlignment = Element.ALIGN_CENTER;
            celdaTituloPercepciones.Border = Rectangle.NO_BORDER;
            tablaPercepciones.AddCell(celdaTituloPercepciones);

            var celdaConcepto = new PdfPCell(new Phrase("Concepto", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            celdaConcepto.HorizontalAlignment = Element.ALIGN_LEFT;
            celdaConcepto.Right = -1;
            tablaPercepciones.AddCell(celdaConcepto);

            var celdaImporte = new PdfPCell(new Phrase("Importe", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            celdaImporte.HorizontalAlignment = Element.ALIGN_RIGHT;
            tablaPercepciones.AddCell(celdaImporte);

            // Each earning shows its concept and ImporteExento + ImporteGravado, so 1000.00 taxed
            // and 200.00 exempt print as one 1,200.00 amount. The right border on the amount cells
            // draws the line between the two sides.
            foreach (NPercepcion p in _c.Complemento.Nomina.Percepciones.Percepcion)
            {
                tablaPercepciones.AddCell(new Phrase(p.Concepto, new Font(Font.FontFamily.HELVETICA, 8)));
                var celda = new PdfPCell(new Phrase((p.ImporteExento + p.ImporteGravado).ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
                celda.HorizontalAlignment = Element.ALIGN_RIGHT;
                celda.Border = Rectangle.RIGHT_BORDER;
                tablaPercepciones.AddCell(celda);
            }

            // The sum row prints TotalSueldos from the XML rather than adding the rows above, so
            // whatever total the XML holds is shown as is.
            tablaPercepciones.AddCell(new Phrase("Suma de percepciones", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            var celdaSumaPercepciones = new PdfPCell(new Phrase(_c.Complemento.Nomina.Percepciones.TotalSueldos.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            celdaSumaPercepciones.HorizontalAlignment = Element.ALIGN_RIGHT;
            celdaSumaPercepciones.Border = Rectangle.RIGHT_BORDER;
            tablaPercepciones.AddCell(celdaSumaPercepciones);

            if (_c.Complemento.Nomina.OtrosPagos != null)
            {
                // The Otros Pagos header and its empty right-bordered cell appear whenever the
                // list has entries, even if every entry is a one-cent marker and no row follows.
                if (_c.Complemento.Nomina.OtrosPagos.OtroPago.Count > 0)
                {
                    tablaPercepciones.AddCell(new Phrase("Otros Pagos", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
                    var celdaOtrosPagos = new PdfPCell();
                    celdaOtrosPagos.Border = Rectangle.RIGHT_BORDER;
                    tablaPercepciones.AddCell(celdaOtrosPagos);
                    foreach (NOtroPago p in _c.Complemento.Nomina.OtrosPagos.OtroPago)
                    {
                        // One-cent entries are left out here, matching ExisteSubsidioParaElEmpleo,
                        // so the subsidy marker never appears as a payment.
                        if (p.Importe != 0.01M)
                        {
                            tablaPercepciones.AddCell(new Phrase(p.Concepto, new Font(Font.FontFamily.HELVETICA, 8)));
                            var celda = new PdfPCell(new Phrase(p.Importe.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
                            celda.HorizontalAlignment = Element.ALIGN_RIGHT;
                            celda.Border = Rectangle.RIGHT_BORDER;
                            tablaPercepciones.AddCell(celda);
                        }
                    }
                }
            }
            var tablaDeducciones = new PdfPTable(anchosCeldasP);
            tablaDeducciones.DefaultCell.Border = Rectangle.NO_BORDER;
            tablaDeducciones.SetTotalWidth(anchosCeldasP);
            tablaDeducciones.HorizontalAlignment = Element.ALIGN_LEFT;
            tablaDeducciones.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
            tablaDeducciones.LockedWidth = true;

            var celdaTituloDeducciones = new PdfPCell(new Phrase("DEDUCCIONES", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            celdaTituloDeducciones.Border = Rectangle.NO_BORDER;
            celdaTituloDeducciones.HorizontalAlignment = Element.ALIGN_CENTER;
            celdaTituloDeducciones.Colspan = 2;
            tablaDeducciones.AddCell(celdaTituloDeducciones);
            var existeISR = false;
            // The column headers celdaConcepto and celdaImporte are added to both the earnings and
            // the deductions tables.
            tablaDeducciones.AddCell(celdaConcepto);
            tablaDeducciones.AddCell(celdaImporte);
            // Without a Deducciones element, the right side holds only the title, the headers and
            // the sum row.
            if (_c.Complemento.Nomina.Deducciones != null)
            {
                foreach (NDeduccion deduccion in _c.Complemento.Nomina.Deducciones.Deduccion)
                {
                    // Concepts are compared upper-cased, so any casing of "Impuesto retenido"
                    // counts. A null Concepto would throw here.
                    if (deduccion.Concepto.ToUpper() == "IMPUESTO RETENIDO")
                        existeISR = true;
                }
                // When no withheld-tax deduction is listed, the ISR caused and the subsidy applied
                // from the Addenda are shown instead, marked (-) and (+), ahead of the regular
                // deductions.
                if (!existeISR)
                {
                    tablaDeducciones.AddCell(new Phrase("ISR Causado               (-)", new Font(Font.FontFamily.HELVETICA, 8)));
                    var celdaAux1 = new PdfPCell(new Phrase(_c.Addenda.IsrCausado.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
                    celdaAux1.HorizontalAlignment = Element.ALIGN_RIGHT;
                    celdaAux1.Border = Rectangle.NO_BORDER;
                    tablaDeducciones.AddCell(celdaAux1);
                    tablaDeducciones.AddCell(new Phrase("Subsidio Aplicado        (+)", new Font(Font.FontFamily.HELVETICA, 8, Font.NORMAL)));
                    var celdaAux2 = new PdfPCell(new Phrase(_c.Addenda.SubAplicado.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
                    celdaAux2.Border = Rectangle.NO_BORDER;
                    celdaAux2.HorizontalAlignment = Element.ALIGN_RIGHT;
                    tablaDeducciones.AddCell(celdaAux2);
                }


                // Every deduction is listed with its own Importe, including the withheld-tax one
                // found above.
                foreach (NDeduccion deduccion in _c.Complemento.Nomina.Deducciones.Deduccion)
                {
                    tablaDeducciones.AddCell(new Phrase(deduccion.Concepto, new Font(Font.FontFamily.HELVETICA, 8)));
                    var celdaAux = new PdfPCell(new Phrase(deduccion.Importe.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8)));
                    celdaAux.HorizontalAlignment = Element.ALIGN_RIGHT;
                    celdaAux.Border = Rectangle.NO_BORDER;
                    tablaDeducciones.AddCell(celdaAux);
                }
            }
            tablaDeducciones.AddCell(new Phrase("Suma de deducciones", new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            // The sum row prints the voucher's Descuento, not a total of the rows shown, so the
            // ISR and subsidy lines above are not added into it.
            var celdaSumaDeducciones = new PdfPCell(new Phrase(_c.Descuento.ToString("C2"), new Font(Font.FontFamily.HELVETICA, 8, Font.BOLD)));
            celdaSumaDeducciones.Border = Rectangle.NO_BORDER;
            celdaSumaDeducciones.HorizontalAlignment = Element.ALIGN_RIGHT;
            tablaDeducciones.AddCell(celdaSumaDeducciones);

            // Each nested table becomes a borderless cell, earnings on the left and deductions on
            // the right.
            var celdaIzq = new PdfPCell(tablaPercepciones);
            celdaIzq.Right = -5f;
            celdaIzq.Border = Rectangle.NO_BORDER;
            tabla.AddCell(celdaIzq);
            var celdaDer = new PdfPCell(tablaDeducciones);
            celdaDer.Border = Rectangle.NO_BORDER;
            tabla.AddCell(celdaDer);

            return tabla;
        }

    }
}
