/*
 * Defines the data-carrying types for the sales area and its neighbours: sales cancellations,
 * sales summaries by seller and by branch, promissory-note debtors, sales income, migrated sale
 * details, mobile users, report parameters, shortage and restock entries, and price-list types.
 * Most types are plain property bags, and those marked [DataContract] send only their [DataMember]
 * properties through DataContractSerializer. Only a few members compute anything: the *Render
 * strings blank out zero quantities, VentaIngreso.Total adds up its detail lines and rounds the
 * sum, Deudor.DirecconCompleta blanks an empty address, and PermisoEmpresa builds query fragments
 * from the current session's user id. None of these computed members keeps any state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    #region ====== Ventas ======

    /// <summary>
    /// A cancellation row with two parallel sets of voucher keys:
    /// EmpresaId/SucursalId/TipoComprobanteId/Serie/Folio, and a set with the same meaning suffixed
    /// Copia. Both sets are independent properties, and nothing here keeps them consistent. Every
    /// property is a DataMember, so the whole row goes out when serialized.
    /// </summary>
    [DataContract]
    public class VentaCancelacion
    {
        [DataMember]
        public long Id { get; set; }
        /// <summary>
        /// Because this is a DataMember too, a row's selection state in a grid travels with the row
        /// whenever the row is serialized.
        /// </summary>
        [DataMember]
        public bool SeleccionadoGrid {get;set;}
        [DataMember]
        public string EmpresaClave {get;set;}
        [DataMember]
        public string SucursalClave {get;set;}
        [DataMember]
        public string TipoComprobante {get;set;}
        [DataMember]
        public string SerieFolio {get;set;}
        /// <summary>
        /// The DateTime properties here are not nullable, so a row built without setting them
        /// carries DateTime.MinValue instead of null.
        /// </summary>
        [DataMember]
        public DateTime FechaEmision {get;set;}
        [DataMember]
        public decimal TotalComprobante {get;set;}
        [DataMember]
        public string UsuarioSolicita {get;set;}
        [DataMember]
        public DateTime FechaUsuarioSolicita {get;set;}
        [DataMember]
        public string Efecto {get;set;}
        [DataMember]
        public string Motivo {get;set;}
        [DataMember]
        public string UUID { get; set; }
        [DataMember]
        public int EmpresaId {get;set;}
        [DataMember]
        public int SucursalId {get;set;}
        /// <summary>
        /// TipoComprobante (text) and TipoComprobanteId (number) are separate properties, and
        /// setting one does not update the other.
        /// </summary>
        [DataMember]
        public int TipoComprobanteId {get;set;}              
        [DataMember]
        public string Serie {get;set;}
        [DataMember]
        public long Folio {get;set;}
        [DataMember]
        public int TipoDeTipoComprobante {get;set;}
        /// <summary>
        /// The Copia keys describe a second voucher in the same shape as the main keys. A Folio of
        /// 0 or a null SerieCopia is simply the default when the caller leaves them unset.
        /// </summary>
        [DataMember]
        public int SucursalCopiaId {get;set;}
        [DataMember]
        public int TipoComprobanteCopiaId {get;set;}
        [DataMember]
        public string SerieCopia {get;set;}
        [DataMember]
        public long FolioCopia {get;set;}
        [DataMember]
        public int TipoDeTipoComprobanteCopia { get; set; }
        [DataMember]
        public DateTime FechaCancelacion {get;set;}
        [DataMember]
        public string MotivoSAT {get;set;}
        [DataMember]
        public string FolioSustitucion {get;set;}
        /// <summary>
        /// Stored as reported by the caller; nothing in this type changes inventory based on it.
        /// </summary>
        [DataMember]
        public bool LiberoInventario {get;set;}
        [DataMember]
        public string ComentarioTableroFacturaCancelada {get;set;}


        
    }
    /// <summary>
    /// Carries no DataContract attributes. Serie is a long here, while most other types in this
    /// document hold the series as a string, so copying values between them needs a conversion.
    /// </summary>
    public class DivisionComprobante
    {
        public long Id { get; set; }
        public long Serie { get; set; }
        public string SerieFolio { get; set; }
        /// <summary>
        /// Holds an opaque string payload; this type never parses or checks it.
        /// </summary>
        public string Json { get; set; }
        public decimal Total { get; set; }

    }
    /// <summary>
    /// Parameters and result of one cancellation attempt, keyed by IdVenta. ErrorCancelacion is a
    /// plain string with no code or flag beside it, so callers must test the text itself to tell
    /// whether an error was recorded.
    /// </summary>
    public class VentaCancelarSAT
    {
         public string SerieFolio { get; set; }
        public string UUID { get; set; }
        public string RfcEmisor { get; set; }
        public long IdVenta { get; set; }
        public int IdMotivoCancelacion { get; set; }
        /// <summary>
        /// The property name is used exactly as declared, so serializers and bindings must spell it
        /// UUIDSistituye.
        /// </summary>
        public string UUIDSistituye { get; set; }
        public string ErrorCancelacion { get; set; }

    }

    /// <summary>
    /// Id is an int here, while IdNotaCredito and the Id of the other sales types are long, so
    /// assigning a long id to it needs a narrowing cast.
    /// </summary>
    [DataContract]
    public class VentaAfectaCartera
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public SucursalDTO Sucursal { get; set; }
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public long Folio { get; set; }
        [DataMember]
        public DateTime Fecha { get; set; }
        [DataMember]
        public decimal Importe { get; set; }
        [DataMember]
        public long IdNotaCredito { get; set; }
    }

    /// <summary>
    /// A row of the credit-sales journal. Total, Pagado and Saldo are independent setters, and
    /// nothing here enforces Saldo = Total - Pagado, so the producer of the row must supply all
    /// three consistently.
    /// </summary>
    public class DiarioVentaCredito
    {

        public int ClaveEmpresa { get; set; }
        public string NombreEmpresa { get; set; }
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public string NombreCuentaVenta { get; set; }
        public int ClaveCliente { get; set; }
        public string NombreCliente { get; set; }
        public string RFC { get; set; }
        public string Serie { get; set; }
        public long Folio { get; set; }
        public string SerieFolio { get; set; }
        public DateTime FechaEmision { get; set; }
        public decimal Total { get; set; }
        public decimal Pagado { get; set; }
        public decimal Saldo { get; set; }    

    }

    /// <summary>
    /// A per-seller summary row. Margen and Utilidad are stored values, not derived from Subtotal
    /// and Costo, so whoever fills the row decides how they relate.
    /// </summary>
    public class ResumenVentaVendedor
    {
        public int IdVendedor { get; set; }
        public string Titulo { get; set; }
        public int ClaveVendedor { get; set; }
        public string NombreVendedor { get; set; }
        public string NombreLinea { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Costo { get; set; }
        public decimal Margen { get; set; }
        public decimal Utilidad { get; set; }
        public decimal Kilos { get; set; }
        /// <summary>
        /// A plain flag; this class never reads it, so its effect lies wholly with the code that
        /// consumes the row.
        /// </summary>
        public bool AcumulaTotales { get; set; }
        public decimal PorcentajeCartera { get; set; }
        public decimal ImporteCartera { get; set; }
        public int ClientesAsignados { get; set; }
        public int ClientesActivos { get; set; }
        public int ClientesNuevos { get; set; }
        public decimal ImporteNotas { get; set; }

        /// <summary>
        /// Display text for Kilos: an exact zero gives an empty string so the cell shows blank, and
        /// any other value uses the "#,##0.00" pattern. For example, 1234.5 becomes "1,234.50" and
        /// -0.004 becomes "-0.00" under a culture with comma grouping and a dot as decimal
        /// separator. The separators follow the current thread culture.
        /// </summary>
        public string KilosRender
        {
            get
            {
                if (Kilos == 0)
                {
                    return "";
                }
                return Kilos.ToString("#,##0.00");
            }
        }

    }

    /// <summary>
    /// A per-branch summary row holding sales figures (…Venta) and, in parallel, outgoing-document
    /// figures (…Egreso), plus running totals. Every amount is stored as given, and none is
    /// computed from the others.
    /// </summary>
    public class ResumenVentaSucursal
    {
        public string Sucursal { get; set; }
        public string NombreLinea { get; set; }
        public decimal SubtotalVenta { get; set; }
        public decimal CostoVenta { get; set; }
        public decimal MargenVenta { get; set; }
        public decimal UtilidadVenta { get; set; }
        public decimal KilosVenta { get; set; }

        /// <summary>
        /// A flag stored for consumers; the render properties below ignore it and only test whether
        /// the quantity is zero.
        /// </summary>
        public bool CalculaKilos { get; set; }

        public string EtiquetaUM { get; set; }

        public decimal SubtotalEgreso { get; set; }
        public decimal CostoEgreso { get; set; }
        public decimal MargenEgreso { get; set; }
        public decimal UtilidadEgreso { get; set; }
        public decimal KilosEgreso { get; set; }

        public decimal TotalVentas { get; set; }
        public decimal KilosAcumulados { get; set; }

        public decimal TotalEgresos { get; set; }
        public decimal KilosAcumuladosEgresos { get; set; }

        public decimal Margen { get; set; }

        /// <summary>
        /// Same rule as the seller summary: 0 gives "", and 2500 gives "2,500.00" in a culture with
        /// comma grouping.
        /// </summary>
        public string KilosVentaRender
        {
            get
            {
                if (KilosVenta == 0)
                {
                    return "";
                }
                return KilosVenta.ToString("#,##0.00");
            }
        }

        /// <summary>
        /// Applies the zero-blanking rule to the outgoing quantity on its own, so a row can show
        /// sales kilos while the outgoing cell stays empty, or the other way round.
        /// </summary>
        public string KilosEgresoRender
        {
            get
            {
                if (KilosEgreso == 0)
                {
                    return "";
                }
                return KilosEgreso.ToString("#,##0.00");
            }
        }
    }

    /// <summary>
    /// A per-seller row that spreads up to seven product lines across fixed numbered slots (Kilos,
    /// Total, Costo, Utilidad and Titulo for slots 1 to 7). Adding an eighth line means adding new
    /// properties, not growing a collection.
    /// </summary>
    public class VentaVendedorLinea
    {
        public int IdVendedor { get; set; }
        public int ClaveVendedor { get; set; }
        public string NombreVendedor { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Costo { get; set; }
        public decimal Utilidad { get; set; }
        public decimal Kilos { get; set; }

        public string NombreLinea { get; set; }
        public decimal KilosLinea1 { get; set; }
        public decimal KilosLinea2 { get; set; }
        public decimal KilosLinea3 { get; set; }
        public decimal KilosLinea4 { get; set; }
        public decimal KilosLinea5 { get; set; }
        public decimal KilosLinea6 { get; set; }
        public decimal KilosLinea7 { get; set; }
        public decimal TotalLinea1 { get; set; }
        public decimal TotalLinea2 { get; set; }
        public decimal TotalLinea3 { get; set; }
        public decimal TotalLinea4 { get; set; }
        public decimal TotalLinea5 { get; set; }
        public decimal TotalLinea6 { get; set; }
        public decimal TotalLinea7 { get; set; }
        public decimal CostoLinea1 { get; set; }
        public decimal CostoLinea2 { get; set; }
        public decimal CostoLinea3 { get; set; }
        public decimal CostoLinea4 { get; set; }
        public decimal CostoLinea5 { get; set; }
        public decimal CostoLinea6 { get; set; }
        public decimal CostoLinea7 { get; set; }
        public decimal UtilidadLinea1 { get; set; }
        public decimal UtilidadLinea2 { get; set; }
        public decimal UtilidadLinea3 { get; set; }
        public decimal UtilidadLinea4 { get; set; }
        public decimal UtilidadLinea5 { get; set; }
        public decimal UtilidadLinea6 { get; set; }
        public decimal UtilidadLinea7 { get; set; }
        public string TituloLinea1 { get; set; }
        public string TituloLinea2 { get; set; }
        public string TituloLinea3 { get; set; }
        public string TituloLinea4 { get; set; }
        public string TituloLinea5 { get; set; }
        public string TituloLinea6 { get; set; }
        public string TituloLinea7 { get; set; }

        public int Clientes { get; set; }
        public int ClientesActivos { get; set; }
        public int ClientesNuevos { get; set; }
        public decimal Margen { get; set; }
        public decimal PP { get; set; }
        /// <summary>
        /// A stored count; nothing here ties it to how many of the seven slots actually hold data.
        /// </summary>
        public int NumeroLineasConMovimientos { get; set; }
        
        

    }

    /// <summary>
    /// A ranking row for a customer. Total is numeric, but Descuento and TipoCliente are kept as
    /// text, so no arithmetic can be done on the discount without parsing it first.
    /// </summary>
    public class MejoresClientes
    {

        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public int ClienteClave { get; set; }
        public string ClienteNombre { get; set; }
        public string Municipio { get; set; }
        public string Correo { get; set; }
        public string Telefono { get; set; }
        public decimal Total { get; set; }
        public string Descuento { get; set; }
        public string TipoCliente { get; set; }
        public int ClaveVendedor { get; set; }
        public string NombreVendedor { get; set; }
    }

    /// <summary>
    /// A one-field carrier for an amount; its sign and meaning depend on the code that fills it.
    /// </summary>
    public class VentaRegresoAnticipo
    {
        public decimal Importe { get; set; }
    }

    /// <summary>
    /// Stock of one item per branch, one instance for each branch name.
    /// </summary>
    public class ExistenciaKIT
    {
        public string NombreSucursal { get; set; }
        public decimal Existencia { get; set; }
    }

    /// <summary>
    /// Subclassing ObservableCollection gives a named list type that raises CollectionChanged on
    /// add, remove and replace, so bound views refresh without extra code.
    /// </summary>
    public class ListaEstadoOrdenDeServicio : ObservableCollection<EstadoOrdenDeServicio>
    {

    }

    /// <summary>
    /// Same pattern as above, applied to related sales.
    /// </summary>
    public class ListaVentaRelacionada : ObservableCollection<VentaRelacionada>
    {

    }

    /// <summary>
    /// Builds query fragments that limit results to what the current user may see. Each instance
    /// creates its own session manager, and every getter reads idUsuario at the moment it is
    /// called, so one instance follows whichever user the session reports at that time.
    /// </summary>
    public class PermisoEmpresa
    {
        /// <summary>
        /// Created with a field initializer, so it exists before any getter runs; both constructors
        /// of callers get it without extra code.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        public string ScriptPermiso
        {
            get
            {
                // An object-query fragment that starts with " in(" and ends with " and ", so the
                // caller writes the column being filtered before it and another condition after
                // it. A company qualifies if the user has a branch in it, or if no branch at all
                // points to that company. For a user id of 7, the text contains "usuario.Id = 7".
                return " in(Select entidad.Id from Empresa as entidad where entidad.Id in "
                    + "(Select suc.Empresa.Id from Sucursal as suc,Usuario as usuario join usuario.Sucursales as sucursales "
                    + "where entidad.Id = sucursales.Empresa.Id "
                    + "and usuario.Id = " + this.sm.idUsuario + ") or entidad.Id not in (Select suc2.Empresa.Id from Sucursal as suc2))) and ";
            }
        }

        public string ScriptPermisoNuevo
        {
            get
            {
                // A parenthesised subquery in object-query form that lists the branch ids of the
                // session user, meant to follow an IN. Because of the left join, a user with no
                // branches still yields one row whose Id is null, which matches no value in an IN
                // test, so such a user sees no branch.
                return string.Format("(select sucursalUsuario.Id from Usuario usuario left join usuario.Sucursales sucursalUsuario where usuario.Id = {0})", this.sm.idUsuario);
            }
        }

        public string ScriptPermisoNuevoSql
        {
            get
            {
                // The same branch list written as plain SQL over the user and user-branch tables,
                // joined on the user id. The user id is put in with string.Format, so for id 7 it
                // ends in "where usuario.Id = 7)".
                return string.Format("(select sucursalUsuario.idSucursal from tblUsuarios usuario left join tblusuarioSucursales sucursalUsuario on usuario.id = sucursalUsuario.idUsuario where usuario.Id = {0})", this.sm.idUsuario);
            }
        }
    }

    #endregion


    #region ====== Pagare ======

    /// <summary>
    /// The debtor named on a promissory note: keys, name, tax id, address and person type, plus a
    /// flag saying whether the record was updated.
    /// </summary>
    [DataContract]
    public class Deudor
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _rfc;
        private Direccion _direccion;
        private string _direcconCompleta;        
        private enumTipoPersonaPagare _tipoPersona;
        private bool _actualizado;
                

        /// <summary>
        /// Sets the flag explicitly; TipoPersona stays at the enum's default member.
        /// </summary>
        public Deudor()
        {
            _actualizado = false;
        }

        /// <summary>
        /// Only the person type is set; _actualizado keeps the field default of false, the same as
        /// with the parameterless constructor.
        /// </summary>
        public Deudor(enumTipoPersonaPagare tipoPersona)
        {
            this._tipoPersona = tipoPersona;
        }
        [DataMember]
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string RFC
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }
        [DataMember]
        public enumTipoPersonaPagare TipoPersona
        {
            get { return _tipoPersona; }
            set { _tipoPersona = value; }
        }
        [DataMember]
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }
        [DataMember]
        public string DirecconCompleta
        {
            // Recomputed from Direccion on every read. With no address the result is "". A
            // formatted address equal exactly to "C.P." followed by four spaces is treated as
            // blank and also gives "". Any other text, null included, is returned unchanged.
            get
            {
                if (this.Direccion != null)
                {
                    if (this.Direccion.DireccionFormatoReporte != "C.P.    ")
                    {
                        return this.Direccion.DireccionFormatoReporte;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            set
            {
                _direcconCompleta = value;
            }
        }
    }
    #endregion ====== Pagare ======

    #region ========== Venta Ingreso ==========

    /// <summary>
    /// The income side of a sale: owner company and branch, customer, state flag and detail lines.
    /// Its total is always derived from the lines.
    /// </summary>
    [DataContract]
    public class VentaIngreso
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;        
        private bool _estado;
        private IList<VentaDetalle> _detalle;
        private decimal _total;
        private ClienteDTO _cliente;

        [DataMember]
        public long Id {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public bool Estado {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public IList<VentaDetalle> Detalle {
            get { return _detalle; }
            set { _detalle = value; }
        }
        /// <summary>
        /// Total is a DataMember that is computed, so serializing an instance writes the sum of its
        /// lines at that moment.
        /// </summary>
        [DataMember]
        public decimal Total
        {
            get {
                decimal temp = 0;
                if (Detalle != null) {
                     temp = Detalle.Sum(f => f.Total);
                }
                return decimal.Parse(temp.ToString("0.00"));
            }
            set { _total = value; }
            
        }
        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
    }
    #endregion ========== Venta Ingreso ==========

    #region ====== Migrado ======

    /// <summary>
    /// One detail line of a migrated sale. Fecha is nullable, so a line may have no date. Importe
    /// is stored as given and is not derived from Cantidad and PrecioBase.
    /// </summary>
    [DataContract]
    public class VentaDetalleMigrado
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private DateTime? _fecha;
        private ClienteDTO _cliente;
        private ArticuloDTO _articulo;
        private decimal _cantidad;
        private decimal _precioBase;
        private decimal _importe;

        [DataMember]
        public int Id { get { return this._id; } set { this._id = value; } }
        [DataMember]
        public EmpresaDTO Empresa { get { return this._empresa; } set { this._empresa = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return this._sucursal; } set { this._sucursal = value; } }
        [DataMember]
        public DateTime? Fecha { get { return this._fecha; } set { this._fecha = value; } }
        [DataMember]
        public ClienteDTO Cliente { get { return this._cliente; } set { this._cliente = value; } }
        [DataMember]
        public ArticuloDTO Articulo { get { return this._articulo; } set { this._articulo = value; } }
        [DataMember]
        public decimal Cantidad { get { return this._cantidad; } set { this._cantidad = value; } }
        [DataMember]
        public decimal PrecioBase { get { return this._precioBase; } set { this._precioBase = value; } }
        [DataMember]
        public decimal Importe { get { return this._importe; } set { this._importe = value; } }

    }

    /// <summary>
    /// An observable list of migrated lines, used like the other Lista* types so bound views react
    /// to changes.
    /// </summary>
    public class ListaVentaDetalleMigrado : ObservableCollection<VentaDetalleMigrado>
    {
        public ListaVentaDetalleMigrado() { }
    }

    #endregion ====== Migrado ======

    #region ========== Usuario Movil ==========

    /// <summary>
    /// A mobile-app user with account data, location and points balances. It has no DataContract
    /// attributes, and every member is a plain field-backed property with no checks, so negative
    /// points or a null name are accepted as given.
    /// </summary>
    public class UsuarioMovil {

        private int _id;
        private int _clave;
        private bool _conectado;
        private DateTime _fechaAlta;
        private bool _activo;
        private string nombre;
        private string _correo;
        private string _contrasena;
        private string _ciudad;
        private string _estado;
        private int  _puntosPorAcumular;
        private int _puntosAcumulados;

        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }
        public bool Conectado {
            get { return _conectado; }
            set { _conectado = value; }
        }
        public DateTime FechaAlta {
            get { return _fechaAlta; }
            set { _fechaAlta = value; }
        }
        public bool Activo {
            get { return _activo; }
            set { _activo = value; }
        }

        public string Nombre {
            get { return nombre; }
            set { nombre = value; }
        }
        public string Correo {
            get { return _correo; }
            set { _correo = value; }
        }
        public string Contrasena {
            get { return _contrasena; }
            set { _contrasena = value; }
        }
        public string Ciudad {
            get { return _ciudad; }
            set { _ciudad = value; }
        }
        public string Estado {
            get { return _estado; }
            set { _estado = value; }
        }
        /// <summary>
        /// The two point counters are independent ints; moving points from one to the other is up
        /// to the caller.
        /// </summary>
        public int PuntosPorAcumular {
            get { return _puntosPorAcumular; }
            set { _puntosPorAcumular = value; }
        }
        public int PuntosAcumulados {
            get { return _puntosAcumulados; }
            set { _puntosAcumulados = value; }
        }
    }
    #endregion ========== Usuario Movil ==========

    #region ====== Reportes ======

    /// <summary>
    /// The parameter set for the sales-commission report: date range, content and sorting options,
    /// page-break flags, text filters, and the prebuilt where, range and order-by strings.
    /// </summary>
    [DataContract]
    public class rptComisionesVentas
    {
        private String _nombreReporte;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, Orden, OrdenadoPor and OrdenadoPor2 are bare integers whose meaning is
        /// defined by the report code that reads them.
        /// </summary>
        private Int32 _contenido;
        private Boolean _monedaNacional;
        private Int32 _orden;
        private Int32 _ordenadoPor;
        private Int32 _ordenadoPor2;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        private String _empresa;
        private String _sucursal;
        private String _tipoComprobante;
        private String _serie;
        private String _folio;
        private String _estadoSAT;
        private String _cliente;
        private String _nivelSocioEconomico;
        private String _moneda;
        private String _vendedor;
        private String _trabajador;
        private String _categoriaArticulo;
        private String _tipoArticulo;
        private String _usuarioElabora;

        /// <summary>
        /// These three strings hold text already assembled for the query and the report header; the
        /// class only stores them.
        /// </summary>
        private String _strWhere;
        private String _rangoFechas;
        private String _strOrdeyBy;

        [DataMember]
        public String NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }
        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }
        [DataMember]
        public Int32 Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
        [DataMember]
        public Boolean MonedaNacional
        {
            get { return _monedaNacional; }
            set { _monedaNacional = value; }
        }
        [DataMember]
        public Int32 Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember]
        public Int32 OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; }
        }
        [DataMember]
        public Int32 OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set { _ordenadoPor2 = value; }
        }
        [DataMember]
        public Boolean SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }
        [DataMember]
        public Boolean SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }
        [DataMember]
        public String Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public String Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public String TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        [DataMember]
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public String Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public String EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; }
        }
        [DataMember]
        public String Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        [DataMember]
        public String NivelSocioEconomico
        {
            get { return _nivelSocioEconomico; }
            set { _nivelSocioEconomico = value; }
        }
        [DataMember]
        public String Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public String Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        [DataMember]
        public String Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }
        [DataMember]
        public String CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set { _categoriaArticulo = value; }
        }
        [DataMember]
        public String TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }
        [DataMember]
        public String UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        [DataMember]
        public String StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }
        [DataMember]
        public String RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }
        /// <summary>
        /// The one property without DataMember, so DataContractSerializer leaves it out and a
        /// deserialized copy has it null even when the sender set it.
        /// </summary>
        public String StrOrdeyBy
        {
            get { return _strOrdeyBy; }
            set { _strOrdeyBy = value; }
        }
    }
    #endregion ====== Reportes ======

    #region ====== FALTANTES Y SURTIDO ======

    /// <summary>
    /// One movement against a shortage record: who acted, from which company and branch, what
    /// action, how much was supplied, and which sale line it relates to.
    /// </summary>
    [DataContract]
    public class FaltanteySurtidoDetalle
    {
        private Int32 _id;
        private FaltanteySurtido _faltanteySurtido;
        private EmpresaDTO _empresaSurtio;
        private SucursalDTO _sucursalSurtio;
        private DateTime _fechaMovto;
        private DateTime _horaMovto;
        private UsuarioDTO _usuarioMovto;
        private EstatusFaltante _accionRealizada;
        private decimal _cantidadSurtida;
        private String _observacionesMovto;
        private VentaDetalleMovimientoInventario _ventaDetalle;

        /// <summary>
        /// Id and the parent FaltanteySurtido have no DataMember, so a serialized movement carries
        /// neither its own key nor a link back to its parent; the receiver must restore both.
        /// </summary>
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public FaltanteySurtido FaltanteySurtido
        {
            get { return _faltanteySurtido; }
            set { _faltanteySurtido = value; }
        }
        [DataMember]
        public EmpresaDTO EmpresaSurtio
        {
            get { return _empresaSurtio; }
            set { _empresaSurtio = value; }
        }
        [DataMember]
        public SucursalDTO SucursalSurtio
        {
            get { return _sucursalSurtio; }
            set { _sucursalSurtio = value; }
        }
        [DataMember]
        public DateTime FechaMovto
        {
            get { return _fechaMovto; }
            set { _fechaMovto = value; }
        }
        /// <summary>
        /// Date and time are held as two separate DateTime values, so the caller decides which part
        /// of each one is meaningful.
        /// </summary>
        [DataMember]
        public DateTime HoraMovto
        {
            get { return _horaMovto; }
            set { _horaMovto = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioMovto
        {
            get { return _usuarioMovto; }
            set { _usuarioMovto = value; }
        }
        [DataMember]
        public EstatusFaltante AccionRealizada
        {
            get { return _accionRealizada; }
            set { _accionRealizada = value; }
        }
        /// <summary>
        /// Quantities are decimal, so partial amounts are allowed, and nothing here checks for a
        /// negative or zero amount.
        /// </summary>
        [DataMember]
        public decimal CantidadSurtida
        {
            get { return _cantidadSurtida; }
            set { _cantidadSurtida = value; }
        }
        [DataMember]
        public String ObservacionesMovto
        {
            get { return _observacionesMovto; }
            set { _observacionesMovto = value; }
        }
        [DataMember]
        public VentaDetalleMovimientoInventario VentaDetalle
        {
            get { return _ventaDetalle; }
            set { _ventaDetalle = value; }
        }
    }

    #endregion ====== FALTANTES Y SURTIDO ======

    #region ====== Listas de precio ======

    /// <summary>
    /// A price-list type identified by an internal Id and a user-facing Clave. Both are serialized,
    /// and nothing here requires either of them to be unique.
    /// </summary>
    [DataContract]
    public class TipoListaDePrecio
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    #endregion ====== Listas de precio ======
}
