/*
 * Holds a version string that defaults to "1.0" and an operation type that starts empty, and both
 * can be set with no checks.
 */
using System;

namespace WELRIFEN
{
    public class Divisas
    {
        private string _version = "1.0";
        private string _tipoOperacion = string.Empty;

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public string TipoOperacion
        {
            get { return _tipoOperacion; }
            set { _tipoOperacion = value; }
        }
    }
}
