/*
 * Holds plain data objects for a bank-deposit detail line and for two report rows, one for offered
 * products and one for sale detail lines. Nearly every member is a stored value with no checks.
 * Only two members compute anything: NombreBanco joins the bank and account names, and
 * DocuSerieClave joins document, series and folio into one text key. For example, DocumentoClave
 * 3, VentaSerie "A" and VentaFolio "120" give "3 A 120". In RptVentaVerificadorEnt, each
 * UsuarioElabora property and its Copia twin read and write the same field, so setting either one
 * changes both.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One deposit line for a bank account, carrying date, amounts, branch, type and grouping data.
    /// Every property is a plain stored value. The constructor and the initial values of _agrupar
    /// and _concepto set the starting state, and NombreBanco is the only computed member.
    /// </summary>
    public class CorteCajaDetalleDepositoCuentaBancaria
    {

        /// <summary>
        /// Backing field for Banco. It stays null until the property is set, and NombreBanco reads
        /// through it.
        /// </summary>
        private Banco _banco;
        private string _cuentaAgrupadora;
        private System.DateTime _fecha;
        private CuentaBancaria _cuentaBancaria;
        private decimal _importe;
        private string _codigoContableSucursal;
        /// <summary>
        /// Numeric key for the type. TipoNombre and TipoCodigoContable are stored next to it, but
        /// nothing here checks that the three agree.
        /// </summary>
        private int _tipoClave;
        private string _tipoNombre;
        /// <summary>
        /// Branch number stored by Sucursal. SucursalId further down is a separate auto-property,
        /// so setting one does not change the other.
        /// </summary>
        private int _sucursal;
        private string _sucursalNombre;
        private string _tipoCodigoContable;


        /// <summary>
        /// Starts as true, so a new line counts as grouped until a caller sets Agrupar to false.
        /// </summary>
        private bool _agrupar = true;

        /// <summary>
        /// The backing fields start as null. So on every new object these checks find null and set
        /// CodigoContableSucursal, TipoNombre and SucursalNombre to empty text. Callers reading
        /// them right after construction get "" instead of null. Later assignments can still store
        /// null, because the setters do not check their input.
        /// </summary>
        public CorteCajaDetalleDepositoCuentaBancaria()
        {
            // Each check goes through the public property rather than the field. The result is the
            // same here, because the getters and setters only pass the field through.
            if (CodigoContableSucursal == null) { CodigoContableSucursal = "";}
            if (TipoNombre == null) { TipoNombre = ""; }
            if (SucursalNombre == null) { SucursalNombre = ""; }
        }
        /// <summary>
        /// Settable reference to the bank. NombreBanco dereferences it, so it must be set before
        /// that property is read.
        /// </summary>
        public Banco Banco
        {
            get
            {
                return this._banco;
            }
            set
            {
                this._banco = value;
            }
        }
        /// <summary>
        /// Auto-property, separate from Importe. This class never compares or copies the two
        /// values.
        /// </summary>
        public decimal ImporteDeposito { get; set; }
        
        /// <summary>
        /// Stored as set. This class does not derive it from ImporteDeposito and Importe, so
        /// whoever fills the object decides its value and keeps it consistent with the other
        /// amounts.
        /// </summary>
        public decimal Diferencia { get; set; }

        /// <summary>
        /// Read-only text built at each read. It is not stored, so it changes whenever Banco or
        /// CuentaBancaria changes.
        /// </summary>
        public string NombreBanco
        {
            get
            {
                // Both Banco and CuentaBancaria are dereferenced, so reading this while either one
                // is null throws NullReferenceException. For example, a bank named "Norte" and an
                // account named "Cheques" give "Norte (Cheques)". A null Nombre on either side
                // shows up as an empty part, such as "Norte ()", because string.Format writes null
                // arguments as empty text.
                return string.Format("{0} ({1})", this.Banco.Nombre, this.CuentaBancaria.Nombre);
            }
        }
        /// <summary>
        /// Wraps _agrupar, which starts as true. There is no other logic in the getter or setter.
        /// </summary>
        public bool Agrupar
        {
            get { return _agrupar; }
            set { _agrupar = value; }
        }
        /// <summary>
        /// Grouping account text, stored apart from the Agrupador auto-property declared near the
        /// end of the class.
        /// </summary>
        public string CuentaAgrupadora
        {
            get
            {
                return this._cuentaAgrupadora;
            }
            set
            {
                this._cuentaAgrupadora = value;
            }
        }

        /// <summary>
        /// Starts as empty text rather than null, so Concepto reads "" until something assigns it.
        /// The constructor does not need to set it.
        /// </summary>
        private string _concepto = "";

        /// <summary>
        /// A DateTime field defaults to DateTime.MinValue, which is what Fecha returns if it is
        /// never set.
        /// </summary>
        public System.DateTime Fecha
        {
            get
            {
                return this._fecha;
            }
            set
            {
                this._fecha = value;
            }
        }

        /// <summary>
        /// Account reference read by NombreBanco. Like Banco, it starts as null.
        /// </summary>
        public CuentaBancaria CuentaBancaria
        {
            get
            {
                return this._cuentaBancaria;
            }
            set
            {
                this._cuentaBancaria = value;
            }
        }

        public string Concepto
        {
            get
            {
                return this._concepto;
            }
            set
            {
                this._concepto = value;
            }
        }

        /// <summary>
        /// Stored amount. Neither ImporteDeposito nor Diferencia reads it.
        /// </summary>
        public decimal Importe
        {
            get
            {
                return this._importe;
            }
            set
            {
                this._importe = value;
            }
        }

        /// <summary>
        /// The constructor sets this to "". A later assignment of null is stored as null.
        /// </summary>
        public string CodigoContableSucursal
        {
            get
            {
                return this._codigoContableSucursal;
            }
            set
            {
                this._codigoContableSucursal = value;
            }
        }

        /// <summary>
        /// Integer key with default 0 when not set. This class does not validate the value.
        /// </summary>
        public int TipoClave
        {
            get
            {
                return this._tipoClave;
            }
            set
            {
                this._tipoClave = value;
            }
        }

        public string TipoNombre
        {
            get
            {
                return this._tipoNombre;
            }
            set
            {
                this._tipoNombre = value;
            }
        }

        /// <summary>
        /// Defaults to 0. It is independent from SucursalId and SucursalNombre.
        /// </summary>
        public int Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                this._sucursal = value;
            }
        }

        public string SucursalNombre
        {
            get
            {
                return this._sucursalNombre;
            }
            set
            {
                this._sucursalNombre = value;
            }
        }

        public string TipoCodigoContable
        {
            get
            {
                return this._tipoCodigoContable;
            }
            set
            {
                this._tipoCodigoContable = value;
            }
        }

        /// <summary>
        /// Auto-properties with no initial value, so Agrupador and Referencia start as null and
        /// SucursalId starts as 0.
        /// </summary>
        public string Agrupador { get; set; }
        public string Referencia { get; set; }
        public int SucursalId { get; set; }
    }

    /// <summary>
    /// Row for an offered-products report. It holds company, branch, product, price-list, validity
    /// and cost data as plain fields with [DataMember] properties. No member computes another.
    /// </summary>
    public class rptProductosOfertados
    {
        private int _id;
        /// <summary>
        /// Each property in this class pairs a private field with a [DataMember] accessor. The
        /// accessor only reads or writes that field.
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _empresaClave;
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        private string _empresaNombre;
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        private int _sucursalClave;
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        private string _sucursalNombre;
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        private int _articuloClave;
        [DataMember]
        public int ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        private string _articuloNombre;
        [DataMember]
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        private decimal _precio;
        [DataMember]
        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }

        /// <summary>
        /// Percentage stored as set. PrecioConDescInc is not computed from Precio and this value
        /// here, so the two must be filled consistently by whoever builds the row.
        /// </summary>
        private decimal _porcDescInc;
        [DataMember]
        public decimal PorcDescInc
        {
            get { return _porcDescInc; }
            set { _porcDescInc = value; }
        }

        /// <summary>
        /// Price after the percentage, stored directly rather than derived in this class.
        /// </summary>
        private decimal _precioConDescInc;
        [DataMember]
        public decimal PrecioConDescInc
        {
            get { return _precioConDescInc; }
            set { _precioConDescInc = value; }
        }

        /// <summary>
        /// Nullable, so a row can have no start date, and FechaFin below can likewise have no end
        /// date. Code reading these must check HasValue before using Value.
        /// </summary>
        private Nullable<DateTime> _fechaInicio;
        [DataMember]
        public Nullable<DateTime> FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        private Nullable<DateTime> _fechaFin;
        [DataMember]
        public Nullable<DateTime> FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        /// <summary>
        /// ListaActiva and DetalleActivo are two separate flags. One refers to the price list and
        /// the other to this detail row, and neither affects the other here.
        /// </summary>
        private bool _listaActiva;
        [DataMember]
        public bool ListaActiva
        {
            get { return _listaActiva; }
            set { _listaActiva = value; }
        }

        private bool _detalleActivo;
        [DataMember]
        public bool DetalleActivo
        {
            get { return _detalleActivo; }
            set { _detalleActivo = value; }
        }

        /// <summary>
        /// Free text. This class does not split or parse it into separate lists.
        /// </summary>
        private string _listasAsignadas;
        [DataMember]
        public string ListasAsignadas
        {
            get { return _listasAsignadas; }
            set { _listasAsignadas = value; }
        }


        private int _listaPrecioClave;
        [DataMember]
        public int ListaPrecioClave
        {
            get { return _listaPrecioClave; }
            set { _listaPrecioClave = value; }
        }

        private string _listaPrecioNombre;
        [DataMember]
        public string ListaPrecioNombre
        {
            get { return _listaPrecioNombre; }
            set { _listaPrecioNombre = value; }
        }

        /// <summary>
        /// Free text like ListasAsignadas, stored and returned as is.
        /// </summary>
        private string _sucursalesAsignadas;
        [DataMember]
        public string SucursalesAsignadas
        {
            get { return _sucursalesAsignadas; }
            set { _sucursalesAsignadas = value; }
        }

        /// <summary>
        /// Costo and CostoNeto are two stored amounts. This class does not derive either one from
        /// the other.
        /// </summary>
        private decimal _costo;
        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        private decimal _costoNeto;
        [DataMember]
        public decimal CostoNeto
        {
            get { return _costoNeto; }
            set { _costoNeto = value; }
        }

        /// <summary>
        /// Key and name of a policy, held as a plain pair like the other Clave/Nombre pairs in this
        /// class.
        /// </summary>
        private int _politicaClave;
        [DataMember]
        public int PoliticaClave
        {
            get { return _politicaClave; }
            set { _politicaClave = value; }
        }

        private string _politicaNombre;
        [DataMember]
        public string PoliticaNombre
        {
            get { return _politicaNombre; }
            set { _politicaNombre = value; }
        }
    }

    /// <summary>
    /// Typed ObservableCollection of product rows. It adds no members of its own. As an
    /// ObservableCollection it raises CollectionChanged when items are added, removed or replaced,
    /// but not when a property of a row inside it changes.
    /// </summary>
    public class ListarptProductosOfertados : System.Collections.ObjectModel.ObservableCollection<rptProductosOfertados>
    {
    }
    /// <summary>
    /// One sale detail line with the header data of its sale repeated on it. This covers company,
    /// branch, document, customer, currency, taxes and users. Lines of one sale share IdVenta and
    /// differ by IdDetalle.
    /// </summary>
    public class RptVentaVerificadorEnt
    {

        /// <summary>
        /// Key of the detail line. IdVenta further down is the key of the sale the line belongs to.
        /// </summary>
        private long _idDetalle;
        [DataMember]
        public long IdDetalle
        {
            get { return _idDetalle; }
            set { _idDetalle = value; }
        }

        private int _empresaClave;
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        private string _empresaNombre;
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        private int _sucursalClave;
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        private string _sucursalNombre;
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        /// <summary>
        /// DocumentoClave and DocumentoNombre are backed by fields named _tipoComprobante...
        /// Whatever is written through DocumentoClave ends up in _tipoComprobanteClave, and
        /// DocuSerieClave reads DocumentoClave.
        /// </summary>
        private int _tipoComprobanteClave;
        [DataMember]
        public int DocumentoClave
        {
            get { return _tipoComprobanteClave; }
            set { _tipoComprobanteClave = value; }
        }

        private string _tipoComprobanteNombre;
        [DataMember]
        public string DocumentoNombre
        {
            get { return _tipoComprobanteNombre; }
            set { _tipoComprobanteNombre = value; }
        }

        private string _ventaSerie;
        [DataMember]
        public string VentaSerie
        {
            get { return _ventaSerie; }
            set { _ventaSerie = value; }
        }

        private string _ventaFolio;
        [DataMember]
        public string VentaFolio
        {
            get { return _ventaFolio; }
            set { _ventaFolio = value; }
        }

        /// <summary>
        /// Boolean status of the sale. Any cancellation date is held apart in FechaCancelacion, and
        /// nothing here keeps the two in step.
        /// </summary>
        private bool _ventaEstado;
        [DataMember]
        public bool VentaEstado
        {
            get { return _ventaEstado; }
            set { _ventaEstado = value; }
        }

        /// <summary>
        /// VentaFecha and VentaHora are two separate DateTime values. Neither is derived from the
        /// other, so the date and the time of day may come from different fields.
        /// </summary>
        private DateTime _ventaFecha;
        [DataMember]
        public DateTime VentaFecha
        {
            get { return _ventaFecha; }
            set { _ventaFecha = value; }
        }

        private DateTime _ventaHora;
        [DataMember]
        public DateTime VentaHora
        {
            get { return _ventaHora; }
            set { _ventaHora = value; }
        }

        private int _ventaClienteClave;
        [DataMember]
        public int VentaClienteClave
        {
            get { return _ventaClienteClave; }
            set { _ventaClienteClave = value; }
        }

        private string _ventaClienteNombre;
        [DataMember]
        public string VentaClienteNombre
        {
            get { return _ventaClienteNombre; }
            set { _ventaClienteNombre = value; }
        }

        private int _ventaMonedaClave;
        [DataMember]
        public int VentaMonedaClave
        {
            get { return _ventaMonedaClave; }
            set { _ventaMonedaClave = value; }
        }

        private string _ventaMonedaNombre;
        [DataMember]
        public string VentaMonedaNombre
        {
            get { return _ventaMonedaNombre; }
            set { _ventaMonedaNombre = value; }
        }

        /// <summary>
        /// Exchange rate of the sale, separate from the TipoCambio property near the end of the
        /// class. The two are stored independently.
        /// </summary>
        private decimal _ventaTipoCambio;
        [DataMember]
        public decimal VentaTipoCambio
        {
            get { return _ventaTipoCambio; }
            set { _ventaTipoCambio = value; }
        }

        /// <summary>
        /// Stored as a decimal, not as text or an enum. This class does not interpret its value.
        /// </summary>
        private decimal _ventaTipoPago;
        [DataMember]
        public decimal VentaTipoPago
        {
            get { return _ventaTipoPago; }
            set { _ventaTipoPago = value; }
        }

        /// <summary>
        /// Line total and subtotal are stored as given. This class does not check that total minus
        /// taxes equals the subtotal.
        /// </summary>
        private decimal _ventadetalleTotal;
        [DataMember]
        public decimal VentadetalleTotal
        {
            get { return _ventadetalleTotal; }
            set { _ventadetalleTotal = value; }
        }

        private decimal _ventadetalleSubtotal;
        [DataMember]
        public decimal VentadetalleSubtotal
        {
            get { return _ventadetalleSubtotal; }
            set { _ventadetalleSubtotal = value; }
        }

        private string _venDetUnidadMedida1Nombre;
        [DataMember]
        public string VenDetUnidadMedida1Nombre
        {
            get { return _venDetUnidadMedida1Nombre; }
            set { _venDetUnidadMedida1Nombre = value; }
        }

        private int _consignadoAClave;
        [DataMember]
        public int ConsignadoAClave
        {
            get { return _consignadoAClave; }
            set { _consignadoAClave = value; }
        }

        private string _consignadoANombre;
        [DataMember]
        public string ConsignadoANombre
        {
            get { return _consignadoANombre; }
            set { _consignadoANombre = value; }
        }

        private string _ventaTextoComentario;
        [DataMember]
        public string VentaTextoComentario
        {
            get { return _ventaTextoComentario; }
            set { _ventaTextoComentario = value; }
        }

        private string _ventaDetalleDescripcion;
        [DataMember]
        public string VentaDetalleDescripcion
        {
            get { return _ventaDetalleDescripcion; }
            set { _ventaDetalleDescripcion = value; }
        }

        private Nullable<DateTime> _fechaCancelacion;
        [DataMember]
        public Nullable<DateTime> FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        private string _articuloClave;
        [DataMember]
        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        private string _articuloNombre;
        [DataMember]
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        /// <summary>
        /// Quantity in the first unit is a decimal. VentaDetalleCantidad2 further down is a string,
        /// so the second quantity cannot be used in arithmetic without parsing it first.
        /// </summary>
        private decimal _ventaDetalleCantidad1;
        [DataMember]
        public decimal VentaDetalleCantidad1
        {
            get { return _ventaDetalleCantidad1; }
            set { _ventaDetalleCantidad1 = value; }
        }

        private int _ventadetalleUnidad1;
        [DataMember]
        public int VentadetalleUnidad1
        {
            get { return _ventadetalleUnidad1; }
            set { _ventadetalleUnidad1 = value; }
        }

        private decimal _ventaDetallePrecioBase;
        [DataMember]
        public decimal VentaDetallePrecioBase
        {
            get { return _ventaDetallePrecioBase; }
            set { _ventaDetallePrecioBase = value; }
        }

        private decimal _detalleDescuentoUnidadMedida1;
        [DataMember]
        public decimal DetalleDescuentoUnidadMedida1
        {
            get { return _detalleDescuentoUnidadMedida1; }
            set { _detalleDescuentoUnidadMedida1 = value; }
        }

        private int _cuentaInvenClave;
        [DataMember]
        public int CuentaInvenClave
        {
            get { return _cuentaInvenClave; }
            set { _cuentaInvenClave = value; }
        }

        private string _cuentaInvenNombre;
        [DataMember]
        public string CuentaInvenNombre
        {
            get { return _cuentaInvenNombre; }
            set { _cuentaInvenNombre = value; }
        }

        /// <summary>
        /// Text, unlike the decimal first quantity. Callers must parse it before doing any
        /// arithmetic with it.
        /// </summary>
        private string _ventaDetalleCantidad2;
        [DataMember]
        public string VentaDetalleCantidad2
        {
            get { return _ventaDetalleCantidad2; }
            set { _ventaDetalleCantidad2 = value; }
        }

        private decimal _ventaDetalleDescuentoUnidadMedida2;
        [DataMember]
        public decimal VentaDetalleDescuentoUnidadMedida2
        {
            get { return _ventaDetalleDescuentoUnidadMedida2; }
            set { _ventaDetalleDescuentoUnidadMedida2 = value; }
        }

        /// <summary>
        /// Sale key shared by every detail line of the same sale.
        /// </summary>
        private long _idVenta;
        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        private int _ventaVendedorClave;
        [DataMember]
        public int VentaVendedorClave
        {
            get { return _ventaVendedorClave; }
            set { _ventaVendedorClave = value; }
        }

        private string _ventaVendedorNombre;
        [DataMember]
        public string VentaVendedorNombre
        {
            get { return _ventaVendedorNombre; }
            set { _ventaVendedorNombre = value; }
        }

        private int _ventaTrabajadorClave;
        [DataMember]
        public int VentaTrabajadorClave
        {
            get { return _ventaTrabajadorClave; }
            set { _ventaTrabajadorClave = value; }
        }

        private string _ventaTrabajadorNombre;
        [DataMember]
        public string VentaTrabajadorNombre
        {
            get { return _ventaTrabajadorNombre; }
            set { _ventaTrabajadorNombre = value; }
        }

        /// <summary>
        /// Company key stored apart from EmpresaClave, and neither one sets the other.
        /// </summary>
        private int _idEmpresa;
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        /// <summary>
        /// Discount for the whole sale, repeated on each line. Summing it over the lines of one
        /// sale would count it once per line.
        /// </summary>
        private decimal _descuentoGlobal;

        [DataMember]
        public decimal DescuentoGlobal
        {
            get { return _descuentoGlobal; }
            set { _descuentoGlobal = value; }
        }
        
        private string _cotPedRem;
        [DataMember]
        public string CotPedRem
        {
            get { return _cotPedRem; }
            set { _cotPedRem = value; }
        }

        private string _ordenCompraCliente;
        [DataMember]
        public string OrdenCompraCliente
        {
            get { return _ordenCompraCliente; }
            set { _ordenCompraCliente = value; }
        }

        /// <summary>
        /// Nullable, so a sale can have no purchase-order date even when OrdenCompraCliente holds
        /// text.
        /// </summary>
        private Nullable<DateTime> _ordenCompraFecha;
        [DataMember]
        public Nullable<DateTime> OrdenCompraFecha
        {
            get { return _ordenCompraFecha; }
            set { _ordenCompraFecha = value; }
        }

        private string _entrega;
        [DataMember]
        public string Entrega
        {
            get { return _entrega; }
            set { _entrega = value; }
        }

        private string _cuentaPredial;
        [DataMember]
        public string CuentaPredial
        {
            get { return _cuentaPredial; }
            set { _cuentaPredial = value; }
        }

        private string _unidadMedida2;
        [DataMember]
        public string UnidadMedida2
        {
            get { return _unidadMedida2; }
            set { _unidadMedida2 = value; }
        }
        /// <summary>
        /// ValorConversion1, NombreUnidadConversion1 and ClaveUnididadConversion1 have no
        /// [DataMember] attribute, unlike the properties around them. Their backing fields are
        /// declared at the end of the class.
        /// </summary>
        public decimal ValorConversion1
        {
            get { return _valorConversion1; }
            set { _valorConversion1 = value; }
        }
        
        public string NombreUnidadConversion1
        {
            get { return _nombreUnidadConversion1; }
            set { _nombreUnidadConversion1 = value; }
        }

        /// <summary>
        /// Reads and writes _claveUnidadConversion1, despite the different spelling of the property
        /// name.
        /// </summary>
        public int ClaveUnididadConversion1
        {
            get { return _claveUnidadConversion1; }
            set { _claveUnidadConversion1 = value; }
        }

        private string _series;
        [DataMember]
        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        private decimal _subTotalIeps;
        [DataMember]
        public decimal SubTotalIeps
        {
            get { return _subTotalIeps; }
            set { _subTotalIeps = value; }
        }

        private string _pagoA;
        [DataMember]
        public string PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; }
        }

        /// <summary>
        /// Backing field shared with UsuarioElaboraClaveCopia below, so both properties always
        /// return the same number.
        /// </summary>
        private int _usuarioElaboraClave;
        [DataMember]
        public int UsuarioElaboraClave
        {
            get { return _usuarioElaboraClave; }
            set { _usuarioElaboraClave = value; }
        }

        private string _usuarioElaboraNombre;
        [DataMember]
        public string UsuarioElaboraNombre
        {
            get { return _usuarioElaboraNombre; }
            set { _usuarioElaboraNombre = value; }
        }

        /// <summary>
        /// Reads and writes _usuarioElaboraClave, the same field as UsuarioElaboraClave. Setting
        /// UsuarioElaboraClave to 5 makes this return 5, and setting this to 7 makes
        /// UsuarioElaboraClave return 7. It is not an independent copy.
        /// </summary>
        [DataMember]
        public int UsuarioElaboraClaveCopia
        {
            get { return _usuarioElaboraClave; }
            set { _usuarioElaboraClave = value; }
        }

        /// <summary>
        /// Shares _usuarioElaboraNombre with UsuarioElaboraNombre in the same way, so a name
        /// written through either property is read back by both.
        /// </summary>
        [DataMember]
        public string UsuarioElaboraNombreCopia
        {
            get { return _usuarioElaboraNombre; }
            set { _usuarioElaboraNombre = value; }
        }


        private string _articuloNombreSub;
        [DataMember]
        public string ArticuloNombreSub
        {
            get { return _articuloNombreSub; }
            set { _articuloNombreSub = value; }
        }
        
        private int _grupoClave;
        [DataMember]
        public int GrupoClave
        {
            get { return _grupoClave; }
            set { _grupoClave = value; }
        }

        private string _grupoNombre;
        [DataMember]
        public string GrupoNombre
        {
            get { return _grupoNombre; }
            set { _grupoNombre = value; }
        }

        private int _grupoTipoClave;
        [DataMember]
        public int GrupoTipoClave
        {
            get { return _grupoTipoClave; }
            set { _grupoTipoClave = value; }
        }

        private string _grupoTipoNombre;
        [DataMember]
        public string GrupoTipoNombre
        {
            get { return _grupoTipoNombre; }
            set { _grupoTipoNombre = value; }
        }
        /// <summary>
        /// From here on, tax figures come in pairs: an amount field, then a ...Tasa field for its
        /// rate. Each is stored separately, and this class never multiplies a rate by a base to
        /// fill the amount.
        /// </summary>
        private decimal _iVATrasladadoExento;
        [DataMember]
        public decimal IVATrasladadoExento
        {
            get { return _iVATrasladadoExento; }
            set { _iVATrasladadoExento = value; }
        }
        private decimal _iVATrasladadoExentoTasa;
        [DataMember]
        public decimal IVATrasladadoExentoTasa
        {
            get { return _iVATrasladadoExentoTasa; }
            set { _iVATrasladadoExentoTasa = value; }
        }
        private decimal _iVATasa0;
        [DataMember]
        public decimal IVATasa0
        {
            get { return _iVATasa0; }
            set { _iVATasa0 = value; }
        }
        private decimal _iVATasa0Tasa;
        [DataMember]
        public decimal IVATasa0Tasa
        {
            get { return _iVATasa0Tasa; }
            set { _iVATasa0Tasa = value; }
        }
        /// <summary>
        /// Amount and rate pair, stored as given like the exempt and zero-rate pairs above it.
        /// </summary>
        private decimal _iVATrasladado;
        [DataMember]
        public decimal IVATrasladado
        {
            get { return _iVATrasladado; }
            set { _iVATrasladado = value; }
        }
        private decimal _iVATrasladadoTasa;
        [DataMember]
        public decimal IVATrasladadoTasa
        {
            get { return _iVATrasladadoTasa; }
            set { _iVATrasladadoTasa = value; }
        }
        private decimal _iEPSTrasladado;
        [DataMember]
        public decimal IEPSTrasladado
        {
            get { return _iEPSTrasladado; }
            set { _iEPSTrasladado = value; }
        }
        private decimal _iEPSTrasladadoTasa;
        [DataMember]
        public decimal IEPSTrasladadoTasa
        {
            get { return _iEPSTrasladadoTasa; }
            set { _iEPSTrasladadoTasa = value; }
        }
        private decimal _impuestoLocal;
        [DataMember]
        public decimal ImpuestoLocal
        {
            get { return _impuestoLocal; }
            set { _impuestoLocal = value; }
        }
        private decimal _impuestoLocalTasa;
        [DataMember]
        public decimal ImpuestoLocalTasa
        {
            get { return _impuestoLocalTasa; }
            set { _impuestoLocalTasa = value; }
        }
        /// <summary>
        /// Withheld amounts and their rates, stored the same way as the transferred-tax pairs
        /// above.
        /// </summary>
        private decimal _iSRRetenido;
        [DataMember]
        public decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set { _iSRRetenido = value; }
        }
        private decimal _iSRRetenidoTasa;
        [DataMember]
        public decimal ISRRetenidoTasa
        {
            get { return _iSRRetenidoTasa; }
            set { _iSRRetenidoTasa = value; }
        }
        private decimal _iVARetenido;
        [DataMember]
        public decimal IVARetenido
        {
            get { return _iVARetenido; }
            set { _iVARetenido = value; }
        }
        private decimal _iVARetenidoTasa;
        [DataMember]
        public decimal IVARetenidoTasa
        {
            get { return _iVARetenidoTasa; }
            set { _iVARetenidoTasa = value; }
        }

        private int _ventaProveedorClave;
        [DataMember]
        public int VentaProveedorClave
        {
            get { return _ventaProveedorClave; }
            set { _ventaProveedorClave = value; }
        }

        private string _ventaProveedorNombre;
        [DataMember]
        public string VentaProveedorNombre
        {
            get { return _ventaProveedorNombre; }
            set { _ventaProveedorNombre = value; }
        }

        /// <summary>
        /// Two free name and value text pairs. This class attaches no meaning to either of them.
        /// </summary>
        private string _otro1Nombre;
        [DataMember]
        public string Otro1Nombre
        {
            get { return _otro1Nombre; }
            set { _otro1Nombre = value; }
        }

        private string _otro1Valor;
        [DataMember]
        public string Otro1Valor
        {
            get { return _otro1Valor; }
            set { _otro1Valor = value; }
        }

        private string _otro2Nombre;
        [DataMember]
        public string Otro2Nombre
        {
            get { return _otro2Nombre; }
            set { _otro2Nombre = value; }
        }

        private string _otro2Valor;
        [DataMember]
        public string Otro2Valor
        {
            get { return _otro2Valor; }
            set { _otro2Valor = value; }
        }
        /// <summary>
        /// Separate from VentaTipoCambio. Both are plain decimals and neither one sets the other.
        /// </summary>
        private decimal _tipoCambio;
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        /// <summary>
        /// Unlike the UsuarioElabora Copia properties, SerieCopia and FolioCopia have their own
        /// fields. They do not mirror VentaSerie or VentaFolio.
        /// </summary>
        private string _serieCopia;
        [DataMember]
        public string SerieCopia
        {
            get { return _serieCopia; }
            set { _serieCopia = value; }
        }
        
        /// <summary>
        /// A long, whereas VentaFolio is a string. Comparing the two needs a conversion.
        /// </summary>
        private long _folioCopia;
        [DataMember]
        public long FolioCopia
        {
            get { return _folioCopia; }
            set { _folioCopia = value; }
        }

        /// <summary>
        /// Stored total, not summed from the quantities in this class.
        /// </summary>
        private decimal _totalKilosDetalle;
        [DataMember]
        public decimal TotalKilosDetalle
        {
            get { return _totalKilosDetalle; }
            set { _totalKilosDetalle = value; }
        }

        private string _numeroRequisicion;
        [DataMember]
        public string NumeroRequisicion
        {
            get { return _numeroRequisicion; }
            set { _numeroRequisicion = value; }
        }

        /// <summary>The document (kind, series, folio) by which rptVerificadorDocumentosVentas groups its lines.</summary>
        public string DocuSerieClave { get { return DocumentoClave + " " + VentaSerie + " " + VentaFolio; } }

        /// <summary>
        /// Backing fields for the three conversion properties declared earlier. Until set, they
        /// read as 0, null and 0m.
        /// </summary>
        private int _claveUnidadConversion1;
        
        private string _nombreUnidadConversion1;
        
        private decimal _valorConversion1;
    }
}
