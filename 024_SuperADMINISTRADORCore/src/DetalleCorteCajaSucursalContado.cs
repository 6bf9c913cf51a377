/*
 * Holds one detail row as plain settable properties, each backed by its own private field: a sale
 * id, the user's key and name, bank, cheque number, method, reference, date, bank account,
 * customer key and name, series, folio, movement number and amount. Nothing is computed, validated
 * or linked between properties, so a reader gets back exactly what was last set, or the type
 * default.
 */
using System;
using VelleLio.CFD;

namespace SuperADMINISTRADOR.Core
{
    public class DetalleCorteCajaSucursalContado
    {
        #region Attributes
        /// <summary>
        /// A long, so sale ids above the Int32 range fit; it stays 0 until IdVenta is set.
        /// </summary>
        private long idVenta;
        private int _claveUsuario;
        private string _nombreUsuario;
        /// <summary>
        /// String fields such as this one remain null until assigned, so code that formats the row
        /// must handle null.
        /// </summary>
        private string _nombreBanco;
        private string _numeroCheque;
        private string _metodo;
        private string _referencia;
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fecha;
        private string _cuentaBancaria;
        private string _claveCliente;
        private string _nombreCliente;
        private string _serie;
        private long _folio;
        private string _numeroMovimiento;
        /// <summary>
        /// Decimal keeps base-ten amounts exact, so summing rows gives no binary rounding drift; it
        /// is 0 until set.
        /// </summary>
        private decimal _importe;
        #endregion

        #region
        public long IdVenta
        {
            get { return idVenta; }
            set { idVenta = value; }
        }

        public int ClaveUsuario
        {
            get { return _claveUsuario; }
            set { _claveUsuario = value; }
        }
        public string NombreUsuario
        {
            get { return _nombreUsuario; }
            set { _nombreUsuario = value; }
        }
        public string NombreBanco
        {
            get { return _nombreBanco; }
            set { _nombreBanco = value; }
        }
        public string NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }
        public string Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public string CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }
        public string ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public string NumeroMovimiento
        {
            get { return _numeroMovimiento; }
            set { _numeroMovimiento = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        #endregion
    }
}
