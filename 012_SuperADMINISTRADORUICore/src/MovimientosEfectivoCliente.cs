/*
 * Describes one client cash movement for a selectable grid. The stored values raise
 * RaisePropertyChange on each assignment, and three read-only properties turn the date, amount and
 * exchange rate into display text. Those render properties raise no notice of their own, so they
 * show current values only when read again.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientosEfectivoCliente: PropertyChange
    {
        private Int64 _idCxcd;
        public Int64 IdCxcd
        {
            get { return _idCxcd; }
            set { _idCxcd = value; RaisePropertyChange("IdCxcd"); }
        }

        private bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; RaisePropertyChange("Seleccionado"); }
        }

        private ClienteDTO _cliente;
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        private String _serie;
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        private Int64 _folio;
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        private Moneda _moneda;
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        private decimal _tipoCambio;
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); }
        }

        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }

        /// <summary>
        /// Uses the custom pattern dd/MM/yyyy, where the slash is the current culture's date
        /// separator; day 5 of month 3 renders as 05/03 followed by the four-digit year. Fecha is
        /// not nullable, so an unset value renders DateTime.MinValue as 01/01/0001.
        /// </summary>
        public string FechaRender
        {
            get { return Fecha.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Two decimals with grouping, so 1234.5 gives 1,234.50 under a culture that groups digits
        /// with commas.
        /// </summary>
        public string ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }

        /// <summary>
        /// Zero or negative rates render as an empty string. A positive rate uses the default
        /// decimal ToString, which keeps the stored scale, so 17.2500 stays 17.2500.
        /// </summary>
        public string tipoCambioRender
        {
            get
            {
                if (TipoCambio > 0)
                {
                    return TipoCambio.ToString();
                }
            return "";
            }
        }
    }

    public class ListaMovimientosEfectivoCliente : ObservableCollection<MovimientosEfectivoCliente>
    {

    }
}
