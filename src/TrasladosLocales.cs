/*
 * One local transfer entry with the tax name, the transfer rate and the amount, starting empty and
 * zero. ImpuestosLocales keeps its own total and does not sum Importe from these entries.
 */
namespace WELRIFEN
{
    public class TrasladosLocales
    {
        private string _impLocTraslado = string.Empty;
        private decimal _tasaTraslado = 0;
        private decimal _importe = 0;

        public string ImpLocTraslado
        {
            get { return _impLocTraslado; }
            set { _impLocTraslado = value; }
        }
        public decimal TasaTraslado
        {
            get { return _tasaTraslado; }
            set { _tasaTraslado = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
