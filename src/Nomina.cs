/*
 * Holds the payroll complement and its issuer and employee parts as property bags filled by
 * LeerXML.LeerNomina. Emisor, Receptor and Percepciones are created with the object and written
 * into in place, so the reader never allocates them. Deducciones and OtrosPagos are instead
 * assigned by the reader. The defaults match what LeerXML's helpers return for absent attributes.
 */
using System;

namespace WELRIFEN
{
    /// <summary>
    /// The payroll complement (nomina12). Percepciones starts empty; Deducciones and OtrosPagos
    /// stay null when the XML has none, and CreaPDF tests for that.
    /// </summary>
    public class Nomina
    {
        private string _tipoNomina = string.Empty;
        /// <summary>
        /// All three dates are DateTime.MinValue when their attributes are absent, the same value
        /// LeerXML.Fecha returns.
        /// </summary>
        private DateTime _fechaPago = DateTime.MinValue;
        private DateTime _fechaInicialPago = DateTime.MinValue;
        private DateTime _fechaFinalPago = DateTime.MinValue;
        /// <summary>
        /// Decimal, because LeerNomina reads it with Importe. A value such as 15.5 keeps its
        /// fraction.
        /// </summary>
        private decimal _numDiasPagados = 0;
        /// <summary>
        /// Emisor, Receptor and Percepciones are allocated here because LeerNomina writes
        /// n.Emisor.RegistroPatronal and the Receptor and Percepciones fields directly.
        /// </summary>
        private NEmisor _emisor = new NEmisor();
        private NReceptor _receptor = new NReceptor();
        private NPercepciones _percepciones = new NPercepciones();
        /// <summary>
        /// LeerNomina assigns this only when a Deducciones element exists. Null therefore means no
        /// element, while an empty list means an element without Deduccion children.
        /// </summary>
        private NDeducciones _deducciones;
        /// <summary>
        /// Same rule as Deducciones: assigned only when an OtrosPagos element is present.
        /// </summary>
        private NOtrosPagos _otrosPagos;

        public string TipoNomina
        {
            get { return _tipoNomina; }
            set { _tipoNomina = value; }
        }
        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }
        public DateTime FechaInicialPago
        {
            get { return _fechaInicialPago; }
            set { _fechaInicialPago = value; }
        }
        public DateTime FechaFinalPago
        {
            get { return _fechaFinalPago; }
            set { _fechaFinalPago = value; }
        }
        public decimal NumDiasPagados
        {
            get { return _numDiasPagados; }
            set { _numDiasPagados = value; }
        }
        public NEmisor Emisor
        {
            get { return _emisor; }
            set { _emisor = value; }
        }
        public NReceptor Receptor
        {
            get { return _receptor; }
            set { _receptor = value; }
        }
        public NPercepciones Percepciones
        {
            get { return _percepciones; }
            set { _percepciones = value; }
        }
        public NDeducciones Deducciones
        {
            get { return _deducciones; }
            set { _deducciones = value; }
        }
        public NOtrosPagos OtrosPagos
        {
            get { return _otrosPagos; }
            set { _otrosPagos = value; }
        }
    }

    /// <summary>
    /// LeerNomina reads RegistroPatronal from the nomina Emisor element. It stays empty when that
    /// element or attribute is absent.
    /// </summary>
    public class NEmisor
    {
        private string _registroPatronal = string.Empty;

        public string RegistroPatronal
        {
            get { return _registroPatronal; }
            set { _registroPatronal = value; }
        }
    }

    /// <summary>
    /// Employee data from the nomina Receptor element. LeerNomina sets every field here, each
    /// falling back to empty, zero or MinValue when its attribute is missing.
    /// </summary>
    public class NReceptor
    {
        private string _numEmpleado = string.Empty;
        private string _curp = string.Empty;
        private string _numSeguridadSocial = string.Empty;
        private DateTime _fechaInicioRelLaboral = DateTime.MinValue;
        private string _tipoJornada = string.Empty;
        private string _tipoRegimen = string.Empty;
        private string _puesto = string.Empty;
        private string _departamento = string.Empty;
        private string _riesgoPuesto = string.Empty;
        private string _periodicidadPago = string.Empty;
        /// <summary>
        /// Both salaries come from Importe with the invariant culture, so "350.00" reads as 350.00m
        /// on any machine. An absent attribute gives 0.
        /// </summary>
        private decimal _salarioBaseCotApor = 0;
        private decimal _salarioDiarioIntegrado = 0;

        public string NumEmpleado
        {
            get { return _numEmpleado; }
            set { _numEmpleado = value; }
        }
        public string Curp
        {
            get { return _curp; }
            set { _curp = value; }
        }
        public string NumSeguridadSocial
        {
            get { return _numSeguridadSocial; }
            set { _numSeguridadSocial = value; }
        }
        public DateTime FechaInicioRelLaboral
        {
            get { return _fechaInicioRelLaboral; }
            set { _fechaInicioRelLaboral = value; }
        }
        public string TipoJornada
        {
            get { return _tipoJornada; }
            set { _tipoJornada = value; }
        }
        public string TipoRegimen
        {
            get { return _tipoRegimen; }
            set { _tipoRegimen = value; }
        }
        public string Puesto
        {
            get { return _puesto; }
            set { _puesto = value; }
        }
        public string Departamento
        {
            get { return _departamento; }
            set { _departamento = value; }
        }
        public string RiesgoPuesto
        {
            get { return _riesgoPuesto; }
            set { _riesgoPuesto = value; }
        }
        public string PeriodicidadPago
        {
            get { return _periodicidadPago; }
            set { _periodicidadPago = value; }
        }
        public decimal SalarioBaseCotApor
        {
            get { return _salarioBaseCotApor; }
            set { _salarioBaseCotApor = value; }
        }
        public decimal SalarioDiarioIntegrado
        {
            get { return _salarioDiarioIntegrado; }
            set { _salarioDiarioIntegrado = value; }
        }
    }
}
