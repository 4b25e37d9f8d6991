/*
 * Holds an authorization number, date and legend, with Version defaulting to "1.1". Setters store
 * whatever they receive with no checks.
 */
using System;

namespace WELRIFEN
{
    public class Donatorias
    {
        private string _version = "1.1";
        private string _noAutorizacion = string.Empty;
        /// <summary>
        /// When never assigned, this stays at DateTime.MinValue, so an unset date can't be told
        /// apart from that value.
        /// </summary>
        private DateTime _fechaAutorizacion;
        private string _leyenda = string.Empty;

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public string NoAutorizacion
        {
            get { return _noAutorizacion; }
            set { _noAutorizacion = value; }
        }
        public DateTime FechaAutorizacion
        {
            get { return _fechaAutorizacion; }
            set { _fechaAutorizacion = value; }
        }
        public string Leyenda
        {
            get { return _leyenda; }
            set { _leyenda = value; }
        }
    }
}
