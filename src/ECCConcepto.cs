/*
 * Describes one fuel line item: when and where it happened, the quantity, fuel, unit and folio,
 * and its unit value and amount. The taxes on the line hang off Traslados, which nests two lists
 * deep through ECCTraslados and then ECCTraslado.
 */
using System;
using System.Collections.Generic;

namespace WELRIFEN
{
    public class ECCConcepto
    {
        private string _identificador = string.Empty;
        /// <summary>
        /// Left unassigned, Fecha reads as DateTime.MinValue rather than failing.
        /// </summary>
        private DateTime _fecha;
        private string _rfc = string.Empty;
        private string _claveEstacion = string.Empty;
        private decimal _cantidad = 0;
        private string _tipoCombustible = string.Empty;
        private string _unidad = string.Empty;
        private string _nombreCombustible = string.Empty;
        private string _folioOperacion = string.Empty;
        private decimal _valorUnitario = 0;
        /// <summary>
        /// Importe is stored as given and is never computed from Cantidad times ValorUnitario here,
        /// so any agreement between the three depends on the code that fills them; for example,
        /// Cantidad 10 at ValorUnitario 20 still leaves Importe at 0 until it is set.
        /// </summary>
        private decimal _importe = 0;
        /// <summary>
        /// Starts null, so callers must assign a list before adding ECCTraslados groups to it.
        /// </summary>
        private List<ECCTraslados> _traslados;

        public string Identificador
        {
            get { return _identificador; }
            set { _identificador = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
        public string ClaveEstacion
        {
            get { return _claveEstacion; }
            set { _claveEstacion = value; }
        }
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        public string TipoCombustible
        {
            get { return _tipoCombustible; }
            set { _tipoCombustible = value; }
        }
        public string Unidad
        {
            get { return _unidad; }
            set { _unidad = value; }
        }
        public string NombreCombustible
        {
            get { return _nombreCombustible; }
            set { _nombreCombustible = value; }
        }
        public string FolioOperacion
        {
            get { return _folioOperacion; }
            set { _folioOperacion = value; }
        }
        public decimal ValorUnitario
        {
            get { return _valorUnitario; }
            set { _valorUnitario = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        public List<ECCTraslados> Traslados
        {
            get { return _traslados; }
            set { _traslados = value; }
        }
    }
}
