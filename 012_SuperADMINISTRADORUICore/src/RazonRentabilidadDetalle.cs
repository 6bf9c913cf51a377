/*
 * Holds one dated balance record for an EmpresaId and ClienteId pair, with Saldo, SaldoDia and
 * SumaPromedio. Each value is announced by name through RaisePropertyChange when set. Nothing is
 * computed here: the three decimals are stored exactly as assigned. ListaRazonRentabilidadDetalle
 * gives a bindable list of these records.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RazonRentabilidadDetalle : PropertyChange
    {
        /// <summary>
        /// EmpresaId and ClienteId are plain ints, not object references. They default to 0, and
        /// Fecha to DateTime.MinValue, until set.
        /// </summary>
        private int _empresaId;
        private int _clienteId;
        private DateTime _fecha;
        private decimal _saldo;
        private decimal _saldoDia;
        private decimal _sumaPromedio;
        public RazonRentabilidadDetalle() { }

        public int EmpresaId
        {
            get { return _empresaId; }
            set
            {
                _empresaId = value;
                RaisePropertyChange("EmpresaId");
            }
        }
        public int ClienteId
        {
            get { return _clienteId; }
            set
            {
                _clienteId = value;
                RaisePropertyChange("ClienteId");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        public decimal Saldo
        {
            get { return _saldo; }
            set
            {
                _saldo = value;
                RaisePropertyChange("Saldo");
            }
        }
        public decimal SaldoDia
        {
            get { return _saldoDia; }
            set
            {
                _saldoDia = value;
                RaisePropertyChange("SaldoDia");
            }
        }
        public decimal SumaPromedio
        {
            get { return _sumaPromedio; }
            set
            {
                _sumaPromedio = value;
                RaisePropertyChange("SumaPromedio");
            }
        }
    }
    public class ListaRazonRentabilidadDetalle : ObservableCollection<RazonRentabilidadDetalle> { }
}
