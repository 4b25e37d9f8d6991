/*
 * Defines a mutable object graph for payment data. Pagos holds a list of Pago, and each Pago holds
 * its payment fields, a list of PDoctoRelacionado and a list of PImpuestos. Each PImpuestos points
 * to a PRetenciones and a PTraslados, which wrap lists of PRetencion and PTraslado. The classes
 * only store values; no total, balance or exchange rate is derived or checked. Every list and
 * nested object in this file starts null, so a builder must create each level, from Pagos.Pago
 * downward, before adding to it.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace WELRIFEN
{
    /// <summary>
    /// One transferred-tax entry with four independent values. Impuesto and TipoFactor are free
    /// strings with no check against any set of codes.
    /// </summary>
    public class PTraslado
    {
        string _impuesto = string.Empty;
        string _tipoFactor = string.Empty;
        /// <summary>
        /// Starts at 0. Importe is not computed from it, so the caller sets both values
        /// independently.
        /// </summary>
        decimal _tasaOCuota = 0;
        decimal _importe = 0;

        public string Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }

        public string TipoFactor
        {
            get { return _tipoFactor; }
            set { _tipoFactor = value; }
        }

        public decimal TasaOCuota
        {
            get { return _tasaOCuota; }
            set { _tasaOCuota = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }

    public class PTraslados
    {
        /// <summary>
        /// Null until assigned, as is the list in PRetenciones, so reading Traslado on a new object
        /// yields null, not an empty list.
        /// </summary>
        private List<PTraslado> _traslado;
        public List<PTraslado> Traslado
        {
            get { return _traslado; }
            set { _traslado = value; }
        }
    }

    /// <summary>
    /// Carries only Impuesto and Importe, with no TipoFactor or TasaOCuota, unlike PTraslado.
    /// </summary>
    public class PRetencion
    {
        string _impuesto = string.Empty;
        decimal _importe = 0;
        public string Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }

    public class PRetenciones
    {
        private List<PRetencion> _pretencion;
        public List<PRetencion> Retencion
        {
            get { return _pretencion; }
            set { _pretencion = value; }
        }
    }

    public class PImpuestos
    {
        /// <summary>
        /// These two totals are not summed from Retenciones or Traslados. For retentions of 10.00
        /// and 5.00, the caller must set 15.00 itself, or the total stays 0.
        /// </summary>
        decimal _TotalImpuestosRetenidos = 0;
        decimal _TotalImpuestosTrasladados = 0;
        private PRetenciones _retenciones;
        private PTraslados _traslados;

        public decimal TotalImpuestosRetenidos
        {
            get { return _TotalImpuestosRetenidos; }
            set { _TotalImpuestosRetenidos = value; }
        }

        public decimal TotalImpuestosTrasladados
        {
            get { return _TotalImpuestosTrasladados; }
            set { _TotalImpuestosTrasladados = value; }
        }

        public PRetenciones Retenciones
        {
            get { return _retenciones; }
            set { _retenciones = value; }
        }
        public PTraslados Traslados
        {
            get { return _traslados; }
            set { _traslados = value; }
        }
    }

    public class PDoctoRelacionado
    {
        string _idDocumento = string.Empty;
        string _serie = string.Empty;
        string _folio = string.Empty;
        string _monedaDR = string.Empty;
        /// <summary>
        /// Zero by default, so a reader cannot tell an unset exchange rate from an explicit 0.
        /// </summary>
        decimal _tipoCambioDR = 0;
        string _metodoDePagoDR = string.Empty;
        /// <summary>
        /// Kept as a string, so a value such as "1" or "01" is stored exactly as given, with no
        /// numeric check.
        /// </summary>
        string _numParcialidad = string.Empty;
        decimal _impSaldoAnt = 0;
        decimal _impPagado = 0;
        /// <summary>
        /// Not derived from ImpSaldoAnt and ImpPagado. With 1000 before and 400 paid, the object
        /// holds 600 only if the caller assigns it, and holds 0 otherwise.
        /// </summary>
        decimal _impSaldoInsoluto = 0;

        public string IdDocumento
        {
            get { return _idDocumento; }
            set { _idDocumento = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public string MonedaDR
        {
            get { return _monedaDR; }
            set { _monedaDR = value; }
        }

        public decimal TipoCambioDR
        {
            get { return _tipoCambioDR; }
            set { _tipoCambioDR = value; }
        }

        public string MetodoDePagoDR
        {
            get { return _metodoDePagoDR; }
            set { _metodoDePagoDR = value; }
        }

        public string NumParcialidad
        {
            get { return _numParcialidad; }
            set { _numParcialidad = value; }
        }

        public decimal ImpSaldoAnt
        {
            get { return _impSaldoAnt; }
            set { _impSaldoAnt = value; }
        }

        public decimal ImpPagado
        {
            get { return _impPagado; }
            set { _impPagado = value; }
        }

        public decimal ImpSaldoInsoluto
        {
            get { return _impSaldoInsoluto; }
            set { _impSaldoInsoluto = value; }
        }
    }

    public class Pago
    {
        /// <summary>
        /// All string fields of Pago start empty and all amounts start at 0, so an object built
        /// without assignments has non-null text but null lists.
        /// </summary>
        string _formaDePagoP = string.Empty;
        string _monedaP = string.Empty;
        decimal _tipoCambioP = 0;
        /// <summary>
        /// Stored independently of the ImpPagado values of the related documents; no sum or
        /// comparison is made.
        /// </summary>
        decimal _monto = 0;
        string _numOperacion = string.Empty;
        string _rfcEmisorCtaOrd = string.Empty;
        string _nomBancoOrdExt = string.Empty;
        string _ctaOrdenante = string.Empty;
        string _rfcEmisorCtaBen = string.Empty;
        string _ctaBeneficiario = string.Empty;
        string _tipoCadPago = string.Empty;
        /// <summary>
        /// CertPago, CadPago and SelloPago are opaque strings here; nothing in these classes reads,
        /// encodes or verifies them.
        /// </summary>
        string _certPago = string.Empty;
        string _cadPago = string.Empty;
        string _selloPago = string.Empty;
        /// <summary>
        /// Has no initializer, so an unset FechaPago is default(DateTime), which equals
        /// DateTime.MinValue, rather than the current time.
        /// </summary>
        DateTime _fechaPago;
        List<PDoctoRelacionado> _doctoRelacionado;
        /// <summary>
        /// A Pago can carry several PImpuestos, each with its own totals. The list is null until
        /// assigned.
        /// </summary>
        private List<PImpuestos> _pImpuestos;

        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }

        public string FormaDePagoP
        {
            get { return _formaDePagoP; }
            set { _formaDePagoP = value; }
        }

        public string MonedaP
        {
            get { return _monedaP; }
            set { _monedaP = value; }
        }

        public decimal TipoCambioP
        {
            get { return _tipoCambioP; }
            set { _tipoCambioP = value; }
        }

        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }

        public string NumOperacion
        {
            get { return _numOperacion; }
            set { _numOperacion = value; }
        }

        public string RfcEmisorCtaOrd
        {
            get { return _rfcEmisorCtaOrd; }
            set { _rfcEmisorCtaOrd = value; }
        }

        public string NomBancoOrdExt
        {
            get { return _nomBancoOrdExt; }
            set { _nomBancoOrdExt = value; }
        }

        public string CtaOrdenante
        {
            get { return _ctaOrdenante; }
            set { _ctaOrdenante = value; }
        }

        public string RfcEmisorCtaBen
        {
            get { return _rfcEmisorCtaBen; }
            set { _rfcEmisorCtaBen = value; }
        }

        public string CtaBeneficiario
        {
            get { return _ctaBeneficiario; }
            set { _ctaBeneficiario = value; }
        }

        public string TipoCadPago
        {
            get { return _tipoCadPago; }
            set { _tipoCadPago = value; }
        }

        public string CertPago
        {
            get { return _certPago; }
            set { _certPago = value; }
        }

        public string CadPago
        {
            get { return _cadPago; }
            set { _cadPago = value; }
        }

        public string SelloPago
        {
            get { return _selloPago; }
            set { _selloPago = value; }
        }

        public List<PDoctoRelacionado> DoctoRelacionado
        {
            get { return _doctoRelacionado; }
            set { _doctoRelacionado = value; }
        }

        public List<PImpuestos> PImpuestos
        {
            get { return _pImpuestos; }
            set { _pImpuestos = value; }
        }
    }

    public class Pagos
    {
        /// <summary>
        /// Preset to "1.0", while the Pago list below has no initializer and is null.
        /// </summary>
        private string _version = "1.0";
        private List<Pago> _pago;

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public List<Pago> Pago
        {
            get { return _pago; }
            set { _pago = value; }
        }
    }
}
