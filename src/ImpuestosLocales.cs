/*
 * Groups local retentions and local transfers with a running total for each, plus a Version that
 * defaults to "1.0". Both lists start null, and the totals are plain stored values.
 */
using System;
using System.Collections.Generic;

namespace WELRIFEN
{
    public class ImpuestosLocales
    {
        private string _version = "1.0";
        /// <summary>
        /// Starts null, like the transfers list below, so each must be assigned before use.
        /// </summary>
        private List<RetencionesLocales> _retencionesLocales;
        /// <summary>
        /// Nothing here sums RetencionesLocales into this total or TrasladosLocales into
        /// TotaldeTraslados, so a total stays at zero unless set explicitly.
        /// </summary>
        private decimal _totaldeRetenciones = 0;
        private List<TrasladosLocales> _trasladosLocales;
        private decimal _totaldeTraslados = 0;

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public decimal TotaldeRetenciones
        {
            get { return _totaldeRetenciones; }
            set { _totaldeRetenciones = value; }
        }
        public decimal TotaldeTraslados
        {
            get { return _totaldeTraslados; }
            set { _totaldeTraslados = value; }
        }
        public List<RetencionesLocales> RetencionesLocales
        {
            get { return _retencionesLocales; }
            set { _retencionesLocales = value; }
        }
        public List<TrasladosLocales> TrasladosLocales
        {
            get { return _trasladosLocales; }
            set { _trasladosLocales = value; }
        }
    }
}
