/*
 * Models a deposit as a DepositoCXC header with company, branch, deposit date and user, plus a
 * Detalle list of DepositoCXCDetalle lines. Each line names a bank, an account, a terminal, an
 * amount and notes. Header properties other than Detalle raise change notifications; the detail
 * line raises none. A line can point back to its header through Deposito, but adding a line to
 * Detalle does not set that link, so callers that need it must assign both sides.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DepositoCXC : PropertyChange
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private DateTime _fechaDeposito;
        private UsuarioDTO _usuario;
        private ListaDepositoCXCDetalle _detalle;

        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        public DateTime FechaDeposito
        {
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; RaisePropertyChange("FechaDeposito"); }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }
        /// <summary>
        /// Starts null because no constructor creates the list, so callers must assign one before
        /// adding lines. Its setter raises no notification, unlike the other header properties.
        /// </summary>
        public ListaDepositoCXCDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }

    public class DepositoCXCDetalle
    {
        private Int64 _id;
        private Banco _banco;
        private CuentaBancaria _cuentaBancaria;
        private TerminalBancaria _terminal;
        private Decimal _importe;
        private string _observaciones;
        /// <summary>
        /// Back-reference to the owning header; nothing here keeps it in step with the header's
        /// Detalle list.
        /// </summary>
        private DepositoCXC _deposito;

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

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

        public TerminalBancaria Terminal
        {
            get { return _terminal; }
            set { _terminal = value; }
        }

        public Decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        public string ImporteRender
        {
            get
            {
                // Uses group separators and two decimals, so 1500 gives "1,500.00" under a culture
                // with comma grouping and a point decimal.
                return Importe.ToString("#,##0.00");
            }
        }

        public DepositoCXC Deposito
        {
            get { return _deposito; }
            set { _deposito = value; }
        }
    }

    public class ListaDepositoCXCDetalle : ObservableCollection<DepositoCXCDetalle>
    {
        public ListaDepositoCXCDetalle() : base() { }
    }
}
