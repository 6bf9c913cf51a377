/*
 * Flat, non-serialized row describing an unapplied payment detail: branch and client names, date,
 * series, folio and amount, plus a Seleccionado flag. It holds no references to other records,
 * only text and numbers.
 */
using System;
using Ar = VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// MovimientoPagoDetalleNoAplicado
    /// </summary>
    public class MovimientoPagoDetalleNoAplicado
    {
        /// <summary>
        /// Id and Folio are long, while most other records here use int ids.
        /// </summary>
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Seleccionado starts false; the class raises no property-change notification when it
        /// changes.
        /// </summary>
        private bool _seleccionado;

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        private string _nombreSucursal;

        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }
        private DateTime _fecha;

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        private string _serie;

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _folio;

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private string _nombreCliente;

        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }
        private decimal _importe;

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
