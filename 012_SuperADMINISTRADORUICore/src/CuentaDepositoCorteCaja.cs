/*
 * Holds one account record tied to a SucursalDTO, with NombreBanco, NumeroCuenta, Referencia and
 * CodigoContable, plus an observable list of such records. The record class has plain setters with
 * no notification, so editing a field of an item already in the list signals nothing. Only adding,
 * removing or replacing items in ListaCuentaDepositoCorteCaja raises the collection's change
 * events.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{ 
    public class CuentaDepositoCorteCaja
    {
        private Int32 _id;
        private SucursalDTO _sucursal;
        private String _nombreBanco;
        private String _numeroCuenta;
        private String _referencia;
        private String _codigoContable;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public String NombreBanco
        {
            get { return _nombreBanco; }
            set { _nombreBanco = value; }
        }

        public String NumeroCuenta
        {
            get { return _numeroCuenta; }
            set { _numeroCuenta = value; }
        }
        public String Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        public String CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }
    }
    public class ListaCuentaDepositoCorteCaja : ObservableCollection<CuentaDepositoCorteCaja>
    {
        public ListaCuentaDepositoCorteCaja()
        {

        }
    }
}
