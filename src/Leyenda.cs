/*
 * Holds one fiscal legend as three strings: a fiscal provision, a norm and the legend text. All
 * three start empty and are stored unchecked.
 */
namespace WELRIFEN
{
    public class Leyenda
    {
        private string _disposicionFiscal = string.Empty;
        private string _norma = string.Empty;
        private string _textoLeyenda = string.Empty;

        public string DisposicionFiscal 
        {
            get { return _disposicionFiscal; }
            set { _disposicionFiscal = value; }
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
