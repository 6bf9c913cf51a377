/*
 * Result row for a sale search, marked as a data contract, so only the properties with DataMember
 * pass through a DataContractSerializer. It combines scalar keys such as Id, Serie and Folio with
 * company, branch, transfer-branch, customer and user objects. It also holds delivery-related
 * flags and the type, serie and folio of a copy document. Every member is stored exactly as given
 * and no property is computed, so totals, flags and copy fields are only as consistent as the code
 * that fills them.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class VentaBusqueda
    {
        private bool _tieneDevolucion;
        private bool _tieneFirmaEntrega;
        private string _nombreRecibeMercancia;
        private int _calificacionServicio;
        /// <summary>
        /// The ConsignadoA and EntregarPorNuestraCuenta properties backed by these fields have no
        /// DataMember attribute. A DataContractSerializer skips them, so the receiving side sees
        /// null and false.
        /// </summary>
        private ConsignadoA _consignadoA;
        private bool _entregarPorNuestraCuenta;
        private long _id;
        private CuentaVenta _cuentaVenta;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private SucursalDTO _sucursalTraspaso;
        private TipoComprobanteVenta _tipoComprobanteVenta;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Both dates are nullable, so null marks a missing value instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _horaEmision;
        private DateTime? _fechaCancelacion;
        private ClienteDTO _cliente;
        private decimal _total;
        private decimal _totalSubtotal;
        private decimal _totalIvaTrasladado;
        /// <summary>
        /// The three Copia fields describe a second document by type, serie and folio. If they are
        /// never set, FolioDocumentoCopia stays 0 and the other two stay null.
        /// </summary>
        private TipoComprobanteVenta _tipoComprobanteVentaCopia;
        private string _serieDocumentoCopia;
        private long _folioDocumentoCopia;

        /// <summary>
        /// UsuarioElabora and TienePermisoSucursal are auto-properties, unlike the rest of the
        /// class. They still serialize because they carry DataMember.
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioElabora { get; set; }

        /// <summary>
        /// TienePermisoSucursal only stores a flag; this class performs no permission check.
        /// </summary>
        [DataMember]
        public bool TienePermisoSucursal { get; set; }

        /// <summary>
        /// CalificacionServicio is an int with no range check, so any value, including a negative
        /// one, is accepted.
        /// </summary>
        [DataMember]
        public int CalificacionServicio
        {
            get { return _calificacionServicio; }
            set { _calificacionServicio = value; }
        }

        [DataMember]
        public string NombreRecibeMercancia
        {
            get { return _nombreRecibeMercancia; }
            set { _nombreRecibeMercancia = value; }
        }

        [DataMember]
        public bool TieneFirmaEntrega
        {
            get { return _tieneFirmaEntrega; }
            set { _tieneFirmaEntrega = value; }
        }

        [DataMember]
        public bool TieneDevolucion
        {
            get { return _tieneDevolucion; }
            set { _tieneDevolucion = value; }
        }

        public ConsignadoA ConsignadoA
        {
            get { return _consignadoA; }
            set { _consignadoA = value; }
        }
        public bool EntregarPorNuestraCuenta
        {
            get { return _entregarPorNuestraCuenta; }
            set { _entregarPorNuestraCuenta = value; }
        }
		
		[DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// SucursalTraspaso is a separate reference from Sucursal. The two may be the same object
        /// or null, and nothing here compares them.
        /// </summary>
        [DataMember]
        public SucursalDTO SucursalTraspaso
        {
            get { return _sucursalTraspaso; }
            set { _sucursalTraspaso = value; }
        }

        [DataMember]
        public TipoComprobanteVenta TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public DateTime? HoraEmision
        {
			get { return _horaEmision; }
			set { _horaEmision = value; }
        }

        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        /// <summary>
        /// <descr>Total de la venta, este monto incluye subtotal + iva trasladado + iva retenido</descr>
        /// </summary>
        [DataMember]
        public decimal Total
        {
            // The getter returns the stored value only. Total is never recomputed from
            // TotalSubtotal and TotalIvaTrasladado, so changing those leaves Total unchanged.
            get { return _total; }
            set { _total = value; }
        }

        [DataMember]
        public decimal TotalSubtotal
        {
            get { return _totalSubtotal; }
            set { _totalSubtotal = value; }
        }
        [DataMember]
        public decimal TotalIvaTrasladado
        {
            get { return _totalIvaTrasladado; }
            set { _totalIvaTrasladado = value; }
        }

        [DataMember]
        public TipoComprobanteVenta TipoComprobanteVentaCopia
        {
            get { return _tipoComprobanteVentaCopia; }
            set { _tipoComprobanteVentaCopia = value; }
        }

        [DataMember]
        public string SerieDocumentoCopia
        {
            get { return _serieDocumentoCopia; }
            set { _serieDocumentoCopia = value; }
        }

        [DataMember]
        public long FolioDocumentoCopia
        {
            get { return _folioDocumentoCopia; }
            set { _folioDocumentoCopia = value; }
        }
    }
}
