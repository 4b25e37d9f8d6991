/*
 * Holds a statement's data as mutable properties with no logic. EstadoDeCuentaCombustible carries
 * header values and a list of ECCConceptos, and each ECCConceptos wraps a further list of
 * ECCConcepto. Nothing is computed or checked, so Subtotal and Total stay whatever the caller
 * sets, independent of the items.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace WELRIFEN
{
    public class EstadoDeCuentaCombustible
    {
        /// <summary>
        /// Preset to "1.2", and TipoOperacion to "Tarjeta", so a new instance already carries these
        /// values without any assignment.
        /// </summary>
        string _version = "1.2";
        string _tipoOperacion = "Tarjeta";
        string _numeroDeCuenta = string.Empty;
        decimal _subTotal = 0;
        decimal _total = 0;
        List<ECCConceptos> _conceptos = new List<ECCConceptos>();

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

        public string NumeroDeCuenta
        {
            get { return _numeroDeCuenta; }
            set { _numeroDeCuenta = value; }
        }

        public decimal Subtotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public List<ECCConceptos> Conceptos
        {
            get { return _conceptos; }
            set { _conceptos = value; }
        }

    }

    public class ECCConceptos
    {
        /// <summary>
        /// Left null, so a list must be assigned before ECCConcepto items can be added; calling Add
        /// first throws NullReferenceException.
        /// </summary>
        private List<ECCConcepto> _conceptoEstadoDeCuentaCombustible;
        public List<ECCConcepto> ConceptoEstadoDeCuentaCombustible
        {
            get { return _conceptoEstadoDeCuentaCombustible; }
            set { _conceptoEstadoDeCuentaCombustible = value; }
        }
    }
}
