/*
 * Models a cheque as a bindable record: each property keeps a private backing field, and all but a
 * few setters store the value and then call the base class's RaisePropertyChange with the
 * property's own name. The constructor fills six related objects with fresh instances so they are
 * not null on a new cheque, while every other reference property stays null until assigned. Line
 * items are held in Detalle and branch splits in SucursalesAplica. TotalRender derives display
 * text from Total. ListaCheque groups cheques in an ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;

    public class Cheque : PropertyChange
    {
        /// <summary>
        /// Assigns empty instances to Empresa, Sucursal, Proveedor, TipoPago, Chequera and
        /// UsuarioElabora, so their members can be read right after construction. Each assignment
        /// goes through its setter, so six change notifications are raised before the object is
        /// returned. OrigenDestino, UsuarioAutoriza, Moneda, Detalle, Poliza, ConceptoTesoreria,
        /// UsuarioModifico, ImpuestoTipoDiot, SucursalAplica and SucursalesAplica start null, so
        /// callers must assign or check them.
        /// </summary>
        public Cheque()
        {
            this.Empresa = new EmpresaDTO();
            this.Sucursal = new SucursalDTO();
            this.Proveedor = new ProveedorDTO();
            this.TipoPago = new TipoPago();
            this.Chequera = new ChequeraTesoreria();
            // Written without "this." but still assigned through the UsuarioElabora setter, so it
            // notifies like the lines above.
            UsuarioElabora=  new UsuarioDTO();


        }

        private long _Id;
        /// <summary>
        /// The pattern used throughout: the setter assigns the field first and notifies second, so
        /// anything reading the property during the notification already sees the new value.
        /// </summary>
        public long Id
        {
            get { return this._Id; }
            set { this._Id = value; base.RaisePropertyChange("Id"); }
        }

        private EmpresaDTO _Empresa;
        public EmpresaDTO Empresa
        {
            get { return this._Empresa; }
            set { this._Empresa = value; base.RaisePropertyChange("Empresa"); }
        }

        private SucursalDTO _Sucursal;
        public SucursalDTO Sucursal
        {
            get { return this._Sucursal; }
            set { this._Sucursal = value; base.RaisePropertyChange("Sucursal"); }
        }

        private int _TipoChequera;
        /// <summary>
        /// Plain int with no range check, so any value is accepted.
        /// </summary>
        public int TipoChequera
        {
            get { return this._TipoChequera; }
            set { this._TipoChequera = value; base.RaisePropertyChange("TipoChequera"); }
        }

        private decimal _ImporteAnticipo;
        /// <summary>
        /// ImporteAnticipo and ImporteAnticipoAplicar are independent amounts. Nothing in this
        /// class bounds one by the other, so any relation between them is up to callers.
        /// </summary>
        public decimal ImporteAnticipo
        {
            get { return this._ImporteAnticipo; }
            set { this._ImporteAnticipo = value; base.RaisePropertyChange("ImporteAnticipo"); }
        }

        private decimal _ImporteAnticipoAplicar;
        public decimal ImporteAnticipoAplicar
        {
            get { return this._ImporteAnticipoAplicar; }
            set { this._ImporteAnticipoAplicar = value; base.RaisePropertyChange("ImporteAnticipoAplicar"); }
        }

        private string _DatosBancarios;
        public string DatosBancarios
        {
            get { return this._DatosBancarios; }
            set { this._DatosBancarios = value; base.RaisePropertyChange("DatosBancarios"); }
        }

        private int _DatosBancariosClave;
        /// <summary>
        /// Kept alongside the DatosBancarios text. Setting one does not update the other.
        /// </summary>
        public int DatosBancariosClave
        {
            get { return this._DatosBancariosClave; }
            set { this._DatosBancariosClave = value; base.RaisePropertyChange("DatosBancariosClave"); }
        }

        private TipoPago _TipoPago;
        public TipoPago TipoPago
        {
            get { return this._TipoPago; }
            set { this._TipoPago = value; base.RaisePropertyChange("TipoPago"); }
        }

        private OrigenDestino _OrigenDestino;
        public OrigenDestino OrigenDestino
        {
            get { return this._OrigenDestino; }
            set { this._OrigenDestino = value; base.RaisePropertyChange("OrigenDestino"); }
        }

        private ChequeraTesoreria _Chequera;
        public ChequeraTesoreria Chequera
        {
            get { return this._Chequera; }
            set { this._Chequera = value; base.RaisePropertyChange("Chequera"); }
        }

        private long _Folio;
        public long Folio
        {
            get { return this._Folio; }
            set { this._Folio = value; base.RaisePropertyChange("Folio"); }
        }

        private bool _Autorizado;
        public bool Autorizado
        {
            get { return this._Autorizado; }
            set { this._Autorizado = value; base.RaisePropertyChange("Autorizado"); }
        }

        private Usuario _UsuarioAutoriza;
        public Usuario UsuarioAutoriza
        {
            get { return this._UsuarioAutoriza; }
            set { this._UsuarioAutoriza = value; base.RaisePropertyChange("UsuarioAutoriza"); }
        }

        private bool _PendienteAdjuntarXML;
        public bool PendienteAdjuntarXML
        {
            get { return this._PendienteAdjuntarXML; }
            set { this._PendienteAdjuntarXML = value; base.RaisePropertyChange("PendienteAdjuntarXML"); }
        }

        private bool _PendienteComprobante;
        public bool PendienteComprobante
        {
            get { return this._PendienteComprobante; }
            set { this._PendienteComprobante = value; base.RaisePropertyChange("PendienteComprobante"); }
        }

        private DateTime? _FechaEmision;
        /// <summary>
        /// Emission date and time are stored as two separate nullable values. Null means not set,
        /// and nothing here combines them or requires both to be present.
        /// </summary>
        public DateTime? FechaEmision
        {
            get { return this._FechaEmision; }
            set { this._FechaEmision = value; base.RaisePropertyChange("FechaEmision"); }
        }

        private DateTime? _HoraEmision;
        public DateTime? HoraEmision
        {
            get { return this._HoraEmision; }
            set { this._HoraEmision = value; base.RaisePropertyChange("HoraEmision"); }
        }

        private DateTime? _FechaCancelacion;
        /// <summary>
        /// The cancellation date and time follow the same split as the emission pair, and both stay
        /// null until assigned.
        /// </summary>
        public DateTime? FechaCancelacion
        {
            get { return this._FechaCancelacion; }
            set { this._FechaCancelacion = value; base.RaisePropertyChange("FechaCancelacion"); }
        }

        private DateTime? _HoraCancelacion;
        public DateTime? HoraCancelacion
        {
            get { return this._HoraCancelacion; }
            set { this._HoraCancelacion = value; base.RaisePropertyChange("HoraCancelacion"); }
        }

        private ProveedorDTO _Proveedor;
        public ProveedorDTO Proveedor
        {
            get { return this._Proveedor; }
            set { this._Proveedor = value; base.RaisePropertyChange("Proveedor"); }
        }

        private bool _Impreso;
        public bool Impreso
        {
            get { return this._Impreso; }
            set { this._Impreso = value; base.RaisePropertyChange("Impreso"); }
        }

        private TipoCheque _Tipo;
        public TipoCheque Tipo
        {
            get { return this._Tipo; }
            set { this._Tipo = value; base.RaisePropertyChange("Tipo"); }
        }

        private Moneda _Moneda;
        public Moneda Moneda
        {
            get { return this._Moneda; }
            set { this._Moneda = value; base.RaisePropertyChange("Moneda"); }
        }

        private decimal _TipoCambio;
        /// <summary>
        /// Defaults to 0 until assigned. No check ties it to Moneda.
        /// </summary>
        public decimal TipoCambio
        {
            get { return this._TipoCambio; }
            set { this._TipoCambio = value; base.RaisePropertyChange("TipoCambio"); }
        }

        private DateTime? _FechaArchivoLayout;
        public DateTime? FechaArchivoLayout
        {
            get { return this._FechaArchivoLayout; }
            set { this._FechaArchivoLayout = value; base.RaisePropertyChange("FechaArchivoLayout"); }
        }

        private bool _UsarNombreBeneficiario;
        public bool UsarNombreBeneficiario
        {
            get { return this._UsarNombreBeneficiario; }
            set { this._UsarNombreBeneficiario = value; base.RaisePropertyChange("UsarNombreBeneficiario"); }
        }

        private bool _AbonoEnCuenta;
        public bool AbonoEnCuenta
        {
            get { return this._AbonoEnCuenta; }
            set { this._AbonoEnCuenta = value; base.RaisePropertyChange("AbonoEnCuenta"); }
        }

        private string _Beneficiario;
        public string Beneficiario
        {
            get { return this._Beneficiario; }
            set { this._Beneficiario = value; base.RaisePropertyChange("Beneficiario"); }
        }

        private decimal _Abonar;
        /// <summary>
        /// Abonar, Abonado and Disponible are three independent stored amounts. Disponible is not
        /// computed from the other two, so callers must keep them consistent.
        /// </summary>
        public decimal Abonar
        {
            get { return this._Abonar; }
            set { this._Abonar = value; base.RaisePropertyChange("Abonar"); }
        }

        private decimal _Abonado;
        public decimal Abonado
        {
            get { return this._Abonado; }
            set { this._Abonado = value; base.RaisePropertyChange("Abonado"); }
        }

        private decimal _Disponible;
        public decimal Disponible
        {
            get { return this._Disponible; }
            set { this._Disponible = value; base.RaisePropertyChange("Disponible"); }
        }

        private ListaChequeDetalle _Detalle;
        /// <summary>
        /// Starts null. The collection notifies when lines are added or removed, while replacing
        /// the whole list raises "Detalle" through this setter.
        /// </summary>
        public ListaChequeDetalle Detalle
        {
            get { return this._Detalle; }
            set { this._Detalle = value; base.RaisePropertyChange("Detalle"); }
        }

        private CapturaPoliza _Poliza;
        /// <summary>
        /// This setter stores the value without calling RaisePropertyChange, so assigning a Poliza
        /// raises no notification.
        /// </summary>
        public CapturaPoliza Poliza
        {
            get { return _Poliza; }
            set { _Poliza = value; }
        }

        private ConceptoIngresoEgresoTesoreria _ConceptoTesoreria;
        public ConceptoIngresoEgresoTesoreria ConceptoTesoreria
        {
            get { return this._ConceptoTesoreria; }
            set { this._ConceptoTesoreria = value; base.RaisePropertyChange("ConceptoTesoreria"); }
        }


        private UsuarioDTO _UsuarioElabora;
        public UsuarioDTO UsuarioElabora
        {
            get { return this._UsuarioElabora; }
            set { this._UsuarioElabora = value; base.RaisePropertyChange("UsuarioElabora"); }
        }


        private DateTime? _UsuarioElaboraFecha;
        /// <summary>
        /// The creator's date and time are held separately, as with the emission pair.
        /// </summary>
        public DateTime? UsuarioElaboraFecha
        {
            get { return this._UsuarioElaboraFecha; }
            set { this._UsuarioElaboraFecha = value; base.RaisePropertyChange("UsuarioElaboraFecha"); }
        }

        private DateTime? _UsuarioElaboraHora;
        public DateTime? UsuarioElaboraHora
        {
            get { return this._UsuarioElaboraHora; }
            set { this._UsuarioElaboraHora = value; base.RaisePropertyChange("UsuarioElaboraHora"); }
        }

        private UsuarioDTO _UsuarioModifico;
        /// <summary>
        /// Starts null, unlike UsuarioElabora, and has only a date companion with no separate time.
        /// </summary>
        public UsuarioDTO UsuarioModifico
        {
            get { return this._UsuarioModifico; }
            set { this._UsuarioModifico = value; base.RaisePropertyChange("UsuarioModifico"); }
        }

       
        private DateTime? _UsuarioModificoFecha;
        public DateTime? UsuarioModificoFecha
        {
            get { return this._UsuarioModificoFecha; }
            set { this._UsuarioModificoFecha = value; base.RaisePropertyChange("UsuarioModificoFecha"); }
        }

        private bool _Estado;
        public bool Estado
        {
            get { return this._Estado; }
            set { this._Estado = value; base.RaisePropertyChange("Estado"); }
        }

        private bool _CancelarCeros;
        public bool CancelarCeros
        {
            get { return this._CancelarCeros; }
            set { this._CancelarCeros = value; base.RaisePropertyChange("CancelarCeros"); }
        }

        bool _Aplicado;
        public bool Aplicado
        {
            get { return _Aplicado; }
            set { _Aplicado = value; base.RaisePropertyChange("Aplicado"); }
        }

        DateTime? _FechaAplicado;
        public DateTime? FechaAplicado
        {
            get { return _FechaAplicado; }
            set { _FechaAplicado = value; base.RaisePropertyChange("FechaAplicado"); }
        }

        private string _Factura;
        public string Factura
        {
            get { return _Factura; }
            set { _Factura = value; base.RaisePropertyChange("Factura"); }
        }

        decimal _Subtotal;
        /// <summary>
        /// Subtotal, Iva and Total are each stored as given. Total is not computed from Subtotal
        /// and Iva here.
        /// </summary>
        public decimal Subtotal
        {
            get { return _Subtotal; }
            set { _Subtotal = value; base.RaisePropertyChange("Subtotal"); }
        }

        decimal _Iva;
        public decimal Iva
        {
            get { return _Iva; }
            set { _Iva = value; base.RaisePropertyChange("Iva"); }
        }

        decimal _Total;
        public decimal Total
        {
            get { return _Total; }
            set { _Total = value; base.RaisePropertyChange("Total"); }
        }

        /// <summary>
        /// Formats Total with digit grouping and two decimals using the current culture's
        /// separators. For example, 1234.5 gives "1,234.50" and 0 gives "0.00" under comma grouping
        /// and a point decimal. The setter discards assignments, and changing Total raises no
        /// notification for TotalRender.
        /// </summary>
        public string TotalRender
        {
            get { return Total.ToString("#,##0.00"); }
            set { }
        }

        private ImpuestoTipoDiot _ImpuestoTipoDiot;
        public ImpuestoTipoDiot ImpuestoTipoDiot
        {
            get { return _ImpuestoTipoDiot; }
            set { _ImpuestoTipoDiot = value; base.RaisePropertyChange("ImpuestoTipoDiot"); }
        }
        private string _ConceptoGeneral;
        /// <summary>
        /// The setter stores silently, without RaisePropertyChange.
        /// </summary>
        public string ConceptoGeneral
        {
            get { return _ConceptoGeneral; }
            set { _ConceptoGeneral = value; }
        }

        private int _NumeroPoliza;
        public int NumeroPoliza
        {
            get { return _NumeroPoliza; }
            set { _NumeroPoliza = value; base.RaisePropertyChange("NumeroPoliza"); }
        }

        private string _IdsDetalleCajaChica;
        public string IdsDetalleCajaChica
        {
            // Replaces a null value with an empty string and keeps it, without notifying, so
            // readers never get null. After null is assigned, the next read returns "" again.
            get
            {
                if (this._IdsDetalleCajaChica == null)
                    this._IdsDetalleCajaChica = "";
                return _IdsDetalleCajaChica;
            }
            set { _IdsDetalleCajaChica = value; base.RaisePropertyChange("IdsDetalleCajaChica"); }
        }

		string _IdsGastos;
		/// <summary>
		/// Unlike IdsDetalleCajaChica, this property can return null, and its setter does not
		/// notify.
		/// </summary>
		public string IdsGastos
		{
			get {return _IdsGastos;}
			set {_IdsGastos = value;}
		}

		string _CuentaContableMensaje;
		public string CuentaContableMensaje
		{
			get {return _CuentaContableMensaje;}
			set {_CuentaContableMensaje = value; base.RaisePropertyChange("CuentaContableMensaje");}
		}

		private DateTime? _FechaInicioCajaChica;
		/// <summary>
		/// The start and end values are stored independently. Nothing checks that the start comes
		/// before the end.
		/// </summary>
		public DateTime? FechaInicioCajaChica
		{
			get {return _FechaInicioCajaChica;}
			set {_FechaInicioCajaChica = value; base.RaisePropertyChange("FechaInicioCajaChica");}
		}

		private DateTime? _FechaFinCajaChica;
		public DateTime? FechaFinCajaChica
		{
			get {return _FechaFinCajaChica;}
			set {_FechaFinCajaChica = value; base.RaisePropertyChange("FechaFinCajaChica");}
		}

        private int _IdTipoCajaChica;
        public int IdTipoCajaChica
        {
            get { return _IdTipoCajaChica; }
            set { _IdTipoCajaChica = value; base.RaisePropertyChange("IdTipoCajaChica"); }
        }

		private int _NumeroAplicaciones;
		public int NumeroAplicaciones
		{
			get {return _NumeroAplicaciones;}
			set {_NumeroAplicaciones = value; base.RaisePropertyChange("NumeroAplicaciones");}
		}


        decimal _SubtotalGrabado;
        /// <summary>
        /// These breakdown amounts are stored apart from Subtotal, Iva and Total, and none of them
        /// is summed or checked against those totals here.
        /// </summary>
        public decimal SubtotalGrabado
        {
            get { return _SubtotalGrabado; }
            set { _SubtotalGrabado = value; base.RaisePropertyChange("SubtotalGrabado"); }
        }

        decimal _IvaGrabado;
        public decimal IvaGrabado
        {
            get { return _IvaGrabado; }
            set { _IvaGrabado = value; base.RaisePropertyChange("IvaGrabado"); }
        }

        decimal _IvaRetenido;
        public decimal IvaRetenido
        {
            get { return _IvaRetenido; }
            set { _IvaRetenido = value; base.RaisePropertyChange("IvaRetenido"); }
        }

        decimal _IsrRetenido;
        public decimal IsrRetenido
        {
            get { return _IsrRetenido; }
            set { _IsrRetenido = value; base.RaisePropertyChange("IsrRetenido"); }
        }

        decimal _SubtotalTasa0;
        public decimal SubtotalTasa0
        {
            get { return _SubtotalTasa0; }
            set { _SubtotalTasa0 = value; base.RaisePropertyChange("SubtotalTasa0"); }
        }

        decimal _SubtotalExento;
        public decimal SubtotalExento
        {
            get { return _SubtotalExento; }
            set { _SubtotalExento = value; base.RaisePropertyChange("SubtotalExento"); }
        }

        private string _CodigoContableProveedor;
        public string CodigoContableProveedor
        {
            get { return _CodigoContableProveedor; }
            set { _CodigoContableProveedor = value; base.RaisePropertyChange("CodigoContableProveedor"); }
        }

        private string _CodigoContableProveedor2;
        /// <summary>
        /// An independent second code. Nothing links it to CodigoContableProveedor.
        /// </summary>
        public string CodigoContableProveedor2
        {
            get { return _CodigoContableProveedor2; }
            set { _CodigoContableProveedor2 = value; base.RaisePropertyChange("CodigoContableProveedor2"); }
        }

        private SucursalDTO _SucursalAplica;
        /// <summary>
        /// A single branch and the SucursalesAplica list are held separately. Both start null, and
        /// neither is derived from the other.
        /// </summary>
        public SucursalDTO SucursalAplica
        {
            get { return this._SucursalAplica; }
            set { this._SucursalAplica = value; base.RaisePropertyChange("SucursalAplica"); }
        }

        private ListaChequeSucursales _SucursalesAplica;
        public ListaChequeSucursales SucursalesAplica
        {
            get { return this._SucursalesAplica; }
            set { this._SucursalesAplica = value; base.RaisePropertyChange("SucursalesAplica"); }
        }

        private string _FormaPago;
        public string FormaPago
        {
            get { return this._FormaPago; }
            set { this._FormaPago = value; base.RaisePropertyChange("FormaPago"); }
        }

        private bool _GenerarAnticipo;
        public bool GenerarAnticipo
        {
            get { return this._GenerarAnticipo; }
            set { this._GenerarAnticipo = value; base.RaisePropertyChange("GenerarAnticipo"); }
        }
    }

    /// <summary>
    /// Raises collection-changed notifications when cheques are added, removed or replaced, but not
    /// when a property of a contained cheque changes.
    /// </summary>
    public class ListaCheque : ObservableCollection<Cheque> { }   
}
