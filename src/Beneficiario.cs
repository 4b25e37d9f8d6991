/*
 * Holds one beneficiary's data behind simple get/set properties with no validation. Strings start
 * empty and decimals start at zero, so a new instance never returns null from any property.
 */
namespace WELRIFEN
{
    public class Beneficiario
    {
        private string _bancoReceptor = string.Empty;
        private string _nombre = string.Empty;
        private decimal _tipoCuenta = 0;
        /// <summary>
        /// Cuenta is a decimal, so it keeps only the numeric value and any leading zeros in the
        /// digits given are not kept.
        /// </summary>
        private decimal _cuenta = 0;
        private string _rFC = string.Empty;
        private string _concepto = string.Empty;
        /// <summary>
        /// IVA and MontoPago are stored independently, and nothing in this class derives one from
        /// the other.
        /// </summary>
        private decimal _iVA = 0;
        private decimal _montoPago = 0;

        public string BancoReceptor
        {
            get { return _bancoReceptor; }
            set { _bancoReceptor = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public decimal TipoCuenta
        {
            get { return _tipoCuenta; }
            set { _tipoCuenta = value; }
        }
        public decimal Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }
        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        public decimal IVA
        {
            get { return _iVA; }
            set { _iVA = value; }
        }
        public decimal MontoPago
        {
            get { return _montoPago; }
            set { _montoPago = value; }
        }
    }
}
