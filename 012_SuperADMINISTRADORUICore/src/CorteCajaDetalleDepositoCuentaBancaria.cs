/*
 * Holds one bank-deposit line of a cash cut: a bank, one of its accounts and an amount, plus two
 * read-only display strings built from them. It does not derive from PropertyChange and its
 * setters raise no notifications. The list type is an ObservableCollection of these lines.
 */
using System;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteCajaDetalleDepositoCuentaBancaria
    {
        private Banco _banco;
        private CuentaBancaria _cuentaBancaria;
        private Decimal _importe;        
        
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        public CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }

        public Decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public String ImporteRender
        {
            get
            {
                return Importe.ToString("#,##0.00");
            }
        }
        

        public String BancoCuenta
        { 
            get
            {
                // Both Banco and CuentaBancaria must be set before this is read. Bank "X" with
                // account "Y" gives "X( Y )", with no space before the opening parenthesis.
                return this.Banco.Nombre + "( "+  this.CuentaBancaria.Nombre + " )";
            }
        }
    }

    public class ListaCorteCajaDetalleDepositoCuentaBancaria : ObservableCollection<CorteCajaDetalleDepositoCuentaBancaria>
    {
        public ListaCorteCajaDetalleDepositoCuentaBancaria() : base() { }
    }
}
