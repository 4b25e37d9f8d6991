/*
 * Plain data holder with public fields, where every string starts empty and every decimal starts
 * at zero, so an unset field never reads as null.
 */
namespace WELRIFEN
{
    public class Addenda
    {
        public string Patron = string.Empty;
        public string Direccion1 = string.Empty;
        public decimal SubEfectivo = 0;
        public decimal SubAplicado = 0;
        public decimal IsrCausado = 0;
        public string CP = string.Empty;
        public string RegCapital = string.Empty;
        public string TxtPer = string.Empty;
    }
}
