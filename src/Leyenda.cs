namespace WELRIFEN
{
    /// <summary>
    /// One fiscal legend. All three texts start empty rather than null.
    /// </summary>
    public class Leyenda
    {
        private string _dispocisionFiscal = string.Empty;
        private string _norma = string.Empty;
        private string _textoLeyenda = string.Empty;

        /// <summary>
        /// Backed by _dispocisionFiscal. Callers use this property name.
        /// </summary>
        public string DisposicionFiscal 
        {
            get { return _dispocisionFiscal; }
            set { _dispocisionFiscal = value; }
        }
        public string Norma 
        {
            get { return _norma; }
            set { _norma = value; }
        }
        public string TextoLeyenda 
        {
            get { return _textoLeyenda; }
            set { _textoLeyenda = value; }
        }
    }
}
