/*
 * Models a tree of mutable data objects with no behaviour. GastosHidrocarburos holds header
 * strings and a list of Erogacion. Each Erogacion carries amounts plus three lists: one of
 * EDocumentoRelacionado, one of Actividades that nests SubActividades and then Tareas, and one of
 * CentroCostos that nests Yacimientos and then Pozos. No amount is derived or validated, so
 * percentages and totals are only what callers assign. Some lists start empty and others start
 * null, so code that walks the tree must check each level before iterating or adding.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace WELRIFEN
{
    public class GastosHidrocarburos
    {
        /// <summary>
        /// Preset to "1.0", so a caller that never sets Version gets that value rather than an
        /// empty string.
        /// </summary>
        string _version = "1.0";
        string _numeroContrato = string.Empty;
        string _areaContractual = string.Empty;
        /// <summary>
        /// Starts empty rather than null, so a new instance can take Erogacion items at once.
        /// Passing null to the setter replaces the list and makes later Add calls throw.
        /// </summary>
        List<Erogacion> _erogacion = new List<Erogacion>();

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

        public string AreaContractual
        {
            get { return _areaContractual; }
            set { _areaContractual = value; }
        }

        public List<Erogacion> Erogacion
        {
            get { return _erogacion; }
            set { _erogacion = value; }
        }
    }

    public class Erogacion
    {
        string _tipoErogacion = string.Empty;
        decimal _montocuErogacion = 0;
        /// <summary>
        /// Stored as given; nothing relates it to MontocuErogacion or to the amounts in the nested
        /// documents.
        /// </summary>
        decimal _porcentaje = 0;
        /// <summary>
        /// These three lists have no initializer and stay null until assigned, unlike the lists
        /// inside Actividades, SubActividades and CentroCostos, which start empty.
        /// </summary>
        List<EDocumentoRelacionado> _documentoRelacionado;
        List<Actividades> _actividades;
        List<CentroCostos> _centroCostos;

        public string TipoErogacion
        {
            get { return _tipoErogacion; }
            set { _tipoErogacion = value; }
        }

        public decimal MontocuErogacion
        {
            get { return _montocuErogacion; }
            set { _montocuErogacion = value; }
        }

        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }

        public List<EDocumentoRelacionado> DocumentoRelacionado
        {
            get { return _documentoRelacionado; }
            set { _documentoRelacionado = value; }
        }

        public List<Actividades> Actividades
        {
            get { return _actividades; }
            set { _actividades = value; }
        }

        public List<CentroCostos> CentroCostos
        {
            get { return _centroCostos; }
            set { _centroCostos = value; }
        }
    }

    /// <summary>
    /// One document linked to an Erogacion. Every string starts empty and every amount starts at
    /// zero, so an unset field cannot be told apart from one explicitly set to empty or 0.
    /// </summary>
    public class EDocumentoRelacionado
    {
        string _origenErogacion = string.Empty;
        string _folioFiscalVinculado = string.Empty;
        string _rfcProveedor = string.Empty;
        decimal _montoTotalIVA = 0;
        decimal _montoRetencionISR = 0;
        decimal _montoRetencionIVA = 0;
        decimal _montoRetencionOtrosImpuestos = 0;
        string _numeroPedimentoVinculado = string.Empty;
        string _clavePedimentoVinculado = string.Empty;
        string _clavePagoPedimentoVinculado = string.Empty;
        decimal _montoIVAPedimento = 0;
        decimal _otrosImpuestosPagadosPedimento = 0;
        /// <summary>
        /// Held as plain strings, so no date or month format is parsed or enforced here; the stored
        /// text is whatever the caller supplies.
        /// </summary>
        string _fechaFolioFiscalVinculado = string.Empty;
        string _mes = string.Empty;
        /// <summary>
        /// Not summed from the other amounts in this object or from sibling documents; it holds
        /// only what is assigned.
        /// </summary>
        decimal _montoTotalErogaciones = 0;

        public string OrigenErogacion
        {
            get { return _origenErogacion; }
            set { _origenErogacion = value; }
        }

        public string FolioFiscalVinculado
        {
            get { return _folioFiscalVinculado; }
            set { _folioFiscalVinculado = value; }
        }

        public string RFCProveedor
        {
            get { return _rfcProveedor; }
            set { _rfcProveedor = value; }
        }

        public decimal MontoTotalIVA
        {
            get { return _montoTotalIVA; }
            set { _montoTotalIVA = value; }
        }

        public decimal MontoRetencionISR
        {
            get { return _montoRetencionISR; }
            set { _montoRetencionISR = value; }
        }

        public decimal MontoRetencionIVA
        {
            get { return _montoRetencionIVA; }
            set { _montoRetencionIVA = value; }
        }

        public decimal MontoRetencionOtrosImpuestos
        {
            get { return _montoRetencionOtrosImpuestos; }
            set { _montoRetencionOtrosImpuestos = value; }
        }

        public string NumeroPedimentoVinculado
        {
            get { return _numeroPedimentoVinculado; }
            set { _numeroPedimentoVinculado = value; }
        }

        public string ClavePedimentoVinculado
        {
            get { return _clavePedimentoVinculado; }
            set { _clavePedimentoVinculado = value; }
        }

        public string ClavePagoPedimentoVinculado
        {
            get { return _clavePagoPedimentoVinculado; }
            set { _clavePagoPedimentoVinculado = value; }
        }

        public decimal MontoIVAPedimento
        {
            get { return _montoIVAPedimento; }
            set { _montoIVAPedimento = value; }
        }

        public decimal OtrosImpuestosPagadosPedimento
        {
            get { return _otrosImpuestosPagadosPedimento; }
            set { _otrosImpuestosPagadosPedimento = value; }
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

        public decimal MontoTotalErogaciones
        {
            get { return _montoTotalErogaciones; }
            set { _montoTotalErogaciones = value; }
        }
    }

    public class Actividades
    {
        string _actividadRelacionada = string.Empty;
        public string ActividadRelacionada
        {
            get { return _actividadRelacionada; }
            set { _actividadRelacionada = value; }
        }

        /// <summary>
        /// Starts empty, and so does each SubActividades.Tareas list. Once an Actividades object
        /// exists, its two lower levels can therefore be filled by Add alone.
        /// </summary>
        List <SubActividades> _subActividades = new List<SubActividades>();
        public List <SubActividades> SubActividades
        {
            get { return _subActividades; }
            set { _subActividades = value; }
        }
    }

    public class SubActividades
    {
        string _subActividadRelacionada = string.Empty;
        public string SubActividadRelacionada
        {
            get { return _subActividadRelacionada; }
            set { _subActividadRelacionada = value; }
        }

        List<Tareas> _tareas = new List <Tareas>();
        public List<Tareas> Tareas
        {
            get { return _tareas; }
            set { _tareas = value; }
        }
    }

    public class Tareas
    {
        /// <summary>
        /// No initializer, so TareaRelacionada is null, not empty, until set. This differs from the
        /// string fields of the other classes in the file.
        /// </summary>
        string _tareaRelacionada;
        public string TareaRelacionada
        {
            get { return _tareaRelacionada; }
            set { _tareaRelacionada = value; }
        }
    }

    public class CentroCostos
    {
        string _campo = string.Empty;
        /// <summary>
        /// Starts empty, so Yacimientos can be added directly to a new CentroCostos.
        /// </summary>
        List<Yacimientos> _yacimientos = new List<Yacimientos>();

        public string Campo
        {
            get { return _campo; }
            set { _campo = value; }
        }

        public List<Yacimientos> Yacimientos
        {
            get { return _yacimientos; }
            set { _yacimientos = value; }
        }
    }

    public class Yacimientos
    {
        string _yacimiento = string.Empty;
        /// <summary>
        /// No initializer, so Pozos is null for every new Yacimientos, including those added to an
        /// initialized CentroCostos list. A list must be assigned before any Pozos can be added.
        /// </summary>
        List<Pozos> _pozos;

        public string Yacimiento
        {
            get { return _yacimiento; }
            set { _yacimiento = value; }
        }

        public List<Pozos> Pozos
        {
            get { return _pozos; }
            set { _pozos = value; }
        }
    }

    public class Pozos
    {
        /// <summary>
        /// Left null by default, like TareaRelacionada.
        /// </summary>
        string _pozo;

        public string Pozo
        {
            get { return _pozo; }
            set { _pozo = value; }
        }
    }
}
