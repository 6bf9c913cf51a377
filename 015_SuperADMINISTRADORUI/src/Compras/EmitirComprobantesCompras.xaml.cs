/*
 * Declares the state of a Silverlight page based on PaginaBase for purchase vouchers, including
 * the class summary's purchase maintenance. It holds private fields for a working list of
 * vouchers, the current purchase id, many boolean switches, counters, amounts and cached objects.
 * It also holds internal references to the page's named controls. No methods appear here, so the
 * declarations fix only each field's type and starting value, and every method of the class shares
 * these instance fields for one page instance. A field read before anything assigns it yields its
 * default or initializer value, so the order of assignment matters to any code that reads them.
 */
using System;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Data;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.MonthPicker;
using System.Windows.Resources;
using System.Windows.Markup;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.EditorHTML;
using System.Windows.Media.Animation;
using System.Windows.Controls.Navigation;
using Microsoft.Maps.MapControl;
using SuperADMINISTRADOR.UI.Compras.DatosAduanerosSat;
using SuperADMINISTRADOR.UI.Proyectos;
using SuperADMINISTRADOR.UI.Fuentes;
using SuperADMINISTRADOR.UI.Utilerias.Configuracion;
namespace SuperADMINISTRADOR.UI.Compras
{
    /// <summary>
    /// Mantenimiento de las compras
    /// </summary>
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region Atributos
            /// <summary>
            /// Created empty with the page, so it is never null at construction and holds no
            /// vouchers until something adds to it. The fully qualified element type ties it to the
            /// Core namespace's Comprobante, whatever other imported namespaces contain.
            /// </summary>
            private List<SuperADMINISTRADOR.UI.Core.Comprobante> _sel = new List<SuperADMINISTRADOR.UI.Core.Comprobante>();
            /// <summary>
            /// Starts at 0. An id of 0 therefore reads the same as "no purchase set", so code that
            /// needs a real purchase cannot tell the two apart from this value alone.
            /// </summary>
            private long _idCompra = 0;
            /// <summary>
            /// A compile-time constant. It cannot be reassigned at run time, and every use sees
            /// this exact text.
            /// </summary>
            private const string RFC_EXTRANJERO = "XEXX010101000";
            /// <summary>
            /// Also a compile-time constant, kept separate from the one above, so each string can
            /// be compared against on its own.
            /// </summary>
            private const string RFC_PUBLICO_GENERAL = "XAXX010101000"; 
            /// <summary>
            /// The explicit false here and on the neighbouring flags matches the default a bool
            /// field gets anyway. Removing these initializers would not change any starting value.
            /// </summary>
            private bool _buscarArticulof2 = false; 
            private bool _abrio = false;
            /// <summary>
            /// No initializer, so it starts at 0. A 0 here cannot be told apart from a value that
            /// was never assigned.
            /// </summary>
            private int _claveConsignadoSucursal; 
            private bool bAdjuntarXmlAutomatico = false;
            private bool copiando = false; 
            private bool precionoTeclaNavegacion = false; 
            private int indEncontrado = 0; 
            /// <summary>
            /// Declared without an access modifier, which makes it private by default in C#, the
            /// same as the fields marked private around it.
            /// </summary>
            bool _recargaPorId = false;         
            private bool _yaCargoPresupuesto = false;
            private bool _noCargarCatalogos = false;
            private bool esUltimoNivel = false;
            private bool _esParaEnvioPlataforma = false;
            private bool validarComprobante = false;
            /// <summary>
            /// Starts at 0, the same value the int would get without the initializer.
            /// </summary>
            private int claveTipoArticuloRenglon = 0; 
            private bool _validarPresupuestoDisponible = false;
            private bool _validarNoMasCantArtDeOrigen = false;
            private bool _solicitarCuentadeComprasPorRenglon = false;
            private bool _cuentaMayorEnCuentadeComprasPresupuestos = false;
            private bool _validarPresupuestosSolodelMes = false;
            /// <summary>
            /// The integer literal 0 converts implicitly to decimal, so this starts at zero just
            /// like the 0m written out explicitly a few fields below.
            /// </summary>
            private decimal _disponibleEnPresupuestos = 0;
            private bool _noUsarCosto = false;
            private int _tipoComprobanteActual;
            /// <summary>
            /// The explicit null equals the default for a reference field. Code must check it or
            /// assign it before using any member, or it gets a NullReferenceException.
            /// </summary>
            private CuentaContable _cuentaContableCab = null; 
            private bool _cuentaCompraObligatoria = false; 
            private int _claveProveedor = 0;
            /// <summary>
            /// The m suffix makes the literal a decimal directly. The field starts at zero and
            /// keeps decimal precision in any arithmetic done with it.
            /// </summary>
            private decimal _importeRetencionManual = 0m;
            /// <summary>
            /// No initializer, so it starts null until something assigns an instance.
            /// </summary>
            private ListaCompraDetalleSeriePedimento _pedimentosTemporales;
            /// <summary>
            /// determina si se esta finalizando un renglon
            /// </summary>
            private bool finalizandoRenglon = false;
            /// <summary>
            /// indica los descuentosPorcentajes que puede tener una configuracion de cuenta 
            /// de compras 
            /// </summary>
            private string _descuento = String.Empty;
            /// <summary>
            /// This flag and the next have no doc comment and no initializer beyond false. Their
            /// starting state is off.
            /// </summary>
            private bool _manejaPrecioLista = false;
            private bool _usaExistenciaPorPedimento = false;
            /// <summary>
            /// identificador de empresa para el catalogo por renglon en persiana
            /// </summary>
            int _idEmpresaObtieneCatalogo = 0;
            /// <summary>
            /// Identificador de sucursal para el catalogo por renglon en persiana 
            /// </summary>
            int _idSucursalObtieneCatalogo = 0;

            /// <summary>
            /// Empresa del Vehiculo
            /// </summary>
            private int _idEmpresaVehiculo = 0;

            /// <summary>
            /// Paired by type with _idEmpresaVehiculo above. It starts at 0 the same way, so both
            /// read as unset together until assigned.
            /// </summary>
            private int _idSucursalVehiculo = 0;

            /// <summary>
            /// No initializer, so it starts null, unlike _descuento above, which starts as
            /// String.Empty. Code that calls string members on it before it is assigned throws,
            /// while the same call on _descuento does not.
            /// </summary>
            private string _descuentoAdicional;

            /// <summary>
            /// Typed object, so it can hold any value. A stored number arrives boxed, and unboxing
            /// must name the exact boxed type; unboxing to a different numeric type throws
            /// InvalidCastException. It starts null.
            /// </summary>
            private object _centavos;
            /// <summary>
            /// Starts at 1, unlike the other numeric fields here, which start at 0. Code reading it
            /// before any assignment sees 1.
            /// </summary>
            private decimal _capacidadCombustible = 1;

            /// <summary>
            /// No access modifier, so private. The explicit false matches the default.
            /// </summary>
            bool _descontarDecimales = false; 

            /// <summary>
            /// Both this field and the string below start null. Dereferencing either before
            /// assignment throws a NullReferenceException.
            /// </summary>
            ArticuloServicio _articuloConversion;
            string _descripcionConvercion;

            /// <summary>
            /// Private by default and false at start, like the other unmarked bool fields.
            /// </summary>
            bool _abrioPopUp = false;
            
            /// <summary>
            /// Valida si se carga el grid de cuentaContable 
            /// Atravez del permiso, "Validar Cuenta Contable" 
            /// </summary>
            bool _validarCuentaContable = false;

            /// <summary>
            /// Private by default and starts false.
            /// </summary>
            bool guardandoCompra = false;

            /// <summary>
            /// A long that starts at 0, the same width as _idCompra, so values can be copied
            /// between the two without a cast.
            /// </summary>
            private long idArticuloGlobal;
            /// <summary>
            /// From here to the end of the region, fields have no initializer. Each bool starts
            /// false, each int, long or decimal starts at 0, and each string or object reference
            /// starts null, so a switch read before assignment behaves as off.
            /// </summary>
            private bool _solicitarDepartamentoDetalle;
            private bool _cuentaContableObligatoria;
            private bool _retieneIVA;
            private bool _retieneISR;
            private bool _esCartaPorte;
            private bool _imprimePagare;
            private bool _imprimeObservaciones;
            private bool _imprimirComprobanteAlGrabar;
            private bool _solicitarPrioridades;
            private bool _usarColumnaImporte;
            private bool _usarCapturaRapida;
            private bool _usarVenatanaCuentasInventario;
            private bool _usarColumnaDescuento;
            private bool _validarPrecio;
            private bool _agruparArticulosDetallesCopiados;
            private bool _solicitaDatosFactura33;
            private bool _noCancelarConFechaMenorMayor;
            /// <summary>
            /// A decimal, so any value stored here keeps exact decimal digits. It starts at 0.
            /// </summary>
            private decimal _porcentageAlertaBloqueoCostoExcedePorcentage;
            private bool _solicitarContrasenaGrabar;
            private bool _solicitarDeshabilitarComprador;
            private bool _solicitaAutorizacionFolioSugerido;
            private bool _noCopiarComentarios;
            private bool _costosEntreSucursales;
            private bool _costosPromEntreSucursales;
            private bool _costosSinCargoExtra;
            private bool _costosPromSinCargoExtra;
            private bool _cargosExtrasSubtotales;
            private bool _FechaEmisionNoMenorActual;
            private bool _utilizaCargosPorImporte;
            private bool _margenUtilidadOperativa;
            private bool _asignarCostoIdentificadoFactura;
            private bool _noActualizarConPolizaRelacionada;
            private bool _noRecalcularImpuestosAlCopiar;
            private bool _noCapturarFechaMenorFactProvAMesActual;
            private bool _utilizaDescuentoAdicional;
            private bool _articulosCostoCero;
            private bool _copiaPagosCompFuente;
            private bool _copiarCompVariosProv;
            private bool _obtenerPrecioListaActAlCopiarComp;
            private bool _grabarMemoriaTemporal;
            private bool _noPedirAgenciaAduaneraPorArticulo;
            private bool _alertaCostoSiCambio;
            /// <summary>
            /// Separate fields, so nothing in the declarations keeps this flag and the next one
            /// opposite to each other. Both start false.
            /// </summary>
            private bool _desabilitarImprimirComoInv;
            private bool _habilitarImprimirComoInv;
            private bool _noPermitirFechaMayorActual;
            private bool _kilosXPieza;
            private bool _filtrarListaTrabajador;
            private bool _mostrarCuentadeCompraEnOrdendeCompra;
            private bool _OcultarCambiarPrecioCantidad;
            private bool _convertirAPesosCXP;
            private bool _noGuardarTipoCambio;
            private bool _generaCarteraCargoExtra;
            private bool _usaImportacion;
            private bool _habilitarCapturaRapidaRenglones;
            private bool _cargoCompra;
            /// <summary>
            /// A long, matching _idCompra and idArticuloGlobal in width, and 0 until assigned.
            /// </summary>
            private long _folioActual;
            private int _tipodetipoComprobante;
            private bool _datosVehiculosObligatorio;
            private bool _noPermitirOtrosFolios;
            private bool _NoMensajeDespuesGrabarNC;
            private bool _CapturaArticulosRepetidosSiManejaDescAdic;
            private bool _DiversosComprasMismaSucursalComprobanteCopiado;
            private bool _DiversosComprasHabilitarFechaEmision;
            private bool _PermiteCapturarArticulosConMismosNombres;
            private bool _origenDestinoObligatorio;
            private bool _modificaSoloUsuarioElabora;
            private bool _copiarUsuarioFechaAutoriza;
            /// <summary>
            /// A decimal starting at 0. Any value stored here keeps its fractional part exactly.
            /// </summary>
            private decimal _odometroOriginal;
            /// <summary>
            /// This flag and the next start false together. They are independent fields, so
            /// assigning one does not change the other.
            /// </summary>
            private bool _capturarVariasFacturasPorCompra;
            private bool _capturarVariasFacturasPorCompraOriginal;
            private bool _compAfectaListaPrecio;
            private bool _noCapturarArticulosRepetidos;
            private bool _xMLPrecioSugeridoLista;
            private bool _permanecerFechaComprobanteFuentePagos;
            private bool _fechaEntregaMovCXP;
            private bool _cuentaInventarioTC;
            private bool _utilizaListaPrecio;
            private bool _utilizaListaPrecioUtilidad;
            private bool _copiarDescripcionArticulo;
            private bool _asignaOrigenDestino;
            private bool _manejaCentrodeCosto;
            private bool _manejaCuentaContable;
            private bool _pideCambioUnidadMedida;
            private bool _pideCambioImpuesto;
            private bool _capturaCuentaContable;
            private bool _capturaCentroCosto;
            private int _listaPrecioAfecta;
            private int _tipoValidaciondePopup;
            private decimal _porcAlternativaPrecioVenta;
            private bool _noModificarEntradaPorCompra;
            private bool _bloquearTC;
            private bool _alertaSicostoCambio;
            private bool _preguntarAplicaEstimulo;
            private bool _correoSicostoCambio;
            private bool _modificarPrecioSubioCosto;
            private bool _nofiltrarSucursalCopiaXPermiso;
            private bool _noRepetirFacturaProveedor;
            private bool _desmarcarPrecioCantidad;
            private bool _recargarCombosLoad;
            private bool _noGuardarSinCompOrigen;
            private bool _capturarVariosProveedoresPorCompra;
            private bool _habilitarPrecioVentaSugeridoEnSC;
            private bool _origenDestinoVehiculoDet;
            private int _diversoConceptoProntoPago;
            private int _idProveedor;
            /// <summary>
            /// Starts null, like _rfcEmpresa below. String comparisons that call members on it need
            /// it assigned first.
            /// </summary>
            private string _rfcProveedor;
            private int _condicionPago;
            private int _metodoPago;
            private bool _navegarAtrasProv;
            private bool _navegarAdelanteProv;
            private int _idCargo;
            private decimal _importeOtroCargo;
            private decimal _importeFleteUnidad;
            private bool _manejaModuloInventario;
            private string _rfcEmpresa;
            private bool _noPermitirCapturaRegistros;
            /// <summary>
            /// A decimal starting at 0, alongside three int fields below that also start at 0.
            /// </summary>
            private decimal _tasaIvaSerie;
            private int _cfdi_contratados;
            private int _cfdi_usados;
            private int _cfdi_disponibles;
            /// <summary>
            /// Declared as decimal, not int, so it can hold a fractional value. Using it as an
            /// integer count requires an explicit cast.
            /// </summary>
            private decimal _numeroDecimales;
            private bool _manejaSerie;
            private bool _manejaInfoAduanera;
            /// <summary>
            /// A string, not a number, so using it in arithmetic needs a parse step first. It
            /// starts null.
            /// </summary>
            private string _porcParaVenta;
            /// <summary>
            /// This field and the next are reference types that start null until assigned.
            /// </summary>
            private ArticuloImpuestoAplicable _impuestoActual;
            private PorcentajeDescuento _descuentoActual;
            private bool _modificaListaPrecio;
            private bool _movCXPFechaFacturaProv;
            private bool _pideOdometroAlCancelar;
            private bool _provCargoExtraObligatorio;
            private bool _precioNoMenorCosto;
            private bool _habilitarFacturaProvEnOC;
            private bool _asigPrecioListaAPrecioSugerido;
            private bool _OcultarColPrecioVentAct;
            private bool _OcultarColPrecioSug;
            private bool _fechaEntregaObligatoria;
            private bool _atencionAOrdenCompra;
            /// <summary>
            /// Named in PascalCase, unlike the underscore-prefixed fields around it. It is still a
            /// private instance field and starts null.
            /// </summary>
            private ListaCargoFletePorPieza ListaCargosPiezas;
            private int _tipoMovimientoTipo;
            private bool _mostrarExistenciaConsultaporArticulos;
            private bool _NoGuardarSinCompOrigConfigurado;
            private int _cuentaInventarioExistenciaConsultaporArticulos;
            /// <summary>
            /// Starts false, like every bool in this region that has no initializer.
            /// </summary>
            private bool _abriendoExistencias;
        #endregion

        #region Controles
            /// <summary>
            /// From here on, internal fields hold references to the page's named elements. Each
            /// starts null until assigned, so code touching a control must run after its reference
            /// is set. Internal access lets code in the same assembly reach them.
            /// </summary>
            internal BusyIndicator busy_emitir_comprobantes_compras;
            internal Grid LayoutRoot_Fuente;
            internal TabControl tbEmision;
            internal TabItem tabComprobante;
            internal Grid menuCompras;
            internal VelleLio.ToolBar.Menu mnuMenuCompras;
            internal Grid gridPrincipalCompras;
            internal Border bdrTotales;
            /// <summary>
            /// Declared as Border, so only Border members are available through this reference.
            /// </summary>
            internal Border grid1;
            internal Border brdInfoImportacion;
            internal Etiqueta lblComentarioGlobal;
            internal Etiqueta lbl_administacionProyecto;
            internal Image imgComprobantesPendientes;
            internal Image imgOtrosCargos;
            internal Image imgAdmProy;
            internal Image ImgVerAnticipo;
            internal Etiqueta lbl_ver_anticipo;
            internal StackPanel btnPolizaBack;
            internal Image imgPoliza2;
            internal Etiqueta lbl_ver_poliza1;
            internal StackPanel btnPoliza2Back;
            internal Image imgPoliza1;
            internal Etiqueta lbl_ver_poliza2;
            internal StackPanel spDatosMedicos;
            internal Image imgDatosMedicos;
            internal Etiqueta lbl_datos_medicos;
            internal Image imgCreditoCliente;
            internal Etiqueta lblCreditoCliente;
            internal NotificacionNuevo txtImpreso;
            internal NotificacionNuevo txtCancelado;
            internal NotificacionNuevo txtEstatusOrdenCompra;
            internal Boton btnEnviarCFD;
            internal StackPanel btnEnviarCFDSP;
            internal NotificacionNuevo lblEstadoProcesado;
            internal Boton btlXML;
            internal StackPanel stackPanel4;
            internal Border border2;
            internal Etiqueta etqNombre;
            internal AdministradorPersistencia ctrlAP;
            internal Border border1;
            internal ComboText cboSucursalCopia;
            internal ComboText cboComprobanteCopia;
            internal Boton btnMarcarNoImpreso;
            internal StackPanel stackPanel1;
            internal Etiqueta lbl1;
            internal Etiqueta lbl2;
            internal ComboText cboTipoMov;
            internal ComboText cboVehiculo;
            internal ComboText cboChofer;
            internal CajaTexto txtMarcadorAct;
            internal CajaTexto txtMarcadorAnt;
            internal CajaTexto txtMarcador;
            internal CajaTexto txtLitrosAproxActual;
            internal Etiqueta lblRelacionarOtrosComprobantes;
            internal ComboText cboServicioVehiculo;
            internal CajaCheck chkEsGasolina;
            internal Etiqueta lblCopiarComprobantes;
            internal CajaCheck chkActualizarMatenimiento;
            internal Etiqueta lblAutorizarComprobante;
            internal Etiqueta lblNombreProveedor;
            internal ComboText cboEmpresa;
            internal ComboText cboSucursal;
            internal ComboText cboComprobante;
            internal ComboText cboSerie;
            internal CajaTexto txtFolio;
            internal ComboText cboSerieCopia;
            internal CajaTexto txtFolioCopia;
            internal ctrlFecha txtFechaEmision;
            internal CajaTexto txtHoraEmision;
            internal Etiqueta linkEmpresa;
            internal Etiqueta linkSucursal;
            internal Etiqueta linkComprobante;
            internal Etiqueta linkSerie;
            internal Etiqueta linkFolio;
            internal Etiqueta lbl3;
            internal Etiqueta lbl4;
            internal Etiqueta linkFecha;
            internal Etiqueta linkHora;
            internal ctrlFecha txtFechaCancelacion;
            internal CajaTexto txtHoraCancelacion;
            internal CajaCheck chkIncluirIva;
            internal CajaTexto txtProveedor;
            /// <summary>
            /// Written with its full namespace because System.Windows.Controls.Primitives is not
            /// among the imported namespaces.
            /// </summary>
            internal System.Windows.Controls.Primitives.Popup listaProveedores;
            internal ListBox lstItems;
            internal CajaTexto txtOtro1;
            internal CajaTexto txtOtro2;
            internal ComboText cboMoneda;
            internal Etiqueta linkMonedas;
            internal Etiqueta linkTiposCambio;
            internal ComboText cboComprador;
            internal CajaTexto txtSubtotalX;
            internal CajaTexto txtIEPS;
            internal CajaTexto txtIvaX;
            internal CajaTexto txtTotalX;
            internal Image imgMoneda;
            internal Image btnBillete;
            internal Image imgEntregaRecibe;
            internal Etiqueta lblTotales;
            internal Etiqueta linkPagos;
            internal Etiqueta linkEntrega;
            internal Etiqueta linkAutorizacion;
            internal Etiqueta linkComprobantesPendientes;
            internal Etiqueta linkOtrosCargos;
            internal CajaTexto txtEtiquetaOtro1;
            internal CajaTexto txtEtiquetaOtro2;
            /// <summary>
            /// ctrlGrid is the type used for both this reference and gridOtrosCargos below.
            /// </summary>
            internal ctrlGrid gridDetalle;
            internal ctrlCuentadeComprasPorRenglon panelCuentadeComprasPorRenglon;
            internal ctrlNoFacturaProveedor panelFacturaProveedor;
            internal ctrlCambioOdometroVehiculo panelCambioOdometroVehiculo;
            internal ctrlProveedorPorDetalle panelProveedorDetalle;
            internal ctrlUnidadMedida panelUnidadMedida;
            internal ctrlDepartamentoDetalle panelDepartamentoDetalle;
            internal ctrlKilosPorPieza panelKilosXPieza;
            internal ctrlCentroCosto panelCentroCosto;
            internal ctrlAsignacionProyectoDetalle panelAsignProyectDetalle;
            internal Grid gridCabeceraDetaleFactura;
            internal CajaCheck chkCambiarCantidad;
            internal CajaCheck chkCambiarPrecio;
            internal Etiqueta lblVerCosto;
            internal Boton btnCargoExtra;
            internal StackPanel btnCargoExtraSP;
            internal Etiqueta lblVerCalculosCostos;
            internal CajaTexto txtListaCosto;
            internal Boton btnComprobantePendiente;
            internal StackPanel btnComprobantePendienteSP;
            internal ctrlGrid gridOtrosCargos;
            internal CajaTexto txtDescuentoGlobal;
            internal CajaTexto txtFacturaProveedor;
            internal Etiqueta lblFacProveedor;
            internal CajaTexto txtNoGuia;
            internal Etiqueta lblNoGuia;
            internal CajaTexto txtConsignadoA;
            internal Etiqueta lblNombreConsignado;
            internal Border brdSegundoDescuento;
            internal CajaTexto txtDescuentosAdicionales;
            internal Border brdDescuento;
            internal CajaTexto txtDescuentos;
            internal Boton btnMarcarSurtida;
            internal StackPanel stackPanel2;
            internal ComboText cboPaqueteria;
            internal Boton btnVistaPrevia;
            internal StackPanel btnVistaPreviaSP;
            internal CajaTexto txtPorcPrecioVenta;
            internal CajaTexto txtPorcientoIVA;
            internal Etiqueta lblInformacionImportacion;
            internal CajaCheck chkImpresionInv;
            internal ComboText cboCuentaCompra;
            internal ctrlFileUpload fileUploader;
            internal Etiqueta lblRecalcular;
            internal StackPanel btnAnexarXMLBack;
            internal StackPanel btnAnexarXML;
            internal Image imgAnexarXML;
            internal Etiqueta etqAnexaXMLCompra;
            internal StackPanel btnAnexarXMLNCBack;
            internal StackPanel btnAnexarXMLNC;
            internal Image imgAnexarXMLNC;
            internal Etiqueta etqAnexaXMLnc;
            internal Etiqueta linkComprador;
            internal ComboText cboCuentaInventario;
            internal CajaTexto txtTipoCambio;
            internal Etiqueta lblPaqueteria;
            internal Etiqueta lblOrigenDestino;
            internal Etiqueta lblFacturasAfectadasNC;
            internal CajaTexto txtReferencia;
            internal TextBlock txtMensajeCancelado;
            internal ctrlNivel ctrlNivelCuenta;
            internal Etiqueta etqCuenta;
            internal ctrlArticulosNoRegistrados panelArticulosNoReg;
            internal ComboText cboSucursalDestino;
            internal Etiqueta lblEstatusComp;
            internal TextBlock txtMotivoCancelacion;
            internal Etiqueta lblTotalLineas;
            internal ctrlVehiculo panelVehiculo;
            internal ctrlRegistroArticulo panelRegistroArticulo;
            internal ctrlFormula panelMedidas;
            internal ctrlFecha txtFechaEmisionProv;
            internal Etiqueta txtFechaFactProv;
            internal Etiqueta etqCentroCostoCb;
            internal ctrlNivel ctrlNivelCentroCosto;
            internal Boton btnEnviarAvisoPago;
            internal StackPanel stackPanel3;
            internal CajaCheck chkCorrectivo;
            internal CajaCheck chkPreventivo;
            internal ComboText cboDepartamento;
            internal ComboText cboOrigenDestino;
            internal Etiqueta lblImprimierSegFormato;
            internal ctrlFecha txtFechaSalidaVeh;
            internal ctrlFecha txtFechaEstimadaEntrega;
            internal CajaTexto txtNotaCredito;
            internal ComboText comboText1;
            /// <summary>
            /// Declared as Etiqueta, not ComboText, so only Etiqueta members are reachable through
            /// this reference.
            /// </summary>
            internal Etiqueta cboTrabajador;
            internal ctrlConversionesCompra panelConversiones;
            internal ctrlOrigenDestinoDetalle panelOrigenDestinoDetalles;
            internal CajaTexto txtCantidadFacturada;
            internal CajaTexto txtCantidadRecibida;
            internal CajaTexto txtCantidadReclamada;
            internal Etiqueta lblVeredicto;
            internal CajaTexto txtHorometroAnt;
            /// <summary>
            /// Last control reference in the class body. Like the others, it is null until
            /// assigned.
            /// </summary>
            internal CajaTexto txtHorometroAct;
        #endregion
    }
}
