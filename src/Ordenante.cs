/*
 * Holds the ordering party's bank, name, account type, account and RFC behind plain properties
 * with empty or zero defaults.
 */
namespace WELRIFEN
{
    public class Ordenante
    {
        private string _bancoEmisor = string.Empty;
        private string _nombre = string.Empty;
        /// <summary>
        /// TipoCuenta is a decimal with no range check, so any numeric value is accepted.
        /// </summary>
        private decimal _tipoCuenta = 0;
        /// <summary>
        /// Stored as a decimal, so leading zeros in an account string are lost when converted into
        /// this field.
        /// </summary>
        private decimal _cuenta = 0;
        private string _rfc = string.Empty;

        public string BancoEmisor
        {
            get { return _bancoEmisor; }
            set { _bancoEmisor = value; }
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
            get { return _rfc; }
            set { _rfc = value; }
        }
    }
}
