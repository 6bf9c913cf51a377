/*
 * Stores one profile's settings as flags, integers, a decimal, free-text strings and two menu
 * lists, each behind its own property. Most setters write the backing field and then call the
 * inherited RaisePropertyChange with that property's name as a string literal; a few only write
 * the field. The constructor only makes sure Menus is an empty list, so MenusCRM and every string
 * start as null, every flag as false and every number as zero. No setter checks its input or
 * compares it with the old value, and no property reads or adjusts another, so the class enforces
 * no relation between the values.
 */
using System.Collections.Generic;
using System.Collections;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Perfil relies on PropertyChange only for RaisePropertyChange, which it calls with the name
    /// of the property that was just assigned.
    /// </summary>
    public class Perfil:PropertyChange
    {
        /// <summary>
        /// Gives a new profile an empty, writable Menus list, so callers can add PerfilMenu items
        /// without a null check; every other member keeps its default value: false, zero, or null
        /// for strings and for MenusCRM.
        /// </summary>
        public Perfil()
        {
            // Reads through the Menus getter; nothing in this class assigns _menus earlier, so on
            // a new instance this branch is taken and the list is created.
            if(Menus==null)
            {
                // Assigning through the setter rather than the field means
                // RaisePropertyChange("Menus") already runs inside the constructor, while the
                // object is still being built.
                this.Menus = new List<PerfilMenu>();
            }
        }

        /// <summary>
        /// _id and _clave are separate integers; nothing in the class ties one to the other, and
        /// both hold 0 until assigned.
        /// </summary>
        private int _id;
        private int _clave;
        /// <summary>
        /// _nombre starts as null, and Nombre stores null or empty text without any check.
        /// </summary>
        private string _nombre;
        /// <summary>
        /// _nivel is a plain int with no range check, so negative or very large values are stored
        /// as given.
        /// </summary>
        private int _nivel;
        private bool _otrasOpciones;
        private bool _bloquearFolio;
        private bool _modificaUltimoFolioEmitido;
        private bool _imprimirComprobantes;
        /// <summary>
        /// Backing list for Menus; the constructor fills it with an empty List&lt;PerfilMenu&gt;,
        /// but the setter also accepts null, so a caller can still clear it.
        /// </summary>
        private IList<PerfilMenu> _menus;
        /// <summary>
        /// Unlike _menus, this list is never created here; MenusCRM returns null until something
        /// assigns it, so code that iterates it must allow for null.
        /// </summary>
        private IList<PerfilMenuCRM> _menusCRM;
        /// <summary>
        /// The string fields, starting with this one, are stored verbatim; the class does not
        /// parse, split or trim them, so their format is set by the code that writes and reads
        /// them.
        /// </summary>
        private string _tiposComprobantes;
        private string _tiposComprobantesCompra;
        private string _tiposConceptosInventarios;
        private string _seriesVenta;
        private string _seriesCompra;
        private bool _consolidarInformacion;
        private bool _bloquearTotales;
        private bool _noActualizarOpcionesCredito;
        private bool _permiteImprimirComprobantesCXC;
        private bool _noPuedeModifcarVendedor;
        private bool _aplicarAjustesInventarioFisico;
        private string _claveBaseParaArticulos;
        private string _cuentasInventarioParaTrapasosenTransito;
        private string _cuentasInventarioParaMovimientosInvManuales;
        private bool _aplicarAjustesInventarioFisicoSelectivo;
        /// <summary>
        /// This field's name starts with an upper-case N, unlike its neighbours; only the
        /// NoMostrarCostoEnCapturasInventarioFisico property reads and writes it.
        /// </summary>
        private bool _NoMostrarCostoEnCapturasInventarioFisico;
        private bool _noModificarCapturasInventarioFisicoFechasAnteriores;
        private bool _noUsarCosto;
        private bool _noUsarCostoCompra;
        private bool _noColsultarArticuloPorSucursal;
        private bool _solicitarSucursalAfectaInventarioEnFacturas;
        private bool _accesoCRM;
        private bool _tableroCRM;
        private bool _cicloVentaCRM;
        private bool _embudoVentaCRM;
        private bool _monitorVentasCRM;
        private bool _indicadoresCRM;
        private bool _eliminarProduccionesNoAplicadas;
        private bool _eliminarProduccionesAplicadas;
        private bool _editarReferenciadeProduccionesAplicadas;
        private bool _aplicarProducciones;
        private bool _verSoloPedidosParaAutorizar;
        private bool _verSoloPedidosListosParaFacturar;
        private bool _accesoWeb;
        private bool _soloRelacionarMisXMLS;
        private bool _relacionarXmlsDeCualquiera;
        private bool _pagarXmls;
        private bool _cambiarVendedorTrabajador;
        private bool _bloquearPreciosVentas;
        private bool _puedeImprimirRemisiones;
        private bool _mostrarComprobantesPendientes;
        private bool _mostrarPromesasPagosCliente;
        private bool _comprobantesPendPorUsuarioSesion;
        private bool _comprobantesPendPorSucursalSesion;
        private bool _bloquearDescuentosVentas;
        private string _tiposComprobanteParaCompPend;
        private bool _editarMensajeGenCompPend;
        private bool _mostrarTableroAlertaVehiculo;
        private bool _noPuedeDesaplicarProduccion;
        private string _categoriasPermiso;
        private string _lineaMayorPermiso;
        private bool _tienePermisoAInterfazVentas;
        private bool _puedeAgregarPredefinidosReporte;
        private bool _puedeDarMantenimientoMotivosRegresoMaterial;
        private string _tieneAccesoAListas;
        private bool _existenciaSucursalesEnConsultaPorArt;
        private string _rangoClavesProveedores;
        /// <summary>
        /// An int rather than a flag, so it can hold more than two states; the setter stores any
        /// value, and 0 is what a new profile has.
        /// </summary>
        private int _permisoTipoProveedoresServicios;
        private bool _mostrarCorteCajaResumido;
        private bool _mostrarTableroOrdenesTrabajo;
        private bool _soloModificarEntregarPorNuestraCuenta;
        private bool _mostrarPromesasPagosPorUsuario;
        private string _cuentasVentas;
        private bool _noActualizarCorteCajaCerrado;
        private bool _verApartadosProduccion;
        private bool _crearEditarApartadosProduccion;
        private bool _eliminarApartadosUsuarioSesion;
        private bool _eliminarApartadosProduccion;
        private bool _tableroInformacionEmpresarial;
        private bool _editarApartadosProduccion;
        /// <summary>
        /// No lower or upper bound is applied to this count; a new profile starts at 0.
        /// </summary>
        private int _numeroProspectosMensuales;
        private bool _recibirCorreosABCApartados;
        private bool _puedeDesbloquearCortes;
        private bool _recibeFacturasCreditoCorteCaja;
        private bool _mostrarUtilArtEnCotizacion;
        private bool _mostrarMonitorDocumentosVentas;
        private bool _mostrarMonitorDocumentosdeOperacionenProceso;
        private bool _noTerminarOrdenesDeTrabajo;
        private bool _noVerCorteSucursales;
        private bool _puedeAsignarImportePagadoREP;
        private bool _cancelaPUEnoPagadosDia17;
        private bool _poderModificarTCenAntiguedadSaldos;
        private bool _poderModificarTCenAntiguedadSaldosCXC;
        private string _tiposPolizasPermiso;
        private bool _noModificarPolizasDelDia;
        private bool _noModificarPolizasDelejercicio;
        private bool _noVerPolizaDeOtrosUsuarios;
        private bool _modificaTodasPolizasDelEjercicio;
        private bool _modificaSoloMesActualPolizasDelEjercicio;
        /// <summary>
        /// Defaults to 0 and is stored without range checking, so a negative month count is kept as
        /// written.
        /// </summary>
        private int _numeroMesesModificarPolizasDelEjercicio;
        private bool _puedeModificarNumeroNomina;
        private bool _noActualizarOpcionesCreditoCXP;
        private bool _noGuardarPorRenglon;
        private bool _noGuardarPolizasDescuadradas;
        private bool _bloquearPolizaApertura;
        private string _fechasMinimoProceso;
        private bool _noMostrarCostosEnReportedeExistencias;
        private bool _puedeAprobarSolicitudNC;
        private bool _puedeAutorizarSolicitudNC;
        private bool _puedeRechazarSolicitudNC;
        private bool _esGerente;
        private bool _modificaEstadoSolNotaCredito;
        private bool _puedeEliminarPagosCxc;
        private bool _soloAutorizarSolicitudesCancelacionPorSucursalPertenece;
        private bool _permitirAgregarDescuentoCliente;
        private bool _noActualizarListasPrecios;
        private string _tiposCCostoParaOrigDestPermitidos;
        private bool _accesoTableroDireccion;
        private bool _accesoTableroDireccionTesoreria;
        private bool _accesoTableroDireccionVentas;
        private bool _puedeEliminarPrecarga;
        private bool _accesoTableroDireccionCompras;
        private bool _accesoTableroDireccionCarteras;
        private bool _accesoTableroDireccionBancos;
        private bool _noPermiteCambiarEstadoCorteCaja;
        /// <summary>
        /// A decimal keeps the amount exact, without binary rounding; the class applies no scaling,
        /// so the value read back equals the value written, e.g. 12.5 stays 12.5.
        /// </summary>
        private decimal _limiteEnMilesCompra;
        private bool _noAfectaListaPrecio;
        private bool _noAlertarArtProvAsignado;
        private bool _activarPrecioFijoArticulo;
        private bool _activarPoliticaDescuento;
        private bool _verPedidosFacturasPorVencerVigencia;
        private bool _capturaPolizasExtraLibros;
        private bool _noPuedeReemplazarPolizasExistentes;
        private bool _puedePagarCXPSinFacturas;
        private bool _aplicaComisionVenta;
        private bool _bloquearComprobantesProduccion;
        private bool _bloquearAltaTiposCajaChica;
        private bool _puedeModificarDireccionFactura;

        /// <summary>
        /// A month count held in a plain int; it is independent of
        /// ModificaSoloMesActualPolizasDelEjercicio and ModificaTodasPolizasDelEjercicio, since
        /// nothing here reads or adjusts one from another.
        /// </summary>
        public int NumeroMesesModificarPolizasDelEjercicio
        {
            get { return _numeroMesesModificarPolizasDelEjercicio; }
            // Setter order used throughout: the field is written first and RaisePropertyChange is
            // called second, so anything that reads the property during that call gets the new
            // value. There is no equality check, so writing the value it already holds still makes
            // the call.
            set { _numeroMesesModificarPolizasDelEjercicio = value; RaisePropertyChange("NumeroMesesModificarPolizasDelEjercicio"); }

        }
        /// <summary>
        /// This flag and ModificaTodasPolizasDelEjercicio can both be true at once; the class does
        /// not make them exclusive.
        /// </summary>
        public bool ModificaSoloMesActualPolizasDelEjercicio
        {
            get { return _modificaSoloMesActualPolizasDelEjercicio; }
            set { _modificaSoloMesActualPolizasDelEjercicio = value; RaisePropertyChange("ModificaSoloMesActualPolizasDelEjercicio"); }

        }
        public bool ModificaTodasPolizasDelEjercicio
        {
            get { return _modificaTodasPolizasDelEjercicio; }
            set { _modificaTodasPolizasDelEjercicio = value; RaisePropertyChange("ModificaTodasPolizasDelEjercicio"); }

        }
        public bool NoVerPolizaDeOtrosUsuarios
        {
            get { return _noVerPolizaDeOtrosUsuarios; }
            set { _noVerPolizaDeOtrosUsuarios = value; RaisePropertyChange("NoVerPolizaDeOtrosUsuarios"); }

        }
        /// <summary>
        /// The literal passed to RaisePropertyChange repeats the property name exactly, including
        /// the lower-case 'ejercicio'; a rename has to change both, or they stop matching.
        /// </summary>
        public bool NoModificarPolizasDelejercicio
        {
            get { return _noModificarPolizasDelejercicio; }
            set { _noModificarPolizasDelejercicio = value; RaisePropertyChange("NoModificarPolizasDelejercicio"); }

        }
        public bool NoModificarPolizasDelDia
        {
            get { return _noModificarPolizasDelDia; }
            set { _noModificarPolizasDelDia = value; RaisePropertyChange("NoModificarPolizasDelDia"); }

        }
        public bool NoActualizarOpcionesCreditoCXP
        {
            get { return _noActualizarOpcionesCreditoCXP; }
            set { _noActualizarOpcionesCreditoCXP = value; RaisePropertyChange("NoActualizarOpcionesCreditoCXP"); }

        }
        public bool NoGuardarPorRenglon
        {
            get { return _noGuardarPorRenglon; }
            set { _noGuardarPorRenglon = value; RaisePropertyChange("NoGuardarPorRenglon"); }

        }
        public bool NoGuardarPolizasDescuadradas
        {
            get { return _noGuardarPolizasDescuadradas; }
            set { _noGuardarPolizasDescuadradas = value; RaisePropertyChange("NoGuardarPolizasDescuadradas"); }

        }
        public bool BloquearPolizaApertura
        {
            get { return _bloquearPolizaApertura; }
            set { _bloquearPolizaApertura = value; RaisePropertyChange("BloquearPolizaApertura"); }

        }
        /// <summary>
        /// Kept as one string with no date parsing or validation; null and any text are accepted.
        /// </summary>
        public string FechasMinimoProceso
        {
            get { return _fechasMinimoProceso; }
            set { _fechasMinimoProceso = value; RaisePropertyChange("FechasMinimoProceso"); }
        }
        /// <summary>
        /// This setter writes the field without calling RaisePropertyChange, so assigning it
        /// produces no notification, unlike most of the surrounding properties.
        /// </summary>
        public bool NoMostrarCostosEnReportedeExistencias
        {
            get { return _noMostrarCostosEnReportedeExistencias; }
            set { _noMostrarCostosEnReportedeExistencias = value; }
        }
        /// <summary>
        /// A flag stored like the others; changing it does not grant or remove any other value in
        /// this class.
        /// </summary>
        public bool EsGerente
        {
            get { return _esGerente; }
            set { this._esGerente=value; RaisePropertyChange("EsGerente");}
        }
        /// <summary>
        /// PuedeRechazarSolicitudNC, PuedeAutorizarSolicitudNC and PuedeAprobarSolicitudNC share
        /// the form without a notification: the field is updated, but RaisePropertyChange is not
        /// called.
        /// </summary>
        public bool PuedeRechazarSolicitudNC
        {
            get { return _puedeRechazarSolicitudNC; }
            set { _puedeRechazarSolicitudNC = value; }
        }
        public bool PuedeAutorizarSolicitudNC
        {
            get { return _puedeAutorizarSolicitudNC; }
            set { _puedeAutorizarSolicitudNC = value; }
        }
        public bool PuedeAprobarSolicitudNC
        {
            get { return _puedeAprobarSolicitudNC; }
            set { _puedeAprobarSolicitudNC = value; }
        }

        /// <summary>
        /// The single-line properties from here on work the same as the multi-line ones: the field
        /// is assigned, then RaisePropertyChange is called with the matching name.
        /// </summary>
        public bool ModificaEstadoSolNotaCredito { get { return _modificaEstadoSolNotaCredito; } set { _modificaEstadoSolNotaCredito = value; RaisePropertyChange("ModificaEstadoSolNotaCredito"); } }
        public bool PuedeEliminarPagosCxc { get { return _puedeEliminarPagosCxc; } set { _puedeEliminarPagosCxc = value; RaisePropertyChange("PuedeEliminarPagosCxc"); } }

        public bool SoloAutorizarSolicitudesCancelacionPorSucursalPertenece { get { return _soloAutorizarSolicitudesCancelacionPorSucursalPertenece; } set { _soloAutorizarSolicitudesCancelacionPorSucursalPertenece = value; RaisePropertyChange("SoloAutorizarSolicitudesCancelacionPorSucursalPertenece"); } }
        public bool PermitirAgregarDescuentoCliente { get { return _permitirAgregarDescuentoCliente; } set { this._permitirAgregarDescuentoCliente = value; RaisePropertyChange("PermitirAgregarDescuentoCliente"); } }

        public bool NoActualizarListasPrecios { get { return _noActualizarListasPrecios; } set { _noActualizarListasPrecios = value; RaisePropertyChange("NoActualizarListasPrecios"); } }

        /// <summary>
        /// Another setter with no RaisePropertyChange call; the text is kept verbatim, and changes
        /// to it are not announced.
        /// </summary>
        public string TiposCCostoParaOrigDestPermitidos { get { return _tiposCCostoParaOrigDestPermitidos; } set { _tiposCCostoParaOrigDestPermitidos = value; } }

        public bool PuedeModificarNumeroNomina { get { return _puedeModificarNumeroNomina; } set { this._puedeModificarNumeroNomina = value; RaisePropertyChange("PuedeModificarNumeroNomina"); } }
        /// <summary>
        /// The literal "NoPuedeModifcarVendedor" keeps the exact spelling of the property name;
        /// changing the spelling in only one of the two places would make them disagree.
        /// </summary>
        public bool NoPuedeModifcarVendedor{
            get {return _noPuedeModifcarVendedor;}
            set { _noPuedeModifcarVendedor = value; RaisePropertyChange("NoPuedeModifcarVendedor");} 
        }
        /// <summary>
        /// Text is kept as assigned, null included; nothing here splits it into individual types.
        /// </summary>
        public string TiposPolizasPermiso
        {
            get { return _tiposPolizasPermiso; }
            set {  _tiposPolizasPermiso = value; RaisePropertyChange("TiposPolizasPermiso");}
        }

        /// <summary>
        /// The AccesoTableroDireccion flags are independent: turning AccesoTableroDireccion off
        /// does not clear the Tesoreria, Ventas, Compras, Carteras or Bancos variants.
        /// </summary>
        public bool AccesoTableroDireccion { get { return _accesoTableroDireccion; } set { _accesoTableroDireccion = value; RaisePropertyChange("AccesoTableroDireccion"); } }
        public bool AccesoTableroDireccionTesoreria { get { return _accesoTableroDireccionTesoreria; } set { _accesoTableroDireccionTesoreria = value; RaisePropertyChange("AccesoTableroDireccionTesoreria"); } }
        public bool AccesoTableroDireccionVentas
        {
            get { return _accesoTableroDireccionVentas; }
            set { _accesoTableroDireccionVentas = value; RaisePropertyChange("AccesoTableroDireccionVentas"); }
        }
        public bool PuedeEliminarPrecarga
        {
            get { return _puedeEliminarPrecarga; }
            set { _puedeEliminarPrecarga = value; RaisePropertyChange("PuedeEliminarPrecarga"); }
        }

        public bool AccesoTableroDireccionCompras
        {
            get { return _accesoTableroDireccionCompras; }
            set { _accesoTableroDireccionCompras = value; RaisePropertyChange("AccesoTableroDireccionCompras"); }
        }

        public bool AccesoTableroDireccionCarteras
        {
            get { return _accesoTableroDireccionCarteras; }
            set { _accesoTableroDireccionCarteras = value; RaisePropertyChange("AccesoTableroDireccionCarteras"); }
        }

        public bool AccesoTableroDireccionBancos
        {
            get { return _accesoTableroDireccionBancos; }
            set { _accesoTableroDireccionBancos = value; RaisePropertyChange("AccesoTableroDireccionBancos"); }
        }

        /// <summary>
        /// Two separate flags share this stem, one plain and one ending in CXC; each raises its own
        /// name, so they show up as distinct changes.
        /// </summary>
        public bool PoderModificarTCenAntiguedadSaldos
        {
            get { return _poderModificarTCenAntiguedadSaldos; }
            set { _poderModificarTCenAntiguedadSaldos = value; RaisePropertyChange("PoderModificarTCenAntiguedadSaldos"); }
        }

        public bool PoderModificarTCenAntiguedadSaldosCXC
        {
            get { return _poderModificarTCenAntiguedadSaldosCXC; }
            set { _poderModificarTCenAntiguedadSaldosCXC = value; RaisePropertyChange("PoderModificarTCenAntiguedadSaldosCXC"); }
        }
        public bool CancelaPUEnoPagadosDia17
        {
            get { return _cancelaPUEnoPagadosDia17; }
            set { _cancelaPUEnoPagadosDia17 = value; RaisePropertyChange("CancelaPUEnoPagadosDia17"); }
        }
        public bool PuedeAsignarImportePagadoREP
        {
            get { return _puedeAsignarImportePagadoREP; }
            set { _puedeAsignarImportePagadoREP = value; RaisePropertyChange("PuedeAsignarImportePagadoREP"); }
        }
        public bool NoVerCorteSucursales
        {
            get { return _noVerCorteSucursales; }
            set { _noVerCorteSucursales = value; RaisePropertyChange("NoVerCorteSucursales"); }
        }
        public bool NoTerminarOrdenesDeTrabajo
        {
            get { return _noTerminarOrdenesDeTrabajo; }
            set { _noTerminarOrdenesDeTrabajo = value; RaisePropertyChange("NoTerminarOrdenesDeTrabajo"); }
        }
        public bool MostrarMonitorDocumentosVentas
        {
            get { return _mostrarMonitorDocumentosVentas; }
            set { _mostrarMonitorDocumentosVentas = value; RaisePropertyChange("MostrarMonitorDocumentosVentas"); }
        }
        public bool MostrarMonitorDocumentosdeOperacionenProceso
        {
            get { return _mostrarMonitorDocumentosdeOperacionenProceso; }
            set { _mostrarMonitorDocumentosdeOperacionenProceso = value; RaisePropertyChange("MostrarMonitorDocumentosdeOperacionenProceso"); }
        }
        public bool MostrarUtilArtEnCotizacion
        {
            get { return _mostrarUtilArtEnCotizacion; }
            set { _mostrarUtilArtEnCotizacion = value; RaisePropertyChange("MostrarUtilArtEnCotizacion"); }
        }
        public bool RecibeFacturasCreditoCorteCaja
        {
            get { return _recibeFacturasCreditoCorteCaja; }
            set { _recibeFacturasCreditoCorteCaja = value; RaisePropertyChange("RecibeFacturasCreditoCorteCaja"); }
        }

        public bool PuedeDesbloquearCortes
        {
            get { return _puedeDesbloquearCortes; }
            set { _puedeDesbloquearCortes = value; RaisePropertyChange("PuedeDesbloquearCortes"); }
        }
        public bool RecibirCorreosABCApartados
        {
            get { return _recibirCorreosABCApartados; }
            set { _recibirCorreosABCApartados = value; RaisePropertyChange("RecibirCorreosABCApartados"); }
        }
        /// <summary>
        /// Stored as given; a negative count is not rejected.
        /// </summary>
        public int NumeroProspectosMensuales
        {
            get { return _numeroProspectosMensuales; }
            set { this._numeroProspectosMensuales = value; RaisePropertyChange("NumeroProspectosMensuales"); }
        }

        /// <summary>
        /// EditarApartadosProduccion and CrearEditarApartadosProduccion are separate fields;
        /// setting one leaves the other unchanged.
        /// </summary>
        public bool EditarApartadosProduccion
        {
            get { return _editarApartadosProduccion; }
            set { _editarApartadosProduccion = value; RaisePropertyChange("EditarApartadosProduccion"); }
        }
        public bool TableroInformacionEmpresarial
        {
            get { return _tableroInformacionEmpresarial; }
            set { _tableroInformacionEmpresarial = value; RaisePropertyChange("TableroInformacionEmpresarial"); }
        }

        public bool VerApartadosProduccion
        {
            get { return _verApartadosProduccion; }
            set { this._verApartadosProduccion = value; RaisePropertyChange("VerApartadosProduccion"); }
        }

        public bool CrearEditarApartadosProduccion
        {
            get { return _crearEditarApartadosProduccion; }
            set { _crearEditarApartadosProduccion = value; RaisePropertyChange("CrearEditarApartadosProduccion"); }
        }

        /// <summary>
        /// EliminarApartadosUsuarioSesion and EliminarApartadosProduccion are likewise independent
        /// flags, so both can be true at once.
        /// </summary>
        public bool EliminarApartadosUsuarioSesion
        {
            get { return _eliminarApartadosUsuarioSesion; }
            set { _eliminarApartadosUsuarioSesion = value; RaisePropertyChange("EliminarApartadosUsuarioSesion"); }
        }

        public bool EliminarApartadosProduccion
        {
            get { return _eliminarApartadosProduccion; }
            set { _eliminarApartadosProduccion = value; RaisePropertyChange("EliminarApartadosProduccion"); }
        }

        /// <summary>
        /// Declared apart from the other CRM flags further down, but it behaves the same way; in
        /// this class none of the CRM flags depends on AccesoCRM.
        /// </summary>
        public bool IndicadoresCRM
        {
            get { return _indicadoresCRM; }
            set { _indicadoresCRM = value; RaisePropertyChange("IndicadoresCRM"); }
        }

        public bool NoActualizarCorteCajaCerrado
        {
            get { return _noActualizarCorteCajaCerrado; }
            set { _noActualizarCorteCajaCerrado = value;RaisePropertyChange("NoActualizarCorteCajaCerrado");}
        }
        /// <summary>
        /// CuentasVentas is free text; no separator or list format is assumed or enforced here.
        /// </summary>
        public string CuentasVentas
        {
            get { return _cuentasVentas; }
            set { _cuentasVentas = value;RaisePropertyChange("CuentasVentas");}
        }
        public bool MostrarPromesasPagosPorUsuario
        {
            get { return _mostrarPromesasPagosPorUsuario; }
            set { _mostrarPromesasPagosPorUsuario = value;RaisePropertyChange("MostrarPromesasPagosPorUsuario");}
        }
        public bool SoloModificarEntregarPorNuestraCuenta
        {
            get { return _soloModificarEntregarPorNuestraCuenta; }
            set { _soloModificarEntregarPorNuestraCuenta = value; RaisePropertyChange("SoloModificarEntregarPorNuestraCuenta"); }
        }
        public bool MostrarTableroOrdenesTrabajo
        {
            get { return _mostrarTableroOrdenesTrabajo; }
            set { _mostrarTableroOrdenesTrabajo = value; RaisePropertyChange("MostrarTableroOrdenesTrabajo"); }
        }
        public bool MostrarCorteCajaResumido
        {
            get { return _mostrarCorteCajaResumido; }
            set {_mostrarCorteCajaResumido=value;RaisePropertyChange("MostrarCorteCajaResumido");}
        }
        /// <summary>
        /// Numeric rather than boolean, so code that tests it compares integers; 0 is the value of
        /// a new profile.
        /// </summary>
        public int PermisoTipoProveedoresServicios
        {
            get { return _permisoTipoProveedoresServicios; }
            set { _permisoTipoProveedoresServicios = value; RaisePropertyChange("PermisoTipoProveedoresServicios"); }
        }
        /// <summary>
        /// Kept as one string; nothing here splits it into bounds or checks their order, so any
        /// text is stored unchanged.
        /// </summary>
        public string RangoClavesProveedores
        {
            get { return _rangoClavesProveedores; }
            set { this._rangoClavesProveedores=value; RaisePropertyChange("RangoClavesProveedores");}
        }
        public bool ExistenciaSucursalesEnConsultaPorArt
        {
            get { return _existenciaSucursalesEnConsultaPorArt; }
            set { _existenciaSucursalesEnConsultaPorArt = value; RaisePropertyChange("ExistenciaSucursalesEnConsultaPorArt"); }
        }
        /// <summary>
        /// This is a string, not a bool, so code that tests it needs a text comparison and has to
        /// allow for null on a new profile.
        /// </summary>
        public string TieneAccesoAListas
        {
            get { return _tieneAccesoAListas; }
            set { _tieneAccesoAListas = value;RaisePropertyChange("TieneAccesoAListas");}
        }
        public bool TienePermisoAInterfazVentas
        {
            get { return _tienePermisoAInterfazVentas; }
            set { _tienePermisoAInterfazVentas = value; RaisePropertyChange("TienePermisoAInterfazVentas"); }
        }
        public bool PuedeAgregarPredefinidosReporte
        {
            get { return _puedeAgregarPredefinidosReporte; }
            set { _puedeAgregarPredefinidosReporte = value; RaisePropertyChange("PuedeAgregarPredefinidosReporte"); }
        }
        public bool PuedeDarMantenimientoMotivosRegresoMaterial
        {
            get { return _puedeDarMantenimientoMotivosRegresoMaterial; }
            set {_puedeDarMantenimientoMotivosRegresoMaterial=value; RaisePropertyChange("PuedeDarMantenimientoMotivosRegresoMaterial");}
        }
        public bool NoPuedeDesaplicarProduccion
        {
            get { return _noPuedeDesaplicarProduccion; }
            set { _noPuedeDesaplicarProduccion = value; RaisePropertyChange("NoPuedeDesaplicarProduccion");}
        }
        /// <summary>
        /// CategoriasPermiso and LineaMayorPermiso both start as null and hold whatever text is
        /// assigned.
        /// </summary>
        public string CategoriasPermiso
        {
            get { return _categoriasPermiso; }
            set { _categoriasPermiso = value; RaisePropertyChange("CategoriasPermiso"); }
        }
        public string LineaMayorPermiso
        {
            get { return _lineaMayorPermiso; }
            set { _lineaMayorPermiso = value; RaisePropertyChange("LineaMayorPermiso"); }
        }
        public bool MostrarTableroAlertaVehiculo
        {
            get { return _mostrarTableroAlertaVehiculo; }
            set {_mostrarTableroAlertaVehiculo=value;RaisePropertyChange("MostrarTableroAlertaVehiculo");}
        }
        public bool EditarMensajeGenCompPend
        {
            get { return _editarMensajeGenCompPend; }
            set { _editarMensajeGenCompPend = value; RaisePropertyChange("EditarMensajeGenCompPend"); }
        }

        public string TiposComprobanteParaCompPend
        {
            get { return _tiposComprobanteParaCompPend; }
            set { _tiposComprobanteParaCompPend = value; RaisePropertyChange("TiposComprobanteParaCompPend"); }
        }
        public bool BloquearDescuentosVentas
        {
            get { return _bloquearDescuentosVentas; }
            set { this._bloquearDescuentosVentas = value; RaisePropertyChange("BloquearDescuentosVentas"); }
        }
        /// <summary>
        /// ComprobantesPendPorSucursalSesion and ComprobantesPendPorUsuarioSesion can both be true;
        /// the class does not choose between them.
        /// </summary>
        public bool ComprobantesPendPorSucursalSesion
        {
            get { return _comprobantesPendPorSucursalSesion; }
            set { _comprobantesPendPorSucursalSesion = value; RaisePropertyChange("ComprobantesPendPorSucursalSesion"); }
        }
        public bool ComprobantesPendPorUsuarioSesion
        {
            get { return _comprobantesPendPorUsuarioSesion; }
            set { _comprobantesPendPorUsuarioSesion = value; RaisePropertyChange("ComprobantesPendPorUsuarioSesion"); }
        }
        public bool MostrarComprobantesPendientes
        {
            get { return _mostrarComprobantesPendientes; }
            set { _mostrarComprobantesPendientes = value; RaisePropertyChange("MostrarComprobantesPendientes"); }
        }
        public bool MostrarPromesasPagosCliente
        {
            get { return _mostrarPromesasPagosCliente; }
            set { _mostrarPromesasPagosCliente = value; RaisePropertyChange("MostrarPromesasPagosCliente"); }
        }

        public bool PuedeImprimirRemisiones
        {
            get { return _puedeImprimirRemisiones; }
            set { _puedeImprimirRemisiones = value; RaisePropertyChange("PuedeImprimirRemisiones"); }
        }
        public bool BloquearPreciosVentas
        {
            get { return _bloquearPreciosVentas; }
            set { _bloquearPreciosVentas = value; 
                RaisePropertyChange("BloquearPreciosVentas");
            }

        }
        public bool CambiarVendedorTrabajador
        {
            get { return _cambiarVendedorTrabajador; }
            set { _cambiarVendedorTrabajador = value; RaisePropertyChange("CambiarVendedorTrabajador"); }

        }

        public bool PagarXmls
        {
            get { return _pagarXmls; }
            set { _pagarXmls = value; RaisePropertyChange("PagarXmls"); }

        }

        /// <summary>
        /// SoloRelacionarMisXMLS and RelacionarXmlsDeCualquiera can hold opposing values at the
        /// same time; neither setter clears the other.
        /// </summary>
        public bool SoloRelacionarMisXMLS
        {
            get { return _soloRelacionarMisXMLS; }
            set { _soloRelacionarMisXMLS = value; RaisePropertyChange("SoloRelacionarMisXMLS"); }

        }

        public bool RelacionarXmlsDeCualquiera
        {
            get { return _relacionarXmlsDeCualquiera; }
            set { _relacionarXmlsDeCualquiera = value; RaisePropertyChange("RelacionarXmlsDeCualquiera"); }

        }
        public bool AccesoWeb
        {
            get { return _accesoWeb; }
            set {_accesoWeb=value;RaisePropertyChange("AccesoWeb");}
        }
        public bool VerSoloPedidosListosParaFacturar
        {
            get { return _verSoloPedidosListosParaFacturar; }
            set { _verSoloPedidosListosParaFacturar = value;RaisePropertyChange("VerSoloPedidosListosParaFacturar");}
        }
        
        public bool VerSoloPedidosParaAutorizar
        {
            get { return _verSoloPedidosParaAutorizar; }
            set {_verSoloPedidosParaAutorizar=value;RaisePropertyChange("VerSoloPedidosParaAutorizar");}
        }
        public bool EliminarProduccionesAplicadas
        {
            get { return _eliminarProduccionesAplicadas; }
            set {_eliminarProduccionesAplicadas=value;RaisePropertyChange("EliminarProduccionesAplicadas");}
        }

        public bool EditarReferenciadeProduccionesAplicadas
        {
            get { return _editarReferenciadeProduccionesAplicadas; }
            set { _editarReferenciadeProduccionesAplicadas = value; RaisePropertyChange("EditarReferenciadeProduccionesAplicadas"); }
        }
        public bool EliminarProduccionesNoAplicadas
        {
            get { return _eliminarProduccionesNoAplicadas; }
            set {_eliminarProduccionesNoAplicadas=value;RaisePropertyChange("EliminarProduccionesNoAplicadas");}
        }
        public bool AplicarProducciones
        {
            get { return _aplicarProducciones; }
            set {_aplicarProducciones=value;RaisePropertyChange("AplicarProducciones");}
        }
        /// <summary>
        /// Id is assigned and announced like any other property; no uniqueness or sign check is
        /// made.
        /// </summary>
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }       
        
        /// <summary>
        /// Clave is a second integer stored apart from Id; changing one does not touch the other.
        /// </summary>
        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public int Nivel
        {
            get { return _nivel; }
            set {
                _nivel = value;
                RaisePropertyChange("Nivel");
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, so adding or removing PerfilMenu items
        /// changes this profile's list directly without calling RaisePropertyChange; only replacing
        /// the whole list through the setter makes that call.
        /// </summary>
        public IList<PerfilMenu> Menus
        {
            get { return _menus; }
            // Accepts null, which removes the empty list the constructor set up.
            set {_menus = value;
                RaisePropertyChange("Menus");
            }
        }

        /// <summary>
        /// Same reference behaviour as Menus, but with no default list: on a new profile this
        /// returns null.
        /// </summary>
        public IList<PerfilMenuCRM> MenusCRM
        {
            get { return _menusCRM; }
            set {_menusCRM=value;RaisePropertyChange("MenusCRM");}
        }

        public bool SolicitarSucursalAfectaInventarioEnFacturas
        {
            get { return _solicitarSucursalAfectaInventarioEnFacturas; }
            set { _solicitarSucursalAfectaInventarioEnFacturas = value; RaisePropertyChange("SolicitarSucursalAfectaInventarioEnFacturas"); }
        }
        
        
        /// <summary>
        /// AccesoCRM does not control MonitorVentasCRM, EmbudoVentaCRM, CicloVentaCRM, TableroCRM
        /// or IndicadoresCRM here; each keeps its own value.
        /// </summary>
        public bool AccesoCRM
        {
            get { return _accesoCRM; }
            set { _accesoCRM = value; RaisePropertyChange("AccesoCRM");}
        }
        public bool MonitorVentasCRM
        {
            get { return _monitorVentasCRM; }
            set { _monitorVentasCRM = value; RaisePropertyChange("MonitorVentasCRM");}
        }
        public bool EmbudoVentaCRM
        {
            get { return _embudoVentaCRM; }
            set { _embudoVentaCRM = value; RaisePropertyChange("EmbudoVentaCRM");}
        }
        public bool CicloVentaCRM
        {
            get { return _cicloVentaCRM; }
            set { _cicloVentaCRM = value; RaisePropertyChange("CicloVentaCRM");}
        }
        public bool TableroCRM
        {
            get { return _tableroCRM; }
            set { _tableroCRM = value; RaisePropertyChange("TableroCRM");}
        }
        

        public bool OtrasOpciones
        {
            get { return _otrasOpciones; }
            set { _otrasOpciones = value;RaisePropertyChange("OtrasOpciones");}
        }
        
        /// <summary>
        /// BloquearFolio and ModificaUltimoFolioEmitido are stored independently, so both can be
        /// true.
        /// </summary>
        public bool BloquearFolio
        {
            get { return _bloquearFolio; }
            set {_bloquearFolio=value; RaisePropertyChange("BloquearFolio");}
        }

        public bool ModificaUltimoFolioEmitido
        {
            get { return _modificaUltimoFolioEmitido; }
            set { _modificaUltimoFolioEmitido = value; RaisePropertyChange("ModificaUltimoFolioEmitido");}
        }

        public bool ImprimirComprobantes
        {
            get { return _imprimirComprobantes; }
            set { _imprimirComprobantes = value; RaisePropertyChange("ImprimirComprobantes"); }
        }

        /// <summary>
        /// TiposComprobantes and TiposComprobantesCompra are separate strings; writing one never
        /// copies into the other.
        /// </summary>
        public string TiposComprobantes
        {
            get { return _tiposComprobantes; }
            set { _tiposComprobantes = value; RaisePropertyChange("TiposComprobantes");}
        }

        public string TiposConceptosInventarios
        {
            get { return _tiposConceptosInventarios; }
            set { _tiposConceptosInventarios = value; RaisePropertyChange("TiposConceptosInventarios");}
        }

        /// <summary>
        /// SeriesVenta and SeriesCompra follow the same rule: two independent texts, each null
        /// until assigned.
        /// </summary>
        public string SeriesVenta
        {
            get { return _seriesVenta; }
            set { _seriesVenta = value; RaisePropertyChange("SeriesVenta");}
        }

        public string SeriesCompra
        {
            get { return _seriesCompra; }
            set { _seriesCompra = value; RaisePropertyChange("SeriesCompra");}
        }

        public string TiposComprobantesCompra
        {
            get { return _tiposComprobantesCompra; }
            set { _tiposComprobantesCompra = value; RaisePropertyChange("TiposComprobantesCompra");}
        }

        public bool ConsolidarInformacion
        {
            get { return _consolidarInformacion; }
            set { _consolidarInformacion = value; RaisePropertyChange("ConsolidarInformacion");}
        }

        public bool BloquearTotales
        {
            get { return _bloquearTotales; }
            set {_bloquearTotales=value;RaisePropertyChange("BloquearTotales");}
        }

        public bool NoActualizarOpcionesCredito
        {
            get { return _noActualizarOpcionesCredito; }
            set { _noActualizarOpcionesCredito = value; RaisePropertyChange("NoActualizarOpcionesCredito");}
        }
        public bool PermiteImprimirComprobantesCXC
        {
            get { return _permiteImprimirComprobantesCXC; }
            set { _permiteImprimirComprobantesCXC = value; RaisePropertyChange("PermiteImprimirComprobantesCXC"); }
        }

        /// <summary>
        /// AplicarAjustesInventarioFisico and AplicarAjustesInventarioFisicoSelectivo are
        /// independent flags; enabling one does not imply the other.
        /// </summary>
        public bool AplicarAjustesInventarioFisico
        {
            get { return _aplicarAjustesInventarioFisico; }
            set { _aplicarAjustesInventarioFisico = value; RaisePropertyChange("AplicarAjustesInventarioFisico");}
        }

        public string ClaveBaseParaArticulos
        {
            get { return _claveBaseParaArticulos; }
            set { _claveBaseParaArticulos = value; RaisePropertyChange("ClaveBaseParaArticulos");}
        }

        /// <summary>
        /// The property name keeps the spelling "Trapasos", and the notification literal matches it
        /// character for character.
        /// </summary>
        public string CuentasInventarioParaTrapasosenTransito
        {
            get { return _cuentasInventarioParaTrapasosenTransito; }
            set {
                _cuentasInventarioParaTrapasosenTransito = value;
                RaisePropertyChange("CuentasInventarioParaTrapasosenTransito");
            }
        }

        public string CuentasInventarioParaMovimientosInvManuales
        {
            get { return _cuentasInventarioParaMovimientosInvManuales; }
            set
            {
                _cuentasInventarioParaMovimientosInvManuales = value;
                RaisePropertyChange("CuentasInventarioParaMovimientosInvManuales");
            }
        }


        public bool AplicarAjustesInventarioFisicoSelectivo
        {
            get { return _aplicarAjustesInventarioFisicoSelectivo; }
            set { _aplicarAjustesInventarioFisicoSelectivo = value; RaisePropertyChange("AplicarAjustesInventarioFisicoSelectivo");}
        }

        /// <summary>
        /// Backed by the upper-case _NoMostrarCostoEnCapturasInventarioFisico field; the
        /// notification string uses the property name, not the field name.
        /// </summary>
        public bool NoMostrarCostoEnCapturasInventarioFisico
        {
            get { return _NoMostrarCostoEnCapturasInventarioFisico; }
            set {
                _NoMostrarCostoEnCapturasInventarioFisico = value; RaisePropertyChange("NoMostrarCostoEnCapturasInventarioFisico");}
        }

        public bool NoModificarCapturasInventarioFisicoFechasAnteriores
        {
            get { return _noModificarCapturasInventarioFisicoFechasAnteriores; }
            set { _noModificarCapturasInventarioFisicoFechasAnteriores = value; RaisePropertyChange("NoModificarCapturasInventarioFisicoFechasAnteriores");}
        }
        /// <summary>
        /// NoUsarCosto and NoUsarCostoCompra are separate flags, so either one can be set without
        /// the other.
        /// </summary>
        public bool NoUsarCosto
        {
            get { return _noUsarCosto; }
            set { _noUsarCosto = value; RaisePropertyChange("NoUsarCosto"); }
        }
        public bool NoUsarCostoCompra
        {
            get { return _noUsarCostoCompra; }
            set { _noUsarCostoCompra = value; RaisePropertyChange("NoUsarCostoCompra"); }
        }
        public bool NoColsultarArticuloPorSucursal
        {
            get { return _noColsultarArticuloPorSucursal; }
            set { _noColsultarArticuloPorSucursal = value; RaisePropertyChange("NoColsultarArticuloPorSucursal"); }
        }
        public bool NoPermiteCambiarEstadoCorteCaja 
        {
            get { return _noPermiteCambiarEstadoCorteCaja; }
            set { _noPermiteCambiarEstadoCorteCaja = value; RaisePropertyChange("NoPermiteCambiarEstadoCorteCaja"); }
        }
        /// <summary>
        /// No rounding, scaling or sign check: 0 or a negative amount is stored and announced like
        /// any other value.
        /// </summary>
        public decimal LimiteEnMilesCompra
        {
            get { return _limiteEnMilesCompra; }
            set { _limiteEnMilesCompra = value; RaisePropertyChange("LimiteEnMilesCompra"); }
        }
        public bool NoAfectaListaPrecio
        {
            get { return _noAfectaListaPrecio; }
            set { _noAfectaListaPrecio = value; RaisePropertyChange("NoAfectaListaPrecio"); }
        }
        public bool NoAlertarArtProvAsignado
        {
            get { return _noAlertarArtProvAsignado; }
            set { _noAlertarArtProvAsignado = value; RaisePropertyChange("NoAlertarArtProvAsignado"); }
        }
        /// <summary>
        /// ActivarPrecioFijoArticulo and ActivarPoliticaDescuento can both be on at once; the class
        /// does not resolve a conflict between them.
        /// </summary>
        public bool ActivarPrecioFijoArticulo
        {
            get { return _activarPrecioFijoArticulo; }
            set { _activarPrecioFijoArticulo = value; RaisePropertyChange("ActivarPrecioFijoArticulo"); }
        }
        public bool ActivarPoliticaDescuento
        {
            get { return _activarPoliticaDescuento; }
            set { _activarPoliticaDescuento = value; RaisePropertyChange("ActivarPoliticaDescuento"); }
        }

        public bool VerPedidosFacturasPorVencerVigencia
        {
            get { return _verPedidosFacturasPorVencerVigencia; }
            set { _verPedidosFacturasPorVencerVigencia = value; RaisePropertyChange("VerPedidosFacturasPorVencerVigencia"); }
        }
        /// <summary>
        /// CapturaPolizasExtraLibros and NoPuedeReemplazarPolizasExistentes are independent flags
        /// with their own notifications.
        /// </summary>
        public bool CapturaPolizasExtraLibros
        {
            get { return _capturaPolizasExtraLibros; }
            set { _capturaPolizasExtraLibros = value; RaisePropertyChange("CapturaPolizasExtraLibros"); }
        }
        public bool NoPuedeReemplazarPolizasExistentes
        {
            get { return _noPuedeReemplazarPolizasExistentes; }
            set { _noPuedeReemplazarPolizasExistentes = value; RaisePropertyChange("NoPuedeReemplazarPolizasExistentes"); }
        }
        public bool PuedePagarCXPSinFacturas
        {
            get { return _puedePagarCXPSinFacturas; }
            set { _puedePagarCXPSinFacturas = value; RaisePropertyChange("PuedePagarCXPSinFacturas"); }
        }
        public bool AplicaComisionVenta
        {
            get { return _aplicaComisionVenta; }
            set { _aplicaComisionVenta = value; RaisePropertyChange("AplicaComisionVenta"); }
        }
        public bool BloquearComprobantesProduccion
        {
            get { return _bloquearComprobantesProduccion; }
            set { _bloquearComprobantesProduccion = value; RaisePropertyChange("BloquearComprobantesProduccion"); }
        }

        public bool BloquearAltaTiposCajaChica
        {
            get { return _bloquearAltaTiposCajaChica; }
            set { _bloquearAltaTiposCajaChica = value; RaisePropertyChange("BloquearAltaTiposCajaChica"); }
        }
        /// <summary>
        /// Like the others, this property stores the value and announces it. The class has no
        /// method that copies or resets the whole set of values, so each one is assigned
        /// separately.
        /// </summary>
        public bool PuedeModificarDireccionFactura
        {
            get { return _puedeModificarDireccionFactura; }
            set { _puedeModificarDireccionFactura = value; RaisePropertyChange("PuedeModificarDireccionFactura"); }
        }
    }
}
