/*
 * Holds a header of string and amount values plus a list of IHDocumentoRelacionado, as plain
 * mutable properties with no calculation or validation. Porcentaje and
 * ContraPrestacionPagadaOperador are stored as assigned and are not tied to the documents.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace WELRIFEN
{
    public class IngresosHidrocarburos
    {
        /// <summary>
        /// Defaults to an empty string, not a preset number as in GastosHidrocarburos and
        /// EstadoDeCuentaCombustible, so callers must set Version themselves.
        /// </summary>
        string _version = string.Empty;
        string _numeroContrato = string.Empty;
        decimal _contraPrestacionPagadaOperador = 0;
        decimal _porcentaje = 0;
        List<IHDocumentoRelacionado> _documentoRelacionado = new List<IHDocumentoRelacionado>();

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string NumeroContrato
        {
            get { return _numeroContrato; }
            set { _numeroContrato = value; }
        }

        public decimal ContraPrestacionPagadaOperador
        {
            get { return _contraPrestacionPagadaOperador; }
            set { _contraPrestacionPagadaOperador = value; }
        }

        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }

        public List<IHDocumentoRelacionado> DocumentoRelacionado
        {
            get { return _documentoRelacionado; }
            set { _documentoRelacionado = value; }
        }
    }

    public class IHDocumentoRelacionado
    {
        /// <summary>
        /// These fields have no initializer and are null until set, unlike the empty-string
        /// defaults elsewhere. The date and month are plain text with no format check.
        /// </summary>
        private string _folioFiscalVinculado;
        private string _fechaFolioFiscalVinculado;
        private string _mes;
        public string FolioFiscalVinculado
        {
            get { return _folioFiscalVinculado; }
            set { _folioFiscalVinculado = value; }
        }

        public string FechaFolioFiscalVinculado
        {
            get { return _fechaFolioFiscalVinculado; }
            set { _fechaFolioFiscalVinculado = value; }
        }

        public string Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
    }
}
