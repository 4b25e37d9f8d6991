/*
 * Holds a vehicle key, a plate and an RFC, plus a Version that defaults to "1.0".
 */
using System;

namespace WELRIFEN
{
    public class PDFintegranteCoordinado
    {
        private string _version = "1.0";
        /// <summary>
        /// These string fields start empty, and their setters store any value, including null,
        /// without trimming or checking format.
        /// </summary>
        private string _claveVehicular = string.Empty;
        private string _placa = string.Empty;
        private string _rFCPF = string.Empty;

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public string ClaveVehicular
        {
            get { return _claveVehicular; }
            set { _claveVehicular = value; }
        }
        public string Placa
        {
            get { return _placa; }
            set { _placa = value; }
        }
        public string RFCPF
        {
            get { return _rFCPF; }
            set { _rFCPF = value; }
        }
    }
}
