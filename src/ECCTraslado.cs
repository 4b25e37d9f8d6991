/*
 * Holds one tax entry with a tax name, a rate or quota and an amount, and the amount is not
 * derived from the rate by this class.
 */
namespace WELRIFEN
{
    public class ECCTraslado
    {
        private string _impuesto = string.Empty;
        private decimal _tasaOCuota = 0;
        private decimal _importe = 0;

        public string Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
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
}
