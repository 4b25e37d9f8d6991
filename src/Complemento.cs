/*
 * Holds the two complements that LeerXML.ObtenerComprobante fills. The payroll data is created
 * with the object and written into in place. The stamp object is assigned only when a
 * TimbreFiscalDigital element is found.
 */
using System;

namespace WELRIFEN
{
    /// <summary>
    /// Complements of the voucher that CreaPDF prints. TimbreFiscalDigital is null when the XML is
    /// not stamped; CreaPDF then leaves out the fiscal block.
    /// </summary>
    public class Complemento
    {
        /// <summary>
        /// Created here because LeerXML writes into c.Complemento.Nomina directly and never
        /// allocates it, so setting Nomina to null would make that read throw.
        /// </summary>
        private Nomina _nomina = new Nomina();
        private TimbreFiscalDigital _timbreFiscalDigital;

        public Nomina Nomina
        {
            get { return _nomina; }
            set { _nomina = value; }
        }
        public TimbreFiscalDigital TimbreFiscalDigital
        {
            get { return _timbreFiscalDigital; }
            set { _timbreFiscalDigital = value; }
        }
    }

    public class TimbreFiscalDigital
    {
        private string _uUID = string.Empty;
        /// <summary>
        /// DateTime.MinValue is also what LeerXML.Fecha returns for a missing FechaTimbrado
        /// attribute, so the default and an absent attribute cannot be told apart.
        /// </summary>
        private DateTime _fechaTimbrado = DateTime.MinValue;
        private string _selloCFD = string.Empty;
        private string _selloSAT = string.Empty;
        private string _noCertificadoSAT = string.Empty;

        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }
        public DateTime FechaTimbrado
        {
            get { return _fechaTimbrado; }
            set { _fechaTimbrado = value; }
        }
        public string SelloCFD
        {
            get { return _selloCFD; }
            set { _selloCFD = value; }
        }
        public string SelloSAT
        {
            get { return _selloSAT; }
            set { _selloSAT = value; }
        }
        public string NoCertificadoSAT
        {
            get { return _noCertificadoSAT; }
            set { _noCertificadoSAT = value; }
        }
    }
}
