/*
 * Models a scheduled cheque payment: company, branch, payment type, folio, supplier, three money
 * amounts, notes, who prepared it and when, a detail list, and text fields for account, series,
 * document number and supplier invoice. Every setter stores the value and then passes the
 * property's name to the inherited RaisePropertyChange. The constructor gives Empresa, Sucursal
 * and TipoPago fresh empty objects, so reading their members on a new instance does not hit null.
 * Proveedor, UsuarioElabora and Detalle stay null until assigned.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProgramacionCheque : PropertyChange
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            // The string passed to RaisePropertyChange repeats the property name exactly; renaming
            // the property without renaming the string breaks that link, and the same holds for
            // every setter below.
            set { _id = value; RaisePropertyChange("Id"); }
        }
        
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        
        private TipoPago _tipoPago;
        public TipoPago TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; RaisePropertyChange("TipoPago"); }
        }
        
        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        
        private ProveedorDTO _proveedor;
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }
        
        /// <summary>
        /// Saldo, Abonado and Disponible are stored independently; setting one never updates the
        /// others.
        /// </summary>
        private decimal _saldo;
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; RaisePropertyChange("Saldo"); }
        }
        
        private decimal _abonado;
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; RaisePropertyChange("Abonado"); }
        }
        
        private decimal _disponible;
        public decimal Disponible
        {
            get { return _disponible; }
            set { _disponible = value; RaisePropertyChange("Disponible"); }
        }
        
        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }

        private UsuarioDTO _usuarioElabora;
        public UsuarioDTO UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }
        
        private DateTime _fechaElabora;
        public DateTime FechaElabora
        {
            get { return _fechaElabora; }
            set { _fechaElabora = value; RaisePropertyChange("FechaElabora"); }
        }
        
        /// <summary>
        /// Starts null because the constructor does not create it, so code that adds detail lines
        /// must assign a list first.
        /// </summary>
        private ListaProgramacionChequeDetalle _detalle;
        public ListaProgramacionChequeDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }

        private string _cuenta;
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; RaisePropertyChange("Cuenta"); }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }
        private string _ducuNumero;
        public string DucuNumero
        {
            get { return _ducuNumero; }
            set { _ducuNumero = value; RaisePropertyChange("DucuNumero"); }
        }

        private string _facturaProveedor;
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; RaisePropertyChange("FacturaProveedor"); }
        }

        /// <summary>
        /// The fields still hold null when this runs, so each check passes and all three objects
        /// are always created. Each assignment goes through its setter and raises a change,
        /// although nothing can be subscribed yet.
        /// </summary>
        public ProgramacionCheque() : base() 
        {
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }

            if (this.TipoPago == null)
            {
                this.TipoPago = new TipoPago();
            }
        }
    }

    /// <summary>
    /// Observable list of scheduled cheques: adding or removing an item raises CollectionChanged.
    /// </summary>
    public class ListaProgramacionCheque : System.Collections.ObjectModel.ObservableCollection<ProgramacionCheque>
    {
        public ListaProgramacionCheque() : base() { }
    }
}
