/*
 * Models one row of an unapplied payment detail: branch name, date, series and folio, client name,
 * amount, and a Seleccionado flag. Unlike the other models in these files, it has no base class
 * and its setters raise no change notifications, so a bound view does not refresh when code sets a
 * property. Two read-only properties turn Fecha and Importe into display text each time they are
 * read, and the list class gives an observable collection of rows.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoPagoDetalleNoAplicado
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value;}
        }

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
        /// <summary>
        /// Built from Fecha on every read, with a two-digit day and month and a four-digit year.
        /// The '/' in a custom format is the current culture's date separator. An unset Fecha is
        /// DateTime.MinValue, so it renders with year 0001.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return this.Fecha.ToString("dd/MM/yyyy");
            }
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
        /// <summary>
        /// Built on every read, with group separators and exactly two decimals taken from the
        /// current culture. Under a culture with comma groups and a period decimal point, 1234.5
        /// gives "1,234.50" and 0 gives "0.00".
        /// </summary>
        public string ImporteRender
        {
            get 
            {
                return this.Importe.ToString("#,##0.00");
            }
        }

        public MovimientoPagoDetalleNoAplicado()
        {
        }
    }
    public class ListaMovimientoPagoDetalleNoAplicado : System.Collections.ObjectModel.ObservableCollection<MovimientoPagoDetalleNoAplicado>
    {

    }
}
