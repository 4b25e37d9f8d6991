/*
 * Models the CFDI root and its issuer and recipient parties as plain property bags.
 * LeerXML.ObtenerComprobante creates one and copies root attributes into the scalar fields. It
 * then writes straight into the Emisor, Receptor and Complemento instances created here. Of the
 * object-valued properties, only Addenda is assigned by the reader; the others must exist before
 * reading.
 */
using System;

namespace WELRIFEN
{
    /// <summary>
    /// The stamped CFDI as CreaPDF reads it. Texts start empty, amounts at zero and dates at
    /// DateTime.MinValue. Complemento is always there; Addenda stays null when the XML has none.
    /// </summary>
    public class Comprobante
    {
        private string _version = string.Empty;
        private string _folio = string.Empty;
        private DateTime _fecha = DateTime.MinValue;
        private string _sello = string.Empty;
        private string _noCertificado = string.Empty;
        /// <summary>
        /// Total and Descuento are 0 both when the attribute is absent and when it reads 0, because
        /// LeerXML.Importe returns 0 for a missing value.
        /// </summary>
        private decimal _total = 0;
        private decimal _descuento = 0;
        private string _metodoPago = string.Empty;
        private string _lugarExpedicion = string.Empty;
        /// <summary>
        /// Emisor, Receptor and Complemento are allocated here because ObtenerComprobante sets
        /// their properties directly (c.Emisor.Nombre = ...) and never assigns new instances.
        /// </summary>
        private Emisor _emisor = new Emisor();
        private Receptor _receptor = new Receptor();
        private Complemento _complemento = new Complemento();
        /// <summary>
        /// ObtenerComprobante assigns a new Addenda only when cfdi:Addenda has a child element, so
        /// null here means no addenda was read.
        /// </summary>
        private Addenda _addenda;

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public string Sello
        {
            get { return _sello; }
            set { _sello = value; }
        }
        public string NoCertificado
        {
            get { return _noCertificado; }
            set { _noCertificado = value; }
        }
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }
        public string MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }
        public string LugarExpedicion
        {
            get { return _lugarExpedicion; }
            set { _lugarExpedicion = value; }
        }
        public Emisor Emisor
        {
            get { return _emisor; }
            set { _emisor = value; }
        }
        public Receptor Receptor
        {
            get { return _receptor; }
            set { _receptor = value; }
        }
        public Complemento Complemento
        {
            get { return _complemento; }
            set { _complemento = value; }
        }
        public Addenda Addenda
        {
            get { return _addenda; }
            set { _addenda = value; }
        }
    }

    /// <summary>
    /// Issuer party. If the XML has no Emisor element, the reader passes a null element to Texto
    /// and every field here stays empty.
    /// </summary>
    public class Emisor
    {
        private string _nombre = string.Empty;
        private string _rfc = string.Empty;
        private string _regimenFiscal = string.Empty;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
        public string RegimenFiscal
        {
            get { return _regimenFiscal; }
            set { _regimenFiscal = value; }
        }
    }

    /// <summary>
    /// Recipient party. RegimenFiscalReceptor and DomicilioFiscalReceptor are CFDI 4.0 attributes.
    /// A version 3.3 file lacks them, so both stay empty.
    /// </summary>
    public class Receptor
    {
        private string _nombre = string.Empty;
        private string _rfc = string.Empty;
        private string _regimenFiscalReceptor = string.Empty;
        private string _domicilioFiscalReceptor = string.Empty;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
        public string RegimenFiscalReceptor
        {
            get { return _regimenFiscalReceptor; }
            set { _regimenFiscalReceptor = value; }
        }
        public string DomicilioFiscalReceptor
        {
            get { return _domicilioFiscalReceptor; }
            set { _domicilioFiscalReceptor = value; }
        }
    }
}
