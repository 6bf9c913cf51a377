/*
 * Holds the state of a page class derived from PaginaBase: boolean flags, int and long
 * identifiers, three decimal totals, a few object references, and internal fields typed as UI
 * controls such as grids, combo boxes, text boxes, buttons, a popup and a progress bar. The class
 * declares only fields and no methods. Its fields are filled by assignment after construction, and
 * every field without an initializer starts at its language default: false, 0 or null.
 */
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Contabilidad;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesCheques : PaginaBase
    {
        #region Variables
        /// <summary>
        /// _saving is set to false explicitly, which is the default every bool field gets anyway,
        /// so flags with no initializer, such as _buscandoPorFolio or _grabando, are also false
        /// when the page is constructed.
        /// </summary>
        bool _saving = false;
        private bool _buscandoPorFolio;
        private bool _ordenado;
        bool _grabando;
        bool _consecutivoMensual;
        bool _aplicando;
        bool _eliminando;
        bool _imprimiendo;
        bool _manual;
        /// <summary>
        /// The explicit false initializers on _abrioConfiguracion and _noMostrarNoSeleccionFactura
        /// give the same starting value as the uninitialized flags around them, so removing them
        /// would not change behavior.
        /// </summary>
        private bool _abrioConfiguracion = false;
        private bool _noMostrarNoSeleccionFactura = false;
        private bool _ultimoNumeroPoliza;
        bool _alertaPagoVariasEmpresas;
        bool _polizaEjercicioGuardar;
        bool _noAlertaSinSaldo;
        bool _noTxt;
        bool _ocultarEtiqPagoGastos;
        bool _ocultarEtiqRepCajaChica;
        bool _ocultarEtiqPagosProgramados;
        bool _ocultarTipo;
        bool _filtrarDetalleporTipoCheque;
        bool _ocultarimpVariosCheques;
        bool _ocultarVerAnticipos;
        bool _ocultarDatosParaDiot;

        #region Variables de Factura 
        /// <summary>
        /// Both navigation flags start false. The Factura region only groups them visually and has
        /// no effect on the compiled class.
        /// </summary>
        bool _navegarAtrasProv = false;
        bool _navegarAdelanteProv = false;
        #endregion

        bool _noBuscarComprobantesCXP;
        bool _alertarVariasHojas;
        bool _VerificarComprobantes;

        /// <summary>
        /// None of these int fields has an initializer, so each starts at 0. Code that reads one
        /// before it is assigned gets 0, and without a separate flag that cannot be told apart from
        /// a real value of 0.
        /// </summary>
        int _monedaReposicion;
        int _conceptoReposicion;
        int _cuentaCXP;
        int _conceptoCXP;
        int _idmonedaGasto;
        int _idConceptIEGasto;
        int _idEmpresaObtieneCatalogo;
        int _idSucursalObtieneCatalogo;
        int _idProveedor;
        int _idTipoPoliza;
        int _idCuentaContableChequera;
        int _tipo;
        int _tipoViatico;
        int _noComprobantesMinimo;
        /// <summary>
        /// _idChequeActual and _folioActual are long while the other identifiers are int. Copying
        /// either into an int field needs an explicit cast and overflows for values above
        /// int.MaxValue, 2147483647.
        /// </summary>
        long _idChequeActual;
        long _folioActual;
        /// <summary>
        /// The three decimal totals start at 0. Decimal stores values in base 10, so adding amounts
        /// like 0.10 three times gives exactly 0.30, where double would not.
        /// </summary>
        decimal cargos = 0;
        decimal abonos = 0;
        decimal abonoChequera = 0;



        /// <summary>
        /// _combosCheque is the only field created by an initializer. It runs during construction,
        /// before any constructor body, so the instance exists for the page's whole life.
        /// _principal, _datosBancarios and _cdSeleccionado stay null until something assigns them.
        /// </summary>
        CombosCheques _combosCheque = new CombosCheques();
        Principal _principal;
        ListaDatoBancario _datosBancarios;
        ChequeDetalle _cdSeleccionado;
        int _intCdSeleccionado;
        /// <summary>
        /// _idCheque and _idCheque2 share one declaration but are two independent int fields, both
        /// starting at 0.
        /// </summary>
        int _idCheque, _idCheque2;
        #endregion

        #region Controles
        /// <summary>
        /// The control fields are internal, so any code in the same assembly can reach them. Each
        /// is a plain reference that is null until assigned, and using one before then throws
        /// NullReferenceException.
        /// </summary>
        internal BusyIndicator busy_emitir_comprobantes_cheques;
        internal Grid LayoutRoot_Fuente;
        internal Fieldset fieldIdentificacion;
        internal Fieldset fieldset3;
        internal Fieldset fieldset2;
        internal CajaTexto txtBeneficiario;
        internal ComboText cboChequera;
        internal CajaTexto txtAbonado;
        internal AdministradorPersistencia ctrlAP;
        internal CajaTexto txtDisponible;
        internal CajaTexto txtAbonar;
        internal ComboText cboEmpresa;
        internal ComboText cboSucursal;
        internal CajaTexto txtFolio;
        internal StackPanel btnEditar;
        internal CajaTexto txtProveedor;
        internal Etiqueta lblNombreProveedor;
        internal CajaCheck chkIndicarNomBeneficia;
        internal CajaCheck chkAbonoCuenta;
        internal ctrlFecha txtFechaEmision;
        internal CajaTexto txtHoraEmision;
        internal ComboText cboTipoPago;
        internal Etiqueta linkEmpresa;
        internal Etiqueta linkSucursal;
        internal Etiqueta linkFolio;
        internal Etiqueta linkTipoPago;
        internal Etiqueta linkChequera;
        internal Etiqueta etiqueta3;
        internal Etiqueta etiqueta4;
        internal CajaCheck chkConsolidado;
        internal Boton btnAplicarAjustes;
        internal StackPanel btnAplicarAjustesSP;
        internal Boton btnAgregar;
        internal StackPanel stackPanel2;
        internal Boton btnVistaPrevia;
        internal StackPanel btnVistaPreviaSP;
        internal CajaCheck chkPendienteComprobante;
        internal Etiqueta lblTotalesSeleccion;
        internal ctrlFecha txtFechaCancelacion;
        internal CajaTexto txtHoraCancelacion;
        internal NotificacionNuevo txtCancelado;
        internal NotificacionNuevo txtAplicado;
        internal Etiqueta etiqueta1;
        internal CajaTexto txtNoPoliza;
        internal StackPanel linkSucursalesAplicaBack;
        internal Etiqueta lnkSucursalesAplica;
        internal ComboText cboPoliza;
        internal ComboText cboConceptoTesoreria;
        internal ComboText cboMoneda;
        internal NotificacionNuevo txtImpreso;
        internal NotificacionNuevo lblEstadoProcesado;
        internal ctrlFecha ctrlFechaAplicado;
        internal Etiqueta lblDatosDiot;
        internal StackPanel linkReposicionBack;
        internal Etiqueta linkReposicion;
        internal CajaCheck chkGenerarAnticipo;
        internal ComboText cboTipo;
        internal CajaTexto txtFormaPago;
        internal CajaTexto txtTipoCambio;
        internal ComboText cboOrigenDestino;
        internal Boton btnInfo;
        internal StackPanel stackPanel1;
        internal CajaTexto txtImpViatico;
        internal CajaTexto txtImpDiferencia;
        internal Etiqueta lblVerAnticipos;
        internal StackPanel linkGastosBack;
        internal Etiqueta etqPagoGasto;
        internal Etiqueta etqImprimirCheques;
        internal Etiqueta lblAnticiposSel;
        internal ComboText cboDatosBancarios;
        internal TabControl tcCheques;
        internal TabItem tabFacturasPagar;
        internal Etiqueta lblEtiqueta;
        internal Boton btnGuardar;
        internal Image imgGuardar;
        internal Etiqueta etiqueta2;
        internal ctrlGrid gridComprobantes;
        internal ctrlGridPaginador ctrlPaginador;
        internal TabItem tabMovimientosAplicados;
        internal ComboText cboSucursalPoliza;
        internal CajaTexto txtConceptoGeneral;
        internal StackPanel btnRepetirRenglones;
        internal CajaCheck chkPendienteAdjuntarXML;
        internal StackPanel btnTomarPolizas;
        internal StackPanel btnPolizas;
        internal ctrlCapturaPoliza ctrlCaptura;
        internal Etiqueta lblTotalRenglones;
        internal Etiqueta lblTotalCargos;
        internal Etiqueta lblTotalAbonos;
        internal Etiqueta lblNombreCuentaSeleccionada;
        internal Etiqueta lblTotalDiferencia;
        internal Grid gridMensaje;
        internal TextBlock lblMensaje;
        internal Etiqueta lblCargos;
        internal Etiqueta lblAbonos;
        internal Border bdrAlerta;
        internal Grid gridAlerta;
        internal Boton btnImprimirChequeVariasPaginas;
        internal Boton btnCancelarChequeVariasPaginas;
        /// <summary>
        /// popupLiquidar and the popup-prefixed fields after it are ordinary control fields of this
        /// page, typed Border, Etiqueta, Image, CajaTexto, ctrlFecha and Boton, with cboConceptoCXP
        /// among them.
        /// </summary>
        internal Border popupLiquidar;
        internal Etiqueta popupTitulo;
        internal Image imgPopupSalir;
        internal CajaTexto popupTxtComprobante;
        internal ComboText cboConceptoCXP;
        internal ctrlFecha popupFechaFactura;
        internal CajaTexto popupTxtImporte;
        internal Boton btnPopupAceptar;
        internal Boton btnPopupCancelar;
        internal Border pbb;
        /// <summary>
        /// progressGuardar, like every field in this region, holds only a control reference and
        /// carries no logic of its own.
        /// </summary>
        internal ctrlBarraProgreso progressGuardar;
        #endregion
    }
}
