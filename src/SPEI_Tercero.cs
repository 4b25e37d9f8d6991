/*
 * Holds one third-party SPEI record. The operation date, time, integer key, seal and certificate
 * number are readable and writable through public properties.
 */
using System;
using System.Collections.Generic;

namespace WELRIFEN
{
    public class SPEI_Tercero
    {
        private string _sello = string.Empty;
        private string _numeroCertificado = string.Empty;
        private string _cadenaCDA = string.Empty;
        /// <summary>
        /// Date and time are kept as two separate DateTime values, and each reads as
        /// DateTime.MinValue when never set.
        /// </summary>
        private DateTime _fechaOperacion;
        private DateTime _hora;
        /// <summary>
        /// An int with no initializer, so ClaveSPEI reads 0 until assigned.
        /// </summary>
        private int _claveSPEI;
        private List<Ordenante> _ordenante;
        private List<Beneficiario> _beneficiario;

        public DateTime FechaOperacion
        {
            get { return _fechaOperacion; }
            set { _fechaOperacion = value; }
        }
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }
        public int ClaveSPEI
        {
            get { return _claveSPEI; }
            set { _claveSPEI = value; }
        }
        public string Sello
        {
            get { return _sello; }
            set { _sello = value; }
        }
        public string NumeroCertificado
        {
            get { return _numeroCertificado; }
            set { _numeroCertificado = value; }
        }
        private List<Ordenante> Ordenante
        {
            get { return _ordenante; }
            set { _ordenante = value; }
        }
        private List<Beneficiario> Beneficiario
        {
            get { return _beneficiario; }
            set { _beneficiario = value; }
        }
    }
}
