/*
 * One local retention entry with the tax name, the retention rate and the amount, defaulting to
 * empty and zero.
 */
namespace WELRIFEN
{
    public class RetencionesLocales
    {
        private string _impLocRetenido = string.Empty;
        private decimal _tasadeRetencion = 0;
        private decimal _importe = 0;

        public string ImpLocRetenido
        {
            get { return _impLocRetenido; }
            set { _impLocRetenido = value; }
        }
        public decimal TasadeRetencion
        {
            get { return _tasadeRetencion; }
            set { _tasadeRetencion = value; }
        }
        /// <summary>
        /// Importe is not computed from TasadeRetencion here, and ImpuestosLocales does not add it
        /// into its total either.
        /// </summary>
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
