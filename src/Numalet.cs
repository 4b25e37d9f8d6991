using System;

namespace WELRIFEN
{
    /// <summary>
    /// Writes an amount in Spanish words for "Importe con letra": the integer part in words, then
    /// "pesos" and the cents as NN/100 M.N. Example: 6819.49 gives "seis mil ochocientos
    /// diecinueve pesos 49/100 M.N.".
    /// </summary>
    public static class Numalet
    {
        private static readonly string[] _unidades = { "", "uno", "dos", "tres", "cuatro", "cinco", "seis", "siete", "ocho", "nueve",
            "diez", "once", "doce", "trece", "catorce", "quince", "dieciséis", "diecisiete", "dieciocho", "diecinueve",
            "veinte", "veintiuno", "veintidós", "veintitrés", "veinticuatro", "veinticinco", "veintiséis", "veintisiete", "veintiocho", "veintinueve" };
        private static readonly string[] _decenas = { "", "", "", "treinta", "cuarenta", "cincuenta", "sesenta", "setenta", "ochenta", "noventa" };
        private static readonly string[] _centenas = { "", "ciento", "doscientos", "trescientos", "cuatrocientos", "quinientos", "seiscientos", "setecientos", "ochocientos", "novecientos" };

        public static string ToString(decimal numero)
        {
            numero = Math.Round(numero, 2);
            long entero = (long)Math.Truncate(numero);
            int centavos = (int)((numero - entero) * 100);

            string letras = entero == 0 ? "cero" : Apocopar(Convertir(entero));
            string moneda = entero == 1 ? "peso" : "pesos";
            // "un millón de pesos", "dos millones de pesos": exact millions take "de".
            if (entero > 0 && entero % 1000000 == 0) moneda = "de " + moneda;
            return letras + " " + moneda + " " + centavos.ToString("00") + "/100 M.N.";
        }

        /// <summary>
        /// Words for 1 and above, with "uno" kept whole at the end.
        /// </summary>
        private static string Convertir(long numero)
        {
            if (numero >= 1000000)
            {
                long millones = numero / 1000000;
                string texto = millones == 1 ? "un millón" : Apocopar(Convertir(millones)) + " millones";
                return Unir(texto, numero % 1000000);
            }
            if (numero >= 1000)
            {
                long miles = numero / 1000;
                string texto = miles == 1 ? "mil" : Apocopar(Convertir(miles)) + " mil";
                return Unir(texto, numero % 1000);
            }
            if (numero >= 100)
            {
                string texto = numero == 100 ? "cien" : _centenas[numero / 100];
                return Unir(texto, numero % 100);
            }
            if (numero >= 30)
            {
                string texto = _decenas[numero / 10];
                return numero % 10 == 0 ? texto : texto + " y " + _unidades[numero % 10];
            }
            return _unidades[numero];
        }

        private static string Unir(string texto, long resto)
        {
            return resto == 0 ? texto : texto + " " + Convertir(resto);
        }

        /// <summary>
        /// Before a noun ("mil", "millones", "pesos") a final "uno" becomes "un" and "veintiuno"
        /// becomes "veintiún".
        /// </summary>
        private static string Apocopar(string texto)
        {
            if (texto.EndsWith("veintiuno")) return texto.Substring(0, texto.Length - 9) + "veintiún";
            if (texto.EndsWith("uno")) return texto.Substring(0, texto.Length - 3) + "un";
            return texto;
        }
    }
}
