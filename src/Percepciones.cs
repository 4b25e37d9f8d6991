/*
 * Defines mutable data classes with no behaviour for percepciones, deducciones, otros pagos and
 * incapacidades. NPercepciones holds totals, a list of NPercepcion and two optional detail
 * objects; each NPercepcion may hold an NAccionesOTitulos and a list of NHorasExtra. NDeducciones
 * wraps a list of NDeduccion, and NOtrosPagos wraps a list of NOtroPago that may carry an
 * NSubsidioAlEmpleo and an NCompensacionSaldosAFavor. NIncapacidades wraps a list of NIncapacidad.
 * No total is ever computed from its items, and optional objects start null, so callers fill and
 * reconcile every level themselves.
 */
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace WELRIFEN
{
    public class NPercepciones
    {
        decimal _totalSueldos = 0;
        decimal _totalSeparacionIndemnizacion = 0;
        decimal _totalJubilacionPensionRetiro = 0;
        /// <summary>
        /// TotalGravado and TotalExento are not summed from the Percepcion list. With two items
        /// whose ImporteGravado is 100 and 50, TotalGravado stays 0 until the caller sets 150.
        /// </summary>
        decimal _totalGravado = 0;
        decimal _totalExento = 0;
        public decimal TotalSueldos
        {
            get { return _totalSueldos; }
            set { _totalSueldos = value; }
        }

        public decimal TotalSeparacionIndemnizacion
        {
            get { return _totalSeparacionIndemnizacion; }
            set { _totalSeparacionIndemnizacion = value; }
        }

        public decimal TotalJubilacionPensionRetiro
        {
            get { return _totalJubilacionPensionRetiro; }
            set { _totalJubilacionPensionRetiro = value; }
        }

        public decimal TotalGravado
        {
            get { return _totalGravado; }
            set { _totalGravado = value; }
        }

        public decimal TotalExento
        {
            get { return _totalExento; }
            set { _totalExento = value; }
        }

        /// <summary>
        /// Starts empty, so items can be added to a new NPercepciones without creating the list.
        /// </summary>
        List<NPercepcion> _percepcion = new List<NPercepcion>();
        public List<NPercepcion> Percepcion
        {
            get { return _percepcion; }
            set { _percepcion = value; }
        }

        /// <summary>
        /// Null until assigned, so code that reads it must check for null before using its amounts.
        /// </summary>
        private NJubilacionPensionRetiro _jubilacionPensionRetiro;
        public NJubilacionPensionRetiro JubilacionPensionRetiro
        {
            get { return _jubilacionPensionRetiro; }
            set { _jubilacionPensionRetiro = value; }
        }

        /// <summary>
        /// Null by default, like JubilacionPensionRetiro.
        /// </summary>
        private NSeparacionIndemnizacion _separacionIndemnizacion;
        /// <summary>
        /// Assigning null later is also accepted, since the setter does no check.
        /// </summary>
        public NSeparacionIndemnizacion SeparacionIndemnizacion
        {
            get { return _separacionIndemnizacion; }
            set { _separacionIndemnizacion = value; }
        }

    }

    public class NPercepcion
    {
        string _tipoPercepcion = string.Empty;
        public string TipoPercepcion
        {
            get { return _tipoPercepcion; }
            set { _tipoPercepcion = value; }
        }

        string _clave = string.Empty;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        string _concepto = string.Empty;
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        decimal _importeGravado = 0;
        public decimal ImporteGravado
        {
            get { return _importeGravado; }
            set { _importeGravado = value; }
        }

        decimal _importeExento = 0;
        public decimal ImporteExento
        {
            get { return _importeExento; }
            set { _importeExento = value; }
        }

        /// <summary>
        /// Null unless assigned, while HorasExtras below starts as an empty list.
        /// </summary>
        private NAccionesOTitulos _accionesOTitulos;
        public NAccionesOTitulos AccionesOTitulos
        {
            get { return _accionesOTitulos; }
            set { _accionesOTitulos = value; }
        }

        /// <summary>
        /// Starts empty, so NHorasExtra entries can be added to a new NPercepcion without creating
        /// the list.
        /// </summary>
        List<NHorasExtra> _horasExtra = new List<NHorasExtra>();
        public List<NHorasExtra> HorasExtras
        {
            get { return _horasExtra; }
            set { _horasExtra = value; }
        }
    }

    public class NAccionesOTitulos
    {
        /// <summary>
        /// Kept as a string while PrecioAlOtorgarse is a decimal, so this value is stored as text,
        /// formatted by whoever sets it.
        /// </summary>
        string _valorMercado = string.Empty;
        decimal _precioAlOtorgarse = 0;

        public string ValorMercado
        {
            get { return _valorMercado; }
            set { _valorMercado = value; }
        }

        public decimal PrecioAlOtorgarse
        {
            get { return _precioAlOtorgarse; }
            set { _precioAlOtorgarse = value; }
        }
    }

    public class NHorasExtra
    {
        /// <summary>
        /// Dias defaults to 0, but TipoHoras and HorasExtra default to -1. Those two can therefore
        /// be recognised as never assigned, while an unset Dias looks the same as an explicit 0.
        /// </summary>
        int _dias = 0;
        /// <summary>
        /// TipoHoras is an int here, not a string like the type fields of NPercepcion, NDeduccion
        /// and NOtroPago.
        /// </summary>
        int _tipoHoras = -1;
        int _horasExtra = -1;
        decimal _importePagado = 0;

        public int Dias
        {
            get { return _dias; }
            set { _dias = value; }
        }

        public int TipoHoras
        {
            get { return _tipoHoras; }
            set { _tipoHoras = value; }
        }

        public int HorasExtra
        {
            get { return _horasExtra; }
            set { _horasExtra = value; }
        }

        public decimal ImportePagado
        {
            get { return _importePagado; }
            set { _importePagado = value; }
        }
    }

    public class NJubilacionPensionRetiro
    {
        /// <summary>
        /// All five amounts start at 0 and are independent; none is computed from another. For
        /// example, TotalUnaExhibicion and TotalParcialidad can both be nonzero unless the caller
        /// prevents it.
        /// </summary>
        decimal _totalUnaExhibicion = 0;
        decimal _totalParcialidad = 0;
        decimal _montoDiario = 0;
        decimal _ingresoAcumulable = 0;
        decimal _ingresoNoAcumulable = 0;

        public decimal TotalUnaExhibicion
        {
            get { return _totalUnaExhibicion; }
            set { _totalUnaExhibicion = value; }
        }

        public decimal TotalParcialidad
        {
            get { return _totalParcialidad; }
            set { _totalParcialidad = value; }
        }

        public decimal MontoDiario
        {
            get { return _montoDiario; }
            set { _montoDiario = value; }
        }

        public decimal IngresoAcumulable
        {
            get { return _ingresoAcumulable; }
            set { _ingresoAcumulable = value; }
        }

        public decimal IngresoNoAcumulable
        {
            get { return _ingresoNoAcumulable; }
            set { _ingresoNoAcumulable = value; }
        }
    }

    public class NSeparacionIndemnizacion
    {
        decimal _totalPagado = 0;
        /// <summary>
        /// Starts at -1, not 0, so a never-assigned value stays distinguishable from zero years;
        /// every other field here defaults to 0.
        /// </summary>
        int _numAnosServicio = -1;
        decimal _ultimoSueldoMensOrd = 0;
        decimal _ingresoAcumulable = 0;
        decimal _ingresoNoAcumulable = 0;

        public decimal TotalPagado
        {
            get { return _totalPagado; }
            set { _totalPagado = value; }
        }

        public int NumAnosServicio
        {
            get { return _numAnosServicio; }
            set { _numAnosServicio = value; }
        }

        public decimal UltimoSueldoMensOrd
        {
            get { return _ultimoSueldoMensOrd; }
            set { _ultimoSueldoMensOrd = value; }
        }

        public decimal IngresoAcumulable
        {
            get { return _ingresoAcumulable; }
            set { _ingresoAcumulable = value; }
        }

        public decimal IngresoNoAcumulable
        {
            get { return _ingresoNoAcumulable; }
            set { _ingresoNoAcumulable = value; }
        }
    }

    public class NDeducciones
    {
        decimal _totalOtrasDeducciones = 0;
        /// <summary>
        /// Like the totals in NPercepciones, these are not computed from the Deduccion list. Adding
        /// deductions of 30 and 20 changes neither total; the caller must assign the sums it needs.
        /// </summary>
        decimal _totalImpuestosRetenidos = 0;

        public decimal TotalOtrasDeducciones
        {
            get { return _totalOtrasDeducciones; }
            set { _totalOtrasDeducciones = value; }
        }

        public decimal TotalImpuestosRetenidos
        {
            get { return _totalImpuestosRetenidos; }
            set { _totalImpuestosRetenidos = value; }
        }

        /// <summary>
        /// Starts empty, so NDeduccion items can be added to a new NDeducciones at once.
        /// </summary>
        List<NDeduccion> _deduccion = new List<NDeduccion>();
        public List<NDeduccion> Deduccion
        {
            get { return _deduccion; }
            set { _deduccion = value; }
        }
    }

    public class NDeduccion
    {
        string _tipoDeduccion = string.Empty;
        public string TipoDeduccion
        {
            get { return _tipoDeduccion; }
            set { _tipoDeduccion = value; }
        }

        string _clave = string.Empty;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        string _concepto = string.Empty;
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        decimal _importe = 0;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }

    public class NOtrosPagos
    {
        /// <summary>
        /// Starts empty. Each NOtroPago added to it has null SubsidioAlEmpleo and
        /// CompensacionSaldosAFavor until those are assigned.
        /// </summary>
        List<NOtroPago> _otroPago = new List<NOtroPago>();
        public List<NOtroPago> OtroPago
        {
            get { return _otroPago; }
            set { _otroPago = value; }
        }
    }

    public class NOtroPago
    {
        string _tipoOtroPago = string.Empty;
        public string TipoOtroPago
        {
            get { return _tipoOtroPago; }
            set { _tipoOtroPago = value; }
        }

        string _clave = string.Empty;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        string _concepto = string.Empty;
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        decimal _importe = 0;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        /// <summary>
        /// Null until assigned, so an NOtroPago without it holds no SubsidioCausado at all.
        /// </summary>
        private NSubsidioAlEmpleo _subsidioAlEmpleo;
        public NSubsidioAlEmpleo SubsidioAlEmpleo
        {
            get { return _subsidioAlEmpleo; }
            set { _subsidioAlEmpleo = value; }
        }

        /// <summary>
        /// This backing field is declared public, unlike the other fields in the file, so code may
        /// read or write it directly or through the property; both reach the same storage.
        /// </summary>
        public NCompensacionSaldosAFavor _compensacionSaldosAFavor;
        public NCompensacionSaldosAFavor CompensacionSaldosAFavor
        {
            get { return _compensacionSaldosAFavor; }
            set { _compensacionSaldosAFavor = value; }
        }
    }

    public class NSubsidioAlEmpleo
    {
        /// <summary>
        /// Starts at 0. Whether a SubsidioAlEmpleo object exists at all is what shows the value was
        /// provided, since that property is null by default.
        /// </summary>
        decimal _subsidioCausado = 0;
        public decimal SubsidioCausado
        {
            get { return _subsidioCausado; }
            set { _subsidioCausado = value; }
        }
    }

    public class NCompensacionSaldosAFavor
    {
        decimal _saldoAFavor = 0;
        /// <summary>
        /// Ano is a string, not an int, so it carries no range check. SaldoAFavor and
        /// RemanenteSalFav are not linked by any calculation.
        /// </summary>
        string _ano = string.Empty;
        decimal _remanenteSalFav = 0;

        public decimal SaldoAFavor
        {
            get { return _saldoAFavor; }
            set { _saldoAFavor = value; }
        }

        public string Ano
        {
            get { return _ano; }
            set { _ano = value; }
        }

        public decimal RemanenteSalFav
        {
            get { return _remanenteSalFav; }
            set { _remanenteSalFav = value; }
        }
    }

    public class NIncapacidades
    {
        /// <summary>
        /// Null until assigned, unlike the lists in NDeducciones and NOtrosPagos, which start
        /// empty.
        /// </summary>
        private List<NIncapacidad> _incapacidad;
        public List<NIncapacidad> Incapacidad
        {
            get { return _incapacidad; }
            set { _incapacidad = value; }
        }
    }

    public class NIncapacidad
    {
        /// <summary>
        /// Defaults to -1 so an unassigned day count differs from 0. TipoIncapacidad starts empty
        /// and ImporteMonetario starts at 0.
        /// </summary>
        int _diasIncapacidad = -1;
        string _tipoIncapacidad = string.Empty;
        decimal _importeMonetario = 0;

        public int DiasIncapacidad
        {
            get { return _diasIncapacidad; }
            set { _diasIncapacidad = value; }
        }

        public string TipoIncapacidad
        {
            get { return _tipoIncapacidad; }
            set { _tipoIncapacidad = value; }
        }

        public decimal ImporteMonetario
        {
            get { return _importeMonetario; }
            set { _importeMonetario = value; }
        }
    }
}
