/*
 * Holds one deposit row from a previous day's cash cut: branch, bank, account, date, amount,
 * notes, a supervisor general cut and an integer Tipo. It also has two read-only strings that
 * format the date and the amount for display. The setters are plain field wrappers and raise no
 * change notification. Only the ObservableCollection subclass below reports items being added or
 * removed.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteCajaDepositoDiaAnterior
    {
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        
        private Banco _banco;
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }
        
        private CuentaBancaria _cuentaBancaria;
        public CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }
        
        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        
        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        
        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        
        private CorteCajaGeneralSupervisor _corteCajaSupervisor;
        public CorteCajaGeneralSupervisor CorteCajaSupervisor
        {
            get { return _corteCajaSupervisor; }
            set { _corteCajaSupervisor = value; }
        }

        private int _tipo;
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public string FechaRender
        {
            get
            {
                // Custom pattern in which "/" is the culture's date separator, so 5 March 2024
                // gives "05/03/2024" under a culture that uses slashes.
                return this.Fecha.ToString("dd/MM/yyyy");
            }
        }

        public string ImporteRender
        {
            get
            {
                // Uses group separators and exactly two decimals, rounded: 1234.5 gives
                // "1,234.50", 0 gives "0.00" and -7 gives "-7.00".
                return this.Importe.ToString("#,##0.00");
            }
        }
    }

    /// <summary>
    /// Observable list of deposits: adding or removing an item raises CollectionChanged, but
    /// changing a property of an item inside it does not.
    /// </summary>
    public class ListaCorteCajaDepositoDiaAnterior : System.Collections.ObjectModel.ObservableCollection<CorteCajaDepositoDiaAnterior>
    {
        public ListaCorteCajaDepositoDiaAnterior() : base() { }
    }
}
