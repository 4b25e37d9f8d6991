/*
 * Turns a CFDI file into a Comprobante in one pass. ObtenerComprobante loads the document and
 * rejects unusable input early. It then copies the root, Emisor and Receptor attributes and hands
 * the Nomina element to LeerNomina. The stamp and addenda are added only when present. Hijos and
 * Hijo tolerate a null parent, and Texto, Importe and Fecha tolerate a null element, so a missing
 * section yields defaults rather than an exception. Parse failures other than malformed XML are
 * not caught and reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace WELRIFEN
{
    /// <summary>
    /// Reads a stamped CFDI 3.3 or 4.0 with the nomina12 complement into a Comprobante. Elements
    /// are matched by local name, so either namespace version works. Amounts and dates are read
    /// with the invariant culture, and an absent attribute leaves the field's default.
    /// </summary>
    public static class LeerXML
    {
        /// <summary>
        /// Gives null when the file is not well-formed XML, its root is not a Comprobante, or it
        /// has no Nomina complement.
        /// </summary>
        public static Comprobante ObtenerComprobante(string rutaXML)
        {
            XElement raiz;
            // Only XmlException is caught. A missing or unreadable file throws an IO exception,
            // which propagates to the caller.
            try
            {
                raiz = XDocument.Load(rutaXML).Root;
            }
            catch (XmlException)
            {
                return null;
            }
            // Compares the local name only, so a cfdi:Comprobante under either namespace URI
            // passes.
            if (raiz.Name.LocalName != "Comprobante") return null;
            XElement complemento = Hijo(raiz, "Complemento");
            // Hijo accepts a null parent. A file without Complemento therefore gives a null
            // nomina, and the next test rejects it.
            XElement nomina = Hijo(complemento, "Nomina");
            if (nomina == null) return null;

            Comprobante c = new Comprobante();
            c.Version = Texto(raiz, "Version");
            c.Folio = Texto(raiz, "Folio");
            c.Fecha = Fecha(raiz, "Fecha");
            c.Sello = Texto(raiz, "Sello");
            c.NoCertificado = Texto(raiz, "NoCertificado");
            // Parsed with the invariant culture, so "6819.49" reads as 6819.49m whatever the
            // machine's culture. An absent Descuento gives 0.
            c.Total = Importe(raiz, "Total");
            c.Descuento = Importe(raiz, "Descuento");
            c.MetodoPago = Texto(raiz, "MetodoPago");
            c.LugarExpedicion = Texto(raiz, "LugarExpedicion");

            // With no Emisor element, emisor is null and the three Texto calls return empty
            // strings.
            XElement emisor = Hijo(raiz, "Emisor");
            c.Emisor.Nombre = Texto(emisor, "Nombre");
            c.Emisor.Rfc = Texto(emisor, "Rfc");
            c.Emisor.RegimenFiscal = Texto(emisor, "RegimenFiscal");

            XElement receptor = Hijo(raiz, "Receptor");
            c.Receptor.Nombre = Texto(receptor, "Nombre");
            c.Receptor.Rfc = Texto(receptor, "Rfc");
            c.Receptor.RegimenFiscalReceptor = Texto(receptor, "RegimenFiscalReceptor");
            c.Receptor.DomicilioFiscalReceptor = Texto(receptor, "DomicilioFiscalReceptor");

            // Fills the Nomina that Complemento already created instead of assigning a new one.
            LeerNomina(nomina, c.Complemento.Nomina);

            // Looked up under the same Complemento element as the payroll data. When it is absent,
            // TimbreFiscalDigital keeps its null default.
            XElement timbre = Hijo(complemento, "TimbreFiscalDigital");
            if (timbre != null)
            {
                TimbreFiscalDigital tfd = new TimbreFiscalDigital();
                tfd.UUID = Texto(timbre, "UUID");
                tfd.FechaTimbrado = Fecha(timbre, "FechaTimbrado");
                tfd.SelloCFD = Texto(timbre, "SelloCFD");
                tfd.SelloSAT = Texto(timbre, "SelloSAT");
                tfd.NoCertificadoSAT = Texto(timbre, "NoCertificadoSAT");
                c.Complemento.TimbreFiscalDigital = tfd;
            }

            // The addenda is the first element inside cfdi:Addenda, whatever its name.
            XElement addenda = Hijo(raiz, "Addenda")?.Elements().FirstOrDefault();
            // Any child of cfdi:Addenda is taken, so attributes it lacks simply leave fields empty
            // or zero.
            if (addenda != null)
            {
                c.Addenda = new Addenda();
                c.Addenda.Patron = Texto(addenda, "Patron");
                c.Addenda.Direccion1 = Texto(addenda, "Direccion1");
                c.Addenda.SubEfectivo = Importe(addenda, "SubEfectivo");
                c.Addenda.SubAplicado = Importe(addenda, "SubAplicado");
                c.Addenda.IsrCausado = Importe(addenda, "IsrCausado");
                c.Addenda.CP = Texto(addenda, "CP");
                c.Addenda.RegCapital = Texto(addenda, "RegCapital");
                c.Addenda.TxtPer = Texto(addenda, "TxtPer");
            }
            return c;
        }

        /// <summary>
        /// Copies nomina12 attributes into n in place. Percepciones is always walked. Deducciones
        /// and OtrosPagos get new objects only when their elements exist.
        /// </summary>
        private static void LeerNomina(XElement nomina, Nomina n)
        {
            n.TipoNomina = Texto(nomina, "TipoNomina");
            n.FechaPago = Fecha(nomina, "FechaPago");
            n.FechaInicialPago = Fecha(nomina, "FechaInicialPago");
            n.FechaFinalPago = Fecha(nomina, "FechaFinalPago");
            n.NumDiasPagados = Importe(nomina, "NumDiasPagados");
            // Hijo may return null, which Texto turns into an empty RegistroPatronal.
            n.Emisor.RegistroPatronal = Texto(Hijo(nomina, "Emisor"), "RegistroPatronal");

            XElement receptor = Hijo(nomina, "Receptor");
            n.Receptor.NumEmpleado = Texto(receptor, "NumEmpleado");
            n.Receptor.Curp = Texto(receptor, "Curp");
            n.Receptor.NumSeguridadSocial = Texto(receptor, "NumSeguridadSocial");
            n.Receptor.FechaInicioRelLaboral = Fecha(receptor, "FechaInicioRelLaboral");
            n.Receptor.TipoJornada = Texto(receptor, "TipoJornada");
            n.Receptor.TipoRegimen = Texto(receptor, "TipoRegimen");
            n.Receptor.Puesto = Texto(receptor, "Puesto");
            n.Receptor.Departamento = Texto(receptor, "Departamento");
            n.Receptor.RiesgoPuesto = Texto(receptor, "RiesgoPuesto");
            n.Receptor.PeriodicidadPago = Texto(receptor, "PeriodicidadPago");
            n.Receptor.SalarioBaseCotApor = Importe(receptor, "SalarioBaseCotApor");
            n.Receptor.SalarioDiarioIntegrado = Importe(receptor, "SalarioDiarioIntegrado");

            XElement percepciones = Hijo(nomina, "Percepciones");
            n.Percepciones.TotalSueldos = Importe(percepciones, "TotalSueldos");
            n.Percepciones.TotalGravado = Importe(percepciones, "TotalGravado");
            n.Percepciones.TotalExento = Importe(percepciones, "TotalExento");
            // Hijos on a null Percepciones yields an empty sequence, so a missing element just
            // adds no entries.
            foreach (XElement percepcion in Hijos(percepciones, "Percepcion"))
            {
                NPercepcion p = new NPercepcion();
                p.Concepto = Texto(percepcion, "Concepto");
                p.ImporteGravado = Importe(percepcion, "ImporteGravado");
                p.ImporteExento = Importe(percepcion, "ImporteExento");
                foreach (XElement horas in Hijos(percepcion, "HorasExtra"))
                {
                    NHorasExtra he = new NHorasExtra();
                    // The attribute is tested first because int.Parse would throw on the empty
                    // string Texto returns for a missing attribute. When absent, HorasExtra is not
                    // set.
                    if (horas.Attribute("HorasExtra") != null)
                        he.HorasExtra = int.Parse(Texto(horas, "HorasExtra"), CultureInfo.InvariantCulture);
                    p.HorasExtras.Add(he);
                }
                n.Percepciones.Percepcion.Add(p);
            }

            XElement deducciones = Hijo(nomina, "Deducciones");
            // Creating the object only here keeps two cases apart. A null Deducciones means the
            // element was missing. An empty list means the element had no Deduccion children.
            if (deducciones != null)
            {
                n.Deducciones = new NDeducciones();
                foreach (XElement deduccion in Hijos(deducciones, "Deduccion"))
                {
                    NDeduccion d = new NDeduccion();
                    d.Concepto = Texto(deduccion, "Concepto");
                    d.Importe = Importe(deduccion, "Importe");
                    n.Deducciones.Deduccion.Add(d);
                }
            }

            XElement otrosPagos = Hijo(nomina, "OtrosPagos");
            if (otrosPagos != null)
            {
                n.OtrosPagos = new NOtrosPagos();
                foreach (XElement otroPago in Hijos(otrosPagos, "OtroPago"))
                {
                    NOtroPago op = new NOtroPago();
                    op.Concepto = Texto(otroPago, "Concepto");
                    op.Importe = Importe(otroPago, "Importe");
                    // SubsidioAlEmpleo is created only when its element exists under this
                    // OtroPago; otherwise it stays unset.
                    XElement subsidio = Hijo(otroPago, "SubsidioAlEmpleo");
                    if (subsidio != null)
                    {
                        op.SubsidioAlEmpleo = new NSubsidioAlEmpleo();
                        op.SubsidioAlEmpleo.SubsidioCausado = Importe(subsidio, "SubsidioCausado");
                    }
                    n.OtrosPagos.OtroPago.Add(op);
                }
            }
        }

        /// <summary>
        /// Matches direct children only, and by local name, so the cfdi: and nomina12: prefixes and
        /// namespace versions do not matter. A null parent gives an empty sequence instead of
        /// throwing.
        /// </summary>
        private static IEnumerable<XElement> Hijos(XElement padre, string nombre)
        {
            if (padre == null) return Enumerable.Empty<XElement>();
            return padre.Elements().Where(e => e.Name.LocalName == nombre);
        }

        /// <summary>
        /// Returns the first matching child, or null when there is none or the parent is null.
        /// </summary>
        private static XElement Hijo(XElement padre, string nombre)
        {
            return Hijos(padre, nombre).FirstOrDefault();
        }

        /// <summary>
        /// e?. makes a null element behave like one with no attributes. Attribute names are matched
        /// exactly, in no namespace.
        /// </summary>
        private static string Texto(XElement e, string nombre)
        {
            XAttribute a = e?.Attribute(nombre);
            return a == null ? string.Empty : a.Value;
        }

        private static decimal Importe(XElement e, string nombre)
        {
            string valor = Texto(e, nombre);
            // An empty length stands for absent, so an attribute present but empty also gives 0.
            // Non-numeric text throws FormatException.
            return valor.Length == 0 ? 0 : decimal.Parse(valor, CultureInfo.InvariantCulture);
        }

        private static DateTime Fecha(XElement e, string nombre)
        {
            string valor = Texto(e, nombre);
            // Reads the CFDI's yyyy-MM-ddTHH:mm:ss values with the invariant culture. An absent
            // attribute gives DateTime.MinValue.
            return valor.Length == 0 ? DateTime.MinValue : DateTime.Parse(valor, CultureInfo.InvariantCulture);
        }
    }
}
