/*
 * Bindable user record covering identity, company and branch placement, role and permission flags,
 * and authorizing users for Eliminar, Cancelar, Compras, Credito and Resguardo. It also holds mail
 * settings, budgets, session data and display helpers. Nearly every setter writes its backing
 * field and then passes the property's own name to RaisePropertyChange; UltimaHoraActualizacion
 * only stores. The read-only display properties derive text from other state: the last update
 * time, the online flag and the first three contacts. The constructor puts new empty objects into
 * a fixed set of reference properties through their setters and leaves the rest unassigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Usuario : PropertyChange
    {
        /// <summary>
        /// The role flags are independent booleans that all default to false. Nothing here makes
        /// them exclusive, so one user can be EsVendedor, EsComprador and EsChofer at the same
        /// time.
        /// </summary>
        private bool _esComprador;
        private bool _esTrabajador;
        private bool _esTrabajadorEcommerce;
        /// <summary>
        /// NoTomarFechaMinimaEnCompra and HabilitarFechaEmisionCompra are separate flags. No logic
        /// here links them, so any combination of the two can be stored.
        /// </summary>
        private bool _noTomarFechaMinimaEnCompra;
        private bool _habilitarFechaEmisionCompra;
        private bool _esVendedor;
        private bool _puedeActualizarComprobantes;
        /// <summary>
        /// Backs UltimaHoraActualizacion, whose setter raises no change. HoraInicioSesion formats
        /// this value and no setter announces it either, so a view shows a new time only when it
        /// reads the property again.
        /// </summary>
        private DateTime _ultimaHoraActualizacion;
        /// <summary>
        /// EmpresaPertenece and Empresa are separate references. The constructor creates an empty
        /// EmpresaDTO only for Empresa, so EmpresaPertenece stays unassigned until set. Sucursal
        /// and SucursalPertenece below follow the same split.
        /// </summary>
        private EmpresaDTO _empresaPertenece;
        /// <summary>
        /// Nine authorizer slots in three groups of three: Eliminar, Cancelar and Compras. Two
        /// Resguardo slots and three Credito slots are declared further down. The constructor
        /// creates none of them.
        /// </summary>
        private UsuarioDTO _usuarioAutorizaEliminarUno;
        private UsuarioDTO _usuarioAutorizaEliminarDos;
        private UsuarioDTO _usuarioAutorizaEliminarTres;
        private UsuarioDTO _usuarioAutorizaCancelarUno;
        private UsuarioDTO _usuarioAutorizaCancelarDos;
        private UsuarioDTO _usuarioAutorizaCancelarTres;
        private UsuarioDTO _usuarioAutorizaComprasUno;
        private UsuarioDTO _usuarioAutorizaComprasDos;
        private UsuarioDTO _usuarioAutorizaComprasTres;
        private AreaEmpresa _areaEmpresa;
        /// <summary>
        /// Id and Clave are separate integers, both 0 on a new instance. Nothing here ties one to
        /// the other or checks either for duplicates or range.
        /// </summary>
        private int _id;
        private int _clave;
        private SucursalDTO _sucursal;
        private SucursalDTO _sucursalPertenece;
        private EmpresaDTO _empresa;
        /// <summary>
        /// Nombre, NombreCorto, Rfc and Curp start null and accept any string. NombreCorto is not
        /// derived from Nombre.
        /// </summary>
        private string _nombre;
        private string _nombreCorto;
        private string _rfc;
        private string _curp;
        private Direccion _direccion;
        private TipoPersonaSAT _tiposPersonasSAT;
        private TipoUsuario _tipoUsuario;
        /// <summary>
        /// UsuarioCabecera is the only UsuarioDTO the constructor creates. It is therefore non-null
        /// on a new instance, while the authorizer slots and SupervisorVenta are left unassigned.
        /// </summary>
        private UsuarioDTO _usuarioCabecera;
        private string _codigoNomina;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// Contrasena, ContrasenaAut and ClaveAcceso are stored and returned exactly as assigned,
        /// with no transformation in this class. FechaContrasena is nullable, so null means no date
        /// has been recorded.
        /// </summary>
        private string _contrasena;
        private string _contrasenaAut;
        private DateTime? _fechaContrasena;
        private string _claveAcceso;
        private Perfil _perfil;
        /// <summary>
        /// Backs Sucursales, a list of branches kept apart from the single Sucursal and
        /// SucursalPertenece. The constructor gives it a new empty ListaSucursalDTO.
        /// </summary>
        private ListaSucursalDTO _sucusales;
        private Ruta _ruta;
        /// <summary>
        /// Nullable budgets: null means none assigned, which stays distinct from an explicit 0.
        /// </summary>
        private int? _presupuestoVenta;
        private int? _presupuestoTrab;
        /// <summary>
        /// Nine Disponible slots, each exposed through its own property. All start null, and the
        /// constructor does not create them, so Disponible1 through Disponible9 read as null until
        /// assigned.
        /// </summary>
        private Disponible _disponible1;
        private Disponible _disponible2;
        private Disponible _disponible3;
        private Disponible _disponible4;
        private Disponible _disponible5;
        private Disponible _disponible6;
        private Disponible _disponible7;
        private Disponible _disponible8;
        private Disponible _disponible9;
        private string _sucursalesPuedeCancelar;
        private bool _RfcValido;
        private ListaContacto _contactos;
        /// <summary>
        /// Typed as IList&lt;Presupuesto&gt;, so any list implementation can be assigned. The
        /// constructor assigns a separate ListaPresupuesto to each.
        /// </summary>
        private IList<Presupuesto> _presupuestosVentas;
        private IList<Presupuesto> _presupuestosTrabajosRealizados;
        private string _conn;
        private string _ip;
        private bool _enLinea;
        private bool _esOperador;
        private bool _mostrarConsejoDiario;
        private bool _puedeVerCarteraSucursales;
        private string _codigoContable;
        /// <summary>
        /// The mail settings are plain values. PuertoSMTP is a string, so "587" and "abc" are both
        /// stored without parsing or a range check. ActivarCorreo is a separate flag that nothing
        /// here links to the other fields.
        /// </summary>
        private string _servidorSMTP;
        private string _puertoSMTP;
        private bool _usaProxy;
        private string _usuarioCorreo;
        private string _usuarioContraseña;
        private string _correoDestinatario;
        private string _destinatario;
        private bool _activarCorreo;
        private bool _puedeVerPendientesSurtirSucursales;
        private bool _esCobrador;
        private bool _esChofer;
        private Chofer _chofer;
        private UsuarioDTO _usuarioAutorizaResguardo;
        private UsuarioDTO _usuarioAutorizaResguardo2;
        private bool _noTomarFechaCierreContable;
        /// <summary>
        /// A stored flag only. Nothing in this class compares it with UltimaHoraActualizacion or
        /// with any other time value.
        /// </summary>
        private bool _noExpiraSesion;
        private bool _desbloqueaCorteEfectivo;
        /// <summary>
        /// The prospect counts are plain ints with no range check, so 0 or negative values are
        /// stored as given.
        /// </summary>
        private int _numeroProspectosClientes;
        private int _numeroProspectosMensuales;
        private bool _noMostrarAvisoPac1;
        private bool _mostrarMejorasSistema;
        private bool _cancelaEnSistema;
        private bool _esAccesoCorporativo;
        /// <summary>
        /// Descuento and DescuentoCliente are decimals that default to 0 and are accepted without
        /// bounds. ClienteDescuento is a separate reference that the constructor leaves unassigned.
        /// </summary>
        private decimal _descuento;
        private decimal _descuentoCliente;
        private Cliente _clienteDescuento;
        private bool _noPuedeEditarEncabezadoPoliza;
        private bool _mostrarOpcionPreAplicacionPagos;
        /// <summary>
        /// A whole-number int, unlike the decimal discount and cost fields, so this amount cannot
        /// hold fractions.
        /// </summary>
        private int _importeAutorizadoParaGasto;
        /// <summary>
        /// Plain int with no range check, so 0 or a negative count of months is stored as given.
        /// </summary>
        private int _contaMesesPermisos;
        private bool _noModificarPolizaEjercicio;
        private bool _contaUsarEmpresaSucursalSesion;
        /// <summary>
        /// ReportesEspecialesContabilidad, SeriesConciliacion, CuentasContables and CentrosCostos
        /// are stored verbatim. Their contents are not parsed or checked in this class.
        /// </summary>
        private string _reportesEspecialesContabilidad;
        private string _seriesConciliacion;
        private string _cuentasContables;
        private string _centrosCostos;
        private bool _puedeAutorizarPrecios;
        private bool _puedeAutorizarCostos;
        private Proveedor _proveedor;
        /// <summary>
        /// CostoHora and PorcentajeComisionSupervisor are decimals with no range check. A
        /// percentage of 150 or -5 is stored as given.
        /// </summary>
        private decimal _costoHora;
        private TipoPoliza _permisoPoliza;
        /// <summary>
        /// The supervisor and the supervisor's commission percentage are independent. The
        /// percentage is kept even when no supervisor is assigned, and clearing the supervisor
        /// leaves it unchanged.
        /// </summary>
        private UsuarioDTO _supervisorVenta;
        private decimal _porcentajeComisionSupervisor;
        private UsuarioDTO _usuarioAutorizaCreditoUno;
        private UsuarioDTO _usuarioAutorizaCreditoDos;
        private UsuarioDTO _usuarioAutorizaCreditoTres;

        /// <summary>
        /// Unlike every other settable property, this setter only stores the value and calls no
        /// RaisePropertyChange. Changes to it are therefore not announced through the base class.
        /// </summary>
        public DateTime UltimaHoraActualizacion
        {
            get { return this._ultimaHoraActualizacion; }
            set
            {
                this._ultimaHoraActualizacion = value;
            }
        }

        public int ImporteAutorizadoParaGasto 
        {
            get { return this._importeAutorizadoParaGasto; }
            set
            {
                this._importeAutorizadoParaGasto = value;
                RaisePropertyChange("ImporteAutorizadoParaGasto");
            }
        }

        /// <summary>
        /// Its backing field is declared near the end of the class with an initializer of "". That
        /// initializer runs before the constructor body, so this returns an empty string, not null,
        /// on a new instance.
        /// </summary>
        public string ComprobantesPuedeCancelar
        {
            get { return this._comprobantesPuedeCancelar; }
            set
            {
                this._comprobantesPuedeCancelar = value;
                RaisePropertyChange("ComprobantesPuedeCancelar");
            }
        }
        public bool MostrarOpcionPreAplicacionPagos 
        {
            get { return this._mostrarOpcionPreAplicacionPagos; }
            set
            { 
                this._mostrarOpcionPreAplicacionPagos  = value;
                RaisePropertyChange("MostrarOpcionPreAplicacionPagos");
            }
        }

        public int ContaMesesPermisos 
        {
            get { return this._contaMesesPermisos; }
            set
            {
                this._contaMesesPermisos = value;
                RaisePropertyChange("ContaMesesPermisos");
            }
        }

        public bool NoModificarPolizaEjercicio
        {
            get { return this._noModificarPolizaEjercicio; }
            set
            {
                this._noModificarPolizaEjercicio = value;
                RaisePropertyChange("NoModificarPolizaEjercicio");
            }
        }

        public bool ContaUsarEmpresaSucursalSesion 
        {
            get { return this._contaUsarEmpresaSucursalSesion; }
            set
            {
                this._contaUsarEmpresaSucursalSesion = value;
                RaisePropertyChange("ContaUsarEmpresaSucursalSesion");
            }
        }

        public string ReportesEspecialesContabilidad 
        {
            get { return this._reportesEspecialesContabilidad; }
            set
            {
                this._reportesEspecialesContabilidad = value;
                RaisePropertyChange("ReportesEspecialesContabilidad");
            }
        }

        public string SeriesConciliacion
        {
            get { return this._seriesConciliacion; }
            set
            {
                this._seriesConciliacion = value;
                RaisePropertyChange("SeriesConciliacion");
            }
        }

        public bool NoPuedeEditarEncabezadoPoliza 
        {
            get { return this._noPuedeEditarEncabezadoPoliza; }
            set
            {
                this._noPuedeEditarEncabezadoPoliza = value;
                RaisePropertyChange("NoPuedeEditarEncabezadoPoliza");
            }
        }
        /// <summary>
        /// Setting Descuento does not touch DescuentoCliente or ClienteDescuento. Each of the three
        /// raises only its own name.
        /// </summary>
        public decimal Descuento
        {
            get { return this._descuento; }
            set
            {
                this._descuento = value;
                RaisePropertyChange("Descuento");
            }
        }

        public decimal DescuentoCliente 
        {
            get { return this._descuentoCliente; }
            set
            { 
                this._descuentoCliente = value;
                RaisePropertyChange("DescuentoCliente");
            }
        }

        public Cliente ClienteDescuento 
        {
            get { return this._clienteDescuento; }
            set
            { 
                this._clienteDescuento = value;
                RaisePropertyChange("ClienteDescuento");
            }
        }

        /// <summary>
        /// Backed by _rutaImagen1, which starts as string.Empty, so an image path that was never
        /// set reads as empty rather than null.
        /// </summary>
        public string RutaImagen1
        {
            get { return this._rutaImagen1; }
            set 
            {
                this._rutaImagen1 = value;
                RaisePropertyChange("RutaImagen1");
            }
        }

        /// <summary>
        /// A plain string whose contents are not parsed or checked in this class. It is independent
        /// of ComprobantesPuedeCancelar.
        /// </summary>
        public string SucursalesPuedeCancelar
        {
            get { return this._sucursalesPuedeCancelar; }
            set
            {
                this._sucursalesPuedeCancelar = value;
                RaisePropertyChange("SucursalesPuedeCancelar");
            }
        }

        public bool EsAccesoCorporativo
        {
            get { return this._esAccesoCorporativo; }
            set
            {
                this._esAccesoCorporativo = value;
                RaisePropertyChange("EsAccesoCorporativo");
            }
        }

        public string CuentasContables
        {
            get { return this._cuentasContables; }
            set
            {
                this._cuentasContables = value;
                RaisePropertyChange("CuentasContables");
            }
        }

        public string CentrosCostos
        {
            get { return this._centrosCostos; }
            set
            {
                this._centrosCostos = value;
                RaisePropertyChange("CentrosCostos");
            }
        }

        public bool CancelaEnSistema
        {
            get { return this._cancelaEnSistema; }
            set
            {
                this._cancelaEnSistema = value;
                RaisePropertyChange("CancelaEnSistema");
            }
        }
        public bool MostrarMejorasSistema 
        {
            get { return this._mostrarMejorasSistema; }
            set
            {
                this._mostrarMejorasSistema = value;
                RaisePropertyChange("MostrarMejorasSistema");
            }
        }

        public bool NoMostrarAvisoPac1 
        {
            get { return this._noMostrarAvisoPac1; }
            set
            {
                this._noMostrarAvisoPac1 = value;
                RaisePropertyChange("NoMostrarAvisoPac1");
            }
        }

        public int NumeroProspectosMensuales 
        {
            get { return this._numeroProspectosMensuales; }
            set
            {
                this._numeroProspectosMensuales = value;
                RaisePropertyChange("NumeroProspectosMensuales");
            }
        }

        public int NumeroProspectosClientes 
        {
            get { return this._numeroProspectosClientes; }
            set
            {
                this._numeroProspectosClientes = value;
                RaisePropertyChange("NumeroProspectosClientes");
            }
        }

        public bool DesbloqueaCorteEfectivo 
        {
            get { return this._desbloqueaCorteEfectivo; }
            set
            {
                this._desbloqueaCorteEfectivo = value;
                RaisePropertyChange("DesbloqueaCorteEfectivo");
            }
        }

        public bool NoTomarFechaCierreContable 
        {
            get { return this._noTomarFechaCierreContable; }
            set 
            { 
                this._noTomarFechaCierreContable = value; 
                RaisePropertyChange("NoTomarFechaCierreContable"); 
            }
        }

        /// <summary>
        /// Stored and announced like the other flags. No expiry logic in this class reads it.
        /// </summary>
        public bool NoExpiraSesion 
        {
            get { return this._noExpiraSesion; }
            set
            {
                this._noExpiraSesion = value;
                RaisePropertyChange("NoExpiraSesion");
            }
        }

        public bool PuedeAutorizarPrecios 
        {
            get { return this._puedeAutorizarPrecios; }
            set
            {
                this._puedeAutorizarPrecios = value;
                RaisePropertyChange("PuedeAutorizarPrecios");
            }
        }

        public bool PuedeAutorizarCostos 
        {
            get { return this._puedeAutorizarCostos; }
            set
            {
                this._puedeAutorizarCostos = value;
                RaisePropertyChange("PuedeAutorizarCostos");
            }
        }

        /// <summary>
        /// UsuarioAutorizaResguardo2 is declared before UsuarioAutorizaResguardo, but the two are
        /// independent, and setting one never changes the other.
        /// </summary>
        public UsuarioDTO UsuarioAutorizaResguardo2 
        {
            get { return this._usuarioAutorizaResguardo2; }
            set
            {
                this._usuarioAutorizaResguardo2 = value;
                RaisePropertyChange("UsuarioAutorizaResguardo2");
            }
        }

        public UsuarioDTO UsuarioAutorizaResguardo 
        {
            get { return this._usuarioAutorizaResguardo; }
            set
            {
                this._usuarioAutorizaResguardo = value;
                RaisePropertyChange("UsuarioAutorizaResguardo");
            }
        }


        public bool EsCobrador 
        {
            get { return this._esCobrador; }
            set
            {
                this._esCobrador = value;
                RaisePropertyChange("EsCobrador");
            }
        }

        public bool EsChofer 
        {
            get { return this._esChofer; }
            set
            {
                this._esChofer = value;
                RaisePropertyChange("EsChofer");
            }
        }

        /// <summary>
        /// Chofer holds an object, while EsChofer is a separate flag. Neither setter updates the
        /// other, so EsChofer can be true while Chofer is unassigned, or the reverse.
        /// </summary>
        public Chofer Chofer
        {
            get { return this._chofer; }
            set
            {
                this._chofer = value;
                RaisePropertyChange("Chofer");
            }
        }
        public bool PuedeVerPendientesSurtirSucursales
        {
            get { return this._puedeVerPendientesSurtirSucursales; }
            set
            {
                this._puedeVerPendientesSurtirSucursales = value;
                RaisePropertyChange("PuedeVerPendientesSurtirSucursales");
            }
        }

        public string ServidorSMTP
        {
            get { return this._servidorSMTP; }
            set
            {
                this._servidorSMTP = value;
                RaisePropertyChange("ServidorSMTP");
            }
        }

        public string PuertoSMTP
        {
            get { return this._puertoSMTP; }
            set
            {
                this._puertoSMTP = value;
                RaisePropertyChange("PuertoSMTP");
            }
        }

        public bool UsaProxy
        {
            get { return this._usaProxy; }
            set
            {
                this._usaProxy = value;
                RaisePropertyChange("UsaProxy");
            }
        }

        public string UsuarioCorreo
        {
            get { return this._usuarioCorreo; }
            set
            {
                this._usuarioCorreo = value;
                RaisePropertyChange("UsuarioCorreo");
            }
        }

        /// <summary>
        /// Stored and returned as assigned. The name passed to RaisePropertyChange uses the same
        /// spelling with ñ as the property itself, so the two match exactly.
        /// </summary>
        public string UsuarioContraseña
        {
            get { return this._usuarioContraseña; }
            set
            {
                this._usuarioContraseña = value;
                RaisePropertyChange("UsuarioContraseña");
            }
        }

        public string CorreoDestinatario
        {
            get { return this._correoDestinatario; }
            set
            {
                this._correoDestinatario = value;
                RaisePropertyChange("CorreoDestinatario");
            }
        }

        public string Destinatario
        {
            get { return this._destinatario; }
            set
            {
                this._destinatario = value;
                RaisePropertyChange("Destinatario");
            }
        }

        public bool ActivarCorreo
        {
            get { return this._activarCorreo; }
            set
            {
                this._activarCorreo = value;
                RaisePropertyChange("ActivarCorreo");
            }
        }

        /// <summary>
        /// Not created by the constructor, so it reads as unassigned until a caller sets it.
        /// </summary>
        public Proveedor Proveedor
        {
            get { return this._proveedor; }
            set
            {
                this._proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public string CodigoContable
        {
            get { return this._codigoContable; }
            set
            {
                this._codigoContable = value;
                RaisePropertyChange("CodigoContable");
            }
        }

        public bool PuedeVerCarteraSucursales
        {
            get { return this._puedeVerCarteraSucursales; }
            set
            {
                this._puedeVerCarteraSucursales = value;
                RaisePropertyChange("PuedeVerCarteraSucursales");
            }
        }

        public bool MostrarConsejoDiario
        {
            get { return this._mostrarConsejoDiario; }
            set
            {
                this._mostrarConsejoDiario = value;
                RaisePropertyChange("MostrarConsejoDiario");
            }
        }


        public bool EsOperador
        {
            get { return this._esOperador; }
            set
            {
                this._esOperador = value;
                RaisePropertyChange("EsOperador");
            }
        }

        public bool EsComprador
        {
            get { return this._esComprador; }
            set
            {
                this._esComprador = value;
                RaisePropertyChange("EsComprador");
            }
        }

        public bool EsTrabajadorEcommerce
        {
            get { return this._esTrabajadorEcommerce; }
            set
            {
                this._esTrabajadorEcommerce = value;
                RaisePropertyChange("EsTrabajadorEcommerce");
            }
        }

        public bool NoTomarFechaMinimaEnCompra
        {
            get { return this._noTomarFechaMinimaEnCompra; }
            set
            {
                this._noTomarFechaMinimaEnCompra = value;
                RaisePropertyChange("NoTomarFechaMinimaEnCompra");
            }
        }

        public bool HabilitarFechaEmisionCompra
        {
            get { return this._habilitarFechaEmisionCompra; }
            set
            {
                this._habilitarFechaEmisionCompra = value;
                RaisePropertyChange("HabilitarFechaEmisionCompra");
            }
        }

        public bool EsTrabajador
        {
            get { return this._esTrabajador; }
            set
            {
                this._esTrabajador = value;
                RaisePropertyChange("EsTrabajador");
            }
        }

        public bool EsVendedor
        {
            get { return this._esVendedor; }
            set
            {
                this._esVendedor = value;
                RaisePropertyChange("EsVendedor");
            }
        }

        public decimal CostoHora
        {
            get { return this._costoHora; }
            set 
            {
                this._costoHora = value;
                RaisePropertyChange("CostoHora");
            }
        }

        /// <summary>
        /// Raising "EmpresaPertenece" here does not announce Empresa; the two references change
        /// independently.
        /// </summary>
        public EmpresaDTO EmpresaPertenece
        {
            get { return this._empresaPertenece; }
            set
            {
                this._empresaPertenece = value;
                RaisePropertyChange("EmpresaPertenece");
            }
        }

        /// <summary>
        /// Written on one line, but with the same store-then-raise order as the other setters.
        /// </summary>
        public UsuarioDTO UsuarioAutorizaEliminarUno
        {
            get { return this._usuarioAutorizaEliminarUno; }
            set { this._usuarioAutorizaEliminarUno = value; RaisePropertyChange("UsuarioAutorizaEliminarUno"); }
        }

        public UsuarioDTO UsuarioAutorizaEliminarDos
        {
            get { return this._usuarioAutorizaEliminarDos; }
            set
            {
                this._usuarioAutorizaEliminarDos = value;
                RaisePropertyChange("UsuarioAutorizaEliminarDos");
            }
        }

        public UsuarioDTO UsuarioAutorizaEliminarTres
        {
            get { return this._usuarioAutorizaEliminarTres; }
            set
            {
                this._usuarioAutorizaEliminarTres = value;
                RaisePropertyChange("UsuarioAutorizaEliminarTres");

            }
        }
        

        public bool PuedeActualizarComprobantes
        {
            get { return this._puedeActualizarComprobantes; }
            set
            {
                this._puedeActualizarComprobantes = value;
                RaisePropertyChange("PuedeActualizarComprobantes");
            }

        }
        
        /// <summary>
        /// The three Cancelar slots are filled independently. Nothing here requires Uno before Dos,
        /// or rejects the same UsuarioDTO in two slots. The Eliminar, Compras and Credito groups
        /// behave the same way.
        /// </summary>
        public UsuarioDTO UsuarioAutorizaCancelarUno
        {
            get { return this._usuarioAutorizaCancelarUno; }
            set
            {
                this._usuarioAutorizaCancelarUno = value;
                RaisePropertyChange("UsuarioAutorizaCancelarUno");
            }

        }

        public UsuarioDTO UsuarioAutorizaCancelarDos
        {
            get { return this._usuarioAutorizaCancelarDos; }
            set
            {
                this._usuarioAutorizaCancelarDos = value;
                RaisePropertyChange("UsuarioAutorizaCancelarDos");
            }

        }

        public UsuarioDTO UsuarioAutorizaCancelarTres
        {
            get { return this._usuarioAutorizaCancelarTres; }
            set
            {
                this._usuarioAutorizaCancelarTres = value;
                RaisePropertyChange("UsuarioAutorizaCancelarTres");
            }

        }
        
        public UsuarioDTO UsuarioAutorizaComprasUno
        {
            get { return this._usuarioAutorizaComprasUno; }
            set
            {
                this._usuarioAutorizaComprasUno = value;
                RaisePropertyChange("UsuarioAutorizaComprasUno");
            }

        }

        public UsuarioDTO UsuarioAutorizaComprasDos
        {
            get { return this._usuarioAutorizaComprasDos; }
            set
            {
                this._usuarioAutorizaComprasDos = value;
                RaisePropertyChange("UsuarioAutorizaComprasDos");
            }

        }

        public UsuarioDTO UsuarioAutorizaComprasTres
        {
            get { return this._usuarioAutorizaComprasTres; }
            set
            {
                this._usuarioAutorizaComprasTres = value;
                RaisePropertyChange("UsuarioAutorizaComprasTres");
            }

        }

        public AreaEmpresa AreaEmpresa
        {
            get { return this._areaEmpresa; }
            set
            {
                this._areaEmpresa = value;
                RaisePropertyChange("AreaEmpresa");
            }
        }

        /// <summary>
        /// Plain int with no uniqueness or range check, so two instances may carry the same Id.
        /// </summary>
        public int Id
        {
            get { return this._id; }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return this._clave; }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// The constructor assigns a new empty SucursalDTO here, so Sucursal is non-null on a new
        /// instance, while SucursalPertenece is left unassigned.
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return this._sucursal; }
            set 
            { 
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public SucursalDTO SucursalPertenece
        {
            get { return this._sucursalPertenece; }
            set
            {
                this._sucursalPertenece = value;
                RaisePropertyChange("SucursalPertenece");
            }
        }

        public EmpresaDTO Empresa
        {
            get { return this._empresa; }
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Nombre
        { 
            get { return this._nombre; }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        public string NombreCorto
        {
            get { return this._nombreCorto; }
            set
            {
                this._nombreCorto = value;
                RaisePropertyChange("NombreCorto");
            }
        }
        public string Rfc
        {
            get { return this._rfc; }
            set
            {
                this._rfc = value;
                RaisePropertyChange("Rfc");
            }
        }
        public string Curp
        {
            get { return this._curp; }
            set
            {
                this._curp = value;
                RaisePropertyChange("Curp");
            }
        }

        public Direccion Direccion
        {
            get { return this._direccion; }
            set
            {
                this._direccion = value;
                RaisePropertyChange("Direccion");
            }
        }

        public TipoPersonaSAT TiposPersonasSAT
        {
            get { return this._tiposPersonasSAT; }
            set
            {
                this._tiposPersonasSAT = value;
                RaisePropertyChange("TiposPersonasSAT");
            }
        }
        
        public TipoUsuario TipoUsuario
        {
            get { return this._tipoUsuario; }
            set
            {
                this._tipoUsuario = value;
                RaisePropertyChange("TipoUsuario");
            }
        }
       
        public UsuarioDTO UsuarioCabecera
        {
            get { return this._usuarioCabecera; }
            set
            {
                this._usuarioCabecera = value;
                RaisePropertyChange("UsuarioCabecera");
            }
        }
       
        /// <summary>
        /// A free-form string. No code here links it to the payroll fields inside
        /// InformacionGenerica.
        /// </summary>
        public string CodigoNomina
        {
            get { return this._codigoNomina; }
            set
            {
                this._codigoNomina = value;
                RaisePropertyChange("CodigoNomina");
            }
        }
       
        /// <summary>
        /// The constructor puts a new InformacionGenerica here, and that object's constructor
        /// leaves all its fields at their defaults. On a fresh Usuario, InformacionGenerica.Banco
        /// therefore reads null and its flags read false.
        /// </summary>
        public InformacionGenerica InformacionGenerica
        {
            get { return this._informacionGenerica; }
            set
            {
                this._informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public string ClaveAcceso 
        {
            get { return this._claveAcceso; }
            set
            {
                this._claveAcceso = value;
                RaisePropertyChange("ClaveAcceso");
            }
        }

        public string Contrasena
        {
            get { return this._contrasena; }
            set
            {
                this._contrasena = value;
                RaisePropertyChange("Contrasena");
            }
        }

        public string ContrasenaAut
        {
            get { return this._contrasenaAut; }
            set
            {
                this._contrasenaAut = value;
                RaisePropertyChange("ContrasenaAut");
            }
        }

        public DateTime? FechaContrasena
        {
            get { return this._fechaContrasena; }
            set
            {
                this._fechaContrasena = value;
                RaisePropertyChange("FechaContrasena");
            }
        }

        /// <summary>
        /// Created empty by the constructor, so Perfil is non-null on a new instance until a caller
        /// replaces it or sets it to null.
        /// </summary>
        public Perfil Perfil
        {
            get { return this._perfil; }
            set
            {
                this._perfil = value;
                RaisePropertyChange("Perfil");
            }
        }
        
        public ListaSucursalDTO Sucursales
        {
            get { return this._sucusales; }
            set
            {
                this._sucusales = value;
                RaisePropertyChange("Sucursales");
            }
        }

        /// <summary>
        /// Not created by the constructor, unlike Perfil and Sucursales.
        /// </summary>
        public Ruta Ruta 
        {
            get { return this._ruta; }
            set
            {
                this._ruta = value;
                RaisePropertyChange("Ruta");
            }
        }

        /// <summary>
        /// The single nullable PresupuestoVenta and the PresupuestosVentas list are separate.
        /// Setting one does not change the other, and the same holds for PresupuestoTrab and
        /// PresupuestosTrabajosRealizados.
        /// </summary>
        public int? PresupuestoVenta 
        {
            get { return this._presupuestoVenta; }
            set
            {
                this._presupuestoVenta = value;
                RaisePropertyChange("PresupuestoVenta");
            }
        }

        public int? PresupuestoTrab 
        {
            get { return this._presupuestoTrab; }
            set
            {
                this._presupuestoTrab = value;
                RaisePropertyChange("PresupuestoTrab");
            }
        }

        /// <summary>
        /// A stored flag only. Assigning Rfc does not recompute it, so it keeps whatever value was
        /// last set.
        /// </summary>
        public bool RfcValido
        {
            get { return this._RfcValido; }
            set 
            {
                this._RfcValido = value;
                RaisePropertyChange("RfcValido");
            }
        }

        /// <summary>
        /// Replacing the whole list raises only "Contactos". The three ContactoNRender properties
        /// that read this list are not announced by this setter.
        /// </summary>
        public ListaContacto Contactos
        {
            get { return this._contactos; }
            set
            {
                this._contactos = value;
                RaisePropertyChange("Contactos");
            }
        }

        /// <summary>
        /// Accepts any IList&lt;Presupuesto&gt;, including null, which replaces the list the
        /// constructor created.
        /// </summary>
        public IList<Presupuesto> PresupuestosVentas
        {
            get { return this._presupuestosVentas; }
            set
            {
                this._presupuestosVentas = value;
                RaisePropertyChange("PresupuestosVentas");
            }
        }

        public IList<Presupuesto> PresupuestosTrabajosRealizados
        {
            get { return this._presupuestosTrabajosRealizados; }
            set
            {
                this._presupuestosTrabajosRealizados = value;
                RaisePropertyChange("PresupuestosTrabajosRealizados");
            }
        }

        public string Conn
        {
            get { return this._conn; }
            set 
            {
                this._conn = value;
                RaisePropertyChange("Conn");
            }
        }

        public string Ip
        {
            get { return this._ip; }
            set 
            {
                this._ip = value;
                RaisePropertyChange("Ip");
            }
        }

        /// <summary>
        /// EnLinea also drives EnLineaRender, but this setter raises only "EnLinea", not
        /// "EnLineaRender".
        /// </summary>
        public bool EnLinea
        {
            get { return this._enLinea; }
            set 
            {
                this._enLinea = value;
                RaisePropertyChange("EnLinea");
            }
        }
        #region Disponibles
        /// <summary>
        /// The getter never creates a Disponible, so reading a slot that was never set returns
        /// null.
        /// </summary>
        public Disponible Disponible1
        {
            get { return this._disponible1; }
            set 
            {
                if (this._disponible1 == null)
                {
                    this._disponible1 = new Disponible();
                }
                // Whatever the null branch above did, this assignment leaves the field holding
                // exactly the assigned value, null included. The same holds for Disponible2
                // through Disponible9.
                this._disponible1 = value;
                RaisePropertyChange("Disponible1");
            }
        }

        public Disponible Disponible2
        {
            get { return this._disponible2; }
            set 
            {
                if (this._disponible2 == null)
                {
                    this._disponible2 = new Disponible();
                }
                this._disponible2 = value;
                RaisePropertyChange("Disponible2");
            }
        }

        public Disponible Disponible3
        {
            get { return this._disponible3; }
            set 
            {

                if (this._disponible3 == null)
                {
                    this._disponible3 = new Disponible();
                }
                this._disponible3 = value;
                RaisePropertyChange("Disponible3");
            }
        }

        public Disponible Disponible4
        {
            get { return this._disponible4; }
            set 
            {
                if (this._disponible4 == null)
                {
                    this._disponible4 = new Disponible();
                }
                this._disponible4 = value;
                RaisePropertyChange("Disponible4");
            }
        }

        public Disponible Disponible5
        {
            get { return this._disponible5; }
            set 
            {
                if (this._disponible5 == null)
                {
                    this._disponible5 = new Disponible();
                }
                this._disponible5 = value;
                RaisePropertyChange("Disponible5");
            }
        }

        public Disponible Disponible6
        {
            get { return this._disponible6; }
            set 
            {
                if (this._disponible6 == null)
                {
                    this._disponible6 = new Disponible();
                }
                this._disponible6 = value;
                RaisePropertyChange("Disponible6");
            }
        }

        public Disponible Disponible7
        {
            get { return this._disponible7; }
            set 
            {
                if (this._disponible7 == null)
                {
                    this._disponible7 = new Disponible();
                }
                this._disponible7 = value;
                RaisePropertyChange("Disponible7");
            }
        }

        public Disponible Disponible8
        {
            get { return this._disponible8; }
            set 
            {
                if (this._disponible8 == null)
                {
                    this._disponible8 = new Disponible();
                }
                this._disponible8 = value;
                RaisePropertyChange("Disponible8");
            }
        }

        public Disponible Disponible9
        {
            get { return this._disponible9; }
            set 
            {
                if (this._disponible9 == null)
                {
                    this._disponible9 = new Disponible();
                }
                // Same store-then-raise order as the other slots, written on one line.
                this._disponible9 = value; RaisePropertyChange("Disponible9");
            }
        }

        #endregion

        public TipoPoliza PermisoPoliza
        {
            get { return this._permisoPoliza; }
            set
            {
                this._permisoPoliza = value;
                RaisePropertyChange("PermisoPoliza");
            }
        }



        #region Renderizado
        /// <summary>
        /// Renderizar la hora de expiración de la sesión
        /// </summary>
        public string HoraInicioSesion
        {
            get 
            {
                // "hh" is the 12-hour clock and "tt" is the current culture's AM/PM designator.
                // Under an English culture, 14:05:09 formats as "02:05:09 PM", and an unset value
                // (DateTime.MinValue) gives "12:00:00 AM". A culture with no designator produces
                // no text for "tt", which leaves a trailing space.
                return UltimaHoraActualizacion.ToString("hh:mm:ss tt"); 
            }
        }

        public string EnLineaRender
        {
            get
            {
                // Chooses between two relative image paths based only on EnLinea: true gives
                // accept.png, false gives quis.png. No check is made that either file exists.
                if (EnLinea)
                {
                    return "Content/css/iconos/accept.png";
                }
                else
                {
                    return "Content/css/iconos/quis.png";
                }
            }
        }

        /// <summary>
        /// EliminarRender and EnviarMensajeRender return fixed paths, the same for every instance
        /// and state.
        /// </summary>
        public string EliminarRender
        {
            get { return "Content/css/iconos/eliminar_sesion.png"; }
        }

        public string EnviarMensajeRender
        {
            get { return "Content/css/iconos/comment_add.png"; }
        }

        /// <summary>
        /// Contacto 1 para el EditGrid de clientes
        /// </summary>
        public string Contacto1Render
        {
            get
            {
                // Both guards return "" instead of failing on a null list or on index 0 of an
                // empty one. On a new Usuario the constructor has already created an empty
                // ListaContacto, so it is the Count check that returns "".
                if (this.Contactos == null)
                {
                    return "";
                }

                if (this.Contactos.Count == 0)
                {
                    return "";
                }

                return this.Contactos[0].ContactoFormatoReporte;

            }
        }

        /// <summary>
        /// Contacto 2 para el EditGrid de clientes
        /// </summary>
        public string Contacto2Render
        {
            get
            {

                if (this.Contactos == null)
                {
                    return "";
                }

                // Needs at least two contacts before reading index 1. With 2 contacts,
                // Contacto1Render and Contacto2Render return formatted text, while Contacto3Render
                // returns "".
                if (this.Contactos.Count < 2)
                {
                    return "";
                }

                return this.Contactos[1].ContactoFormatoReporte;

            }
        }

        /// <summary>
        /// Contacto 3 para el EditGrid de clientes
        /// </summary>
        public string Contacto3Render
        {
            get
            {
                if (this.Contactos == null)
                {
                    return "";
                }

                // Index 2 is read only when Count is 3 or more. Contacts beyond the third never
                // appear in these three render properties.
                if (this.Contactos.Count < 3)
                {
                    return "";
                }

                return this.Contactos[2].ContactoFormatoReporte;
            }
        }

        #endregion

        /// <summary>
        /// SupervisorVenta and the properties below are written on single lines but follow the same
        /// store-then-raise pattern. The constructor assigns none of them.
        /// </summary>
        public UsuarioDTO SupervisorVenta { get { return this._supervisorVenta; } set { this._supervisorVenta = value; RaisePropertyChange("SupervisorVenta"); } }

        public decimal PorcentajeComisionSupervisor { get { return this._porcentajeComisionSupervisor; } set { this._porcentajeComisionSupervisor = value; RaisePropertyChange("PorcentajeComisionSupervisor"); } }

        public UsuarioDTO UsuarioAutorizaCreditoUno { get { return this._usuarioAutorizaCreditoUno; } set { this._usuarioAutorizaCreditoUno = value; RaisePropertyChange("UsuarioAutorizaCreditoUno"); } }

        public UsuarioDTO UsuarioAutorizaCreditoDos { get { return this._usuarioAutorizaCreditoDos; } set { this._usuarioAutorizaCreditoDos = value; RaisePropertyChange("UsuarioAutorizaCreditoDos"); } }

        public UsuarioDTO UsuarioAutorizaCreditoTres { get { return this._usuarioAutorizaCreditoTres; } set { this._usuarioAutorizaCreditoTres = value; RaisePropertyChange("UsuarioAutorizaCreditoTres"); } }
        
        /// <summary>
        /// Field initializers run before the constructor body wherever they are declared.
        /// ComprobantesPuedeCancelar and RutaImagen1 therefore begin as empty strings, while every
        /// other string property here begins as null.
        /// </summary>
        private string _comprobantesPuedeCancelar = "";
        private string _rutaImagen1 = string.Empty;

        /// <summary>
        /// The fields behind these checks have no initializers, so at this point they are null. The
        /// first check for each property creates a new empty object through the public setter,
        /// which also calls RaisePropertyChange. EmpresaPertenece, SucursalPertenece, Ruta, Chofer,
        /// Proveedor, ClienteDescuento, PermisoPoliza, SupervisorVenta, the authorizer slots and
        /// the Disponible slots are not touched here.
        /// </summary>
        public Usuario()
        {
            if (this.AreaEmpresa == null)
            {
                this.AreaEmpresa = new AreaEmpresa();
            }

            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }

            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            if (this.Direccion == null)
            {
                this.Direccion = new Direccion();
            }

            // Same pattern, written without "this."; it still goes through the TiposPersonasSAT
            // setter.
            if (TiposPersonasSAT == null)
            {
                TiposPersonasSAT = new TipoPersonaSAT();
            }

            if (this.TipoUsuario == null)
            {
                this.TipoUsuario = new TipoUsuario();
            }

            if (UsuarioCabecera == null)
            {
                UsuarioCabecera = new UsuarioDTO();
            }

            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }


            if (this.Perfil == null)
            {
                this.Perfil = new Perfil();
            }

            if (this.Sucursales == null)
            {
                this.Sucursales = new ListaSucursalDTO();
            }

            if (this.Contactos == null)
            {
                this.Contactos = new ListaContacto();
            }

            // ListaPresupuesto is assigned to an IList<Presupuesto> property, so it implements
            // that interface. The two budget lists get separate instances, so adding to one does
            // not affect the other.
            if (this.PresupuestosVentas == null)
            {
                this.PresupuestosVentas = new ListaPresupuesto();
            }

            if (this.PresupuestosTrabajosRealizados == null)
            {
                this.PresupuestosTrabajosRealizados = new ListaPresupuesto();
            }

            if (this.Direccion == null)
            {
                this.Direccion = new Direccion();
            }
        }
    }
}
