namespace WELRIFEN
{
    /// <summary>
    /// One transferred local tax. The name starts empty and both amounts start at zero.
    /// </summary>
    public class TrasladosLocales
    {
        private string _impLocTraslados = string.Empty;
        private decimal _tasadeTraslados = 0;
        private decimal _importe = 0;

        /// <summary>
        /// Property names differ from their fields. Callers use ImpLocTraslado and TasaTraslado.
        /// </summary>
        public string ImpLocTraslado
        {
            get { return _impLocTraslados; }
            set { _impLocTraslados = value; }
        }
        public decimal TasaTraslado
        {
            get { return _tasadeTraslados; }
            set { _tasadeTraslados = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
