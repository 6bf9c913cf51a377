/*
 * Code-behind for the page that captures accounts-receivable movements (MovimientoCXC). The
 * constructor subscribes handlers and lambdas to the grid, combos, text boxes, buttons and
 * hyperlinks, and switches the busy indicator on. The movement being edited always comes from
 * LayoutRoot_Fuente.DataContext, which is replaced with ctrlAP.Entidad before the comments capture
 * opens. Flags such as _cambioFechaManual, _buscandoPorMes and _esLostFocus are read by handlers
 * that fire for the same user action, so a month or number search is not started twice. Grid
 * column 24 marks PPD details and is recoloured both while cells are drawn and when the mouse
 * leaves a row.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.ReportViewer;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Catalagos.HelperClasses;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Dictionaries;
using SuperADMINISTRADOR.UI.Helpers;
using SuperADMINISTRADOR.UI.Home;

#endregion

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class MovimientoCXC : PaginaBase
    {
        public MovimientoCXC()
        {
            #region Constructor

            // Must run first, because every handler subscription below reads control fields
            // created from the XAML.
            InitializeComponent();

            InicializarAP();

            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;

            Loaded += MovimientoCXC_Loaded;

            //formas de pago
            txtAbono.LostFocus += txtAbono_LostFocus;
            // Forward navigation out of txtAbono is cancelled by default. It is re-enabled only
            // when the text is exactly "0", in which case focus jumps to btnAceptar.
            txtAbono.OnControlAdelante += (s, a) =>
            {
                txtAbono.CancelarNavegacion = true;
                if (txtAbono.Text == "0")
                {
                    btnAceptar.Foco();
                    txtAbono.CancelarNavegacion = false;
                }
            };

            gridDetalle.EditorKeyDown += gridDetalle_EditorKeyDown;
            // Both cancel and backward navigation out of cboComprobante close the payment capture
            // through the same method.
            btnCancelar.Boton_Click += (s, a) => CerrarCapturaFormaPago();
            cboComprobante.OnControlAtras += (S, a) => CerrarCapturaFormaPago();
            txtFolio.CajaTexto_KeyDown += txtFolio_CajaTexto_KeyDown;
            btnAceptar.Boton_Click += (s, a) => buscarFactura();
            cboComprobante.ElementoSeleccionado += cboComprobante_ElementoSeleccionado;

            gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
            gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
            gridDetalle.AntesDibujarCelda += gridDetalle_AntesDibujarCelda;
            gridDetalle.AntesEliminarRegistro += gridDetalle_AntesEliminarRegistro;

            cboSucursal.ElementoSeleccionado += cboSucursal_ElementoSeleccionado;
            cboSucursal.LostFocus += cboSucursal_LostFocus;
            gridDetalle.FinEdicionRenglon += gridDetalle_FinEdicionRenglon;
            gridDetalle.DespuesEliminarRegistro += gridDetalle_DespuesEliminarRegistro;
            gridDetalle.CeldaLostFocus += gridDetalle_CeldaLostFocus;
            // The sender carries the row index as an int, but CambiarColor repaints every detail
            // row regardless of it.
            gridDetalle.MouseLeaveRow += (s, a) => CambiarColor((int)s);

            dfFecha.OnControlAdelante += dfFecha_OnControlAdelante;
            dfFecha.LostFocus += dfFecha_LostFocus;
            txtNumero.OnControlAdelante += txtNumero_OnControlAdelante;
            txtNumero.LostFocus += txtNumero_LostFocus;
            txtConcepto.OnControlAdelante += txtConcepto_OnControlAdelante;
            cboEmpresa.ElementoSeleccionado += cboEmpresa_ElementoSeleccionado;
            cboEmpresa.LostFocus += cboEmpresa_LostFocus;
            cboTipoPoliza.ElementoSeleccionado += cboTipoPoliza_ElementoSeleccionado;

            lblEditar.Hipervinculo_onClick += lblEditar_Hipervinculo_onClick;

            lblTipoComprobante.Hipervinculo_onClick += lblTipoComprobante_Hipervinculo_onClick;
            lblGenerarPolizadeDispersion.Hipervinculo_onClick +=
                lblGenerarPolizadeDispersion_Hipervinculo_onClick;


            #region eventos botón Exportar

            // The press is marked handled so it does not bubble further. The export itself happens
            // on release, as an "xls" file titled "Movimientos de CXC".
            btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnExportar.MouseLeftButtonUp += (s, a) => { gridDetalle.Exportar("Movimientos de CXC", null, "xls"); };

            #endregion

            tcMeses.SelectionChanged += tcMeses_SelectionChanged;

            // The busy indicator starts on here. The policy-generation response handler below is
            // the shown code that turns it off.
            busy_movimientoCXC.IsBusy = true;

            #endregion
            lblResumenConceptos.Hipervinculo_onClick += lblResumenConceptos_Hipervinculo_onClick;
            lblResumenVenci.Hipervinculo_onClick += lblResumenVenci_Hipervinculo_onClick;
            lblMetodoPago.Hipervinculo_onClick += lblMetodoPago_Hipervinculo_onClick;
            lblChequera.Hipervinculo_onClick += lblChequera_Hipervinculo_onClick;
            // Cancel hides both the invoice border and the complement accounts grid in one
            // assignment.
            btnCancelarCuentas.Boton_Click += (s, a) => { bdrFactura.Visibility = gridCuentasComplemento.Visibility = Visibility.Collapsed; };
            btnAceptarCuentas.Boton_Click += btnAceptarCuentas_Boton_Click;
            lnkCapturaDeposito.Hipervinculo_onClick += (s, a) =>
            {
                // _capturaDeposito is reset to a blank capture before the dialog opens. If the
                // user cancels, it stays blank rather than keeping the previous deposit.
                _capturaDeposito = new CapturaDepositoCXC();
                // Serializing to JSON and back yields a separate instance for the dialog to edit,
                // so _capturaDeposito itself is only replaced when changes are accepted.
                var nuevo = (CapturaDepositoCXC)(JsonManager.ConvertJsonToObject(typeof(CapturaDepositoCXC), JsonManager.ConvertObjectToJSON(_capturaDeposito)));
                // The deposit inherits the company and branch currently selected in the combos.
                nuevo.EmpresaId = cboEmpresa.SelectedId;
                nuevo.SucursalId = cboSucursal.SelectedId;
                var datosSalida = new MovimientoCXCDatosDeposito(nuevo);
                datosSalida.AceptoCambios += (ss, aa) =>
                {
                    _capturaDeposito = (CapturaDepositoCXC)ss;
                    // After an accepted deposit, editing resumes at grid column 1, the same entry
                    // point used when leaving txtConcepto.
                    gridDetalle.IniciarEdicion(1);
                };

                datosSalida.Show();
            };

            // On accept, the edited generic information is written back onto the movement held in
            // the DataContext.
            txtFechasycomentarios.Aceptar_Click += (s, a) => ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)s;
            txtFechasycomentarios.AntesAbrirCaptura += (s, a) =>
            {
                // The DataContext is swapped to ctrlAP's entity first, so the dialog edits
                // whatever entity ctrlAP currently holds. If that entity has no
                // InformacionGenerica, an empty one is handed to the control and is only attached
                // to the entity on accept.
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                txtFechasycomentarios.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).InformacionGenerica;
                if (((SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                {
                    txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
                }
                txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
                txtFechasycomentarios.Ap = ctrlAP;
            };
        }
        const string NOMBRE_ARCHIVO = "CapturaMovimientoCXC_Temporal.txt";

        /// <summary>
        /// _buscandoPorMes is set when a month tab starts a search and stops txtNumero_LostFocus
        /// from starting a number search. _clave is set just before a number search is started.
        /// </summary>
        private Boolean _cargandoDispersion,
       _clave,
       _cargo,
       _buscandoPorMes;
        private string claveClienteLista = "";
        private int _pidEmpresa = 0;
        private int _pidSucursal = 0;
        private VentaSaldo Venta = new VentaSaldo();
        private int _idClienteActual = 0;
        private Boolean _generandoPolizaDispersion = false;
        private int _pidTipoPoliza = 0;
        private Boolean _estaGrabando;
        private ListaConsultaGenerica _tiposComprobantes = new ListaConsultaGenerica();
        private int _ultimoTipoComprobanteSeleccionado = 0;
        private Boolean _cargarFacturasDelDía, _cargarCuentasBancos;
        private int _ultimaSerieSeleccionada = 0;
        private Boolean _grabarEnAutomatico;
        private string _numeroCuentaFacturasDelDia = "";
        private string _conceptoFacturasDelDia = "";
        private Boolean _afectaTesoreria,
            _mostrarOpcionTODO,
            _noFechaPostActual;
        /// <summary>
        /// _cambioFechaManual, when true, makes the next month-tab change only clear the flag
        /// instead of searching. _esLostFocus blocks repeated number-field lost-focus searches.
        /// </summary>
        private Boolean _mostrarListacomprobantes = true, clickbusqueda,
                        _esLostFocus, _ctrlSigNumero,
                        _cambioFechaManual = false,
                        _utilizarDispersiondePagosPorDestino;
        private string exceptoPoliza = "", movtoOriginalEliminar = "";
        private DateTime _pfechas;
        private CapturaDepositoCXC _capturaDeposito;
        private string _ConceptosParaDispersiondePagosPorDestino = "";
        private String _nombreCargoVentas1 = "", _nombreCargoVentas2 = "", _nombreCargoVentas3 = "",
         _cuentaCargoVentas1 = "", _cuentaCargoVentas2 = "", _cuentaCargoVentas3 = "", _cuentaParaVentasDispersion = "", _cuentaParaDescuentosdispersion = "", _cuentadeOrdenParaVentasdispersion = "", _contraCuentaParaVentasdispersion = "", _cuentaParaGananciaCambiariadispersion = "", _cuentaParaPerdidaCambiariadispersion = "";
        private Boolean _esAutomatico, _mostrandoMensaje;

        // Propiedades
        /// <summary>
        /// Página Borrador
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                // Resolved through AdministradorPersistencia.ObtenerPadre on every access; the
                // result is not cached.
                return (PaginaBase)AdministradorPersistencia
                    .ObtenerPadre(typeof(PaginaBase), this);
            }

        }
        private Principal PaginaPrincipal
        {
            get
            {
                // PaginaPrincipal and Principal perform the identical lookup and return the same
                // ancestor.
                return (Principal)AdministradorPersistencia
                    .ObtenerPadre(typeof(Principal), this);
            }
        }
        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia
                    .ObtenerPadre(typeof(Principal), this);
            }
        }
        /// <summary>
        /// Página de barras (Navegador)
        /// </summary>
        private BarraBotones Barra
        {
            get
            {
                // Unlike the PaginaBase property, this lookup starts from txtNumero instead of
                // from the page itself.
                var pag = (PaginaBase)AdministradorPersistencia
                    .ObtenerPadre(typeof(PaginaBase), txtNumero);
                var barra = pag.ObtenerBarraBotones();
                return barra;
            }
        }
        /// <summary>
        /// Movimiento capturado actualmente
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.MovimientoCXC MovimientoActual
        {
            get
            {
                // A plain cast: a DataContext of another type throws InvalidCastException, while a
                // null DataContext yields null.
                return (SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext;
            }
        }
        int posicionRenglon = 0,idUltimoClienteCaptura = 0;
        private string _pNumero="";
        private bool EsSOLTEDEX()
        {
            // Uses string.Equals, so the selected company name must match "EMPRESA EJEMPLO"
            // exactly, including case and spacing.
            if (((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre.Equals("EMPRESA EJEMPLO"))
            {
                return true;
            }
            return false;
        }
        private void CambiarColor(int row = 0)
        {
            try
            {
                var detalles = ((ListaMovimientoCXCDetalle)gridDetalle.FuenteDatos);
                // Detail i is painted in grid row i + 1, so grid rows are offset by one from the
                // list indexes.
                for (int i = 0; i < detalles.Count; i++)
                {
                    var det = detalles[i];
                    if (det.EsPPD)
                    {
                        // PPD details get a yellow background with red text in column 24; all
                        // other details are reset to transparent with black text.
                        gridDetalle.CambiarColorCelda(i + 1, 24,Colors.Yellow, Colors.Red);
                    }
                    else
                    {
                        gridDetalle.CambiarColorCelda(i + 1, 24, Colors.Transparent, Colors.Black);
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
            // The grid packs cell data into an object array: [0] row, [1] column, [3] the
            // TextBlock, [4] the detail object, [5] the Border.
            object[] datos = (object[])sender;
            int renglon = int.Parse(((object[])sender)[0].ToString());
            int columna = int.Parse(((object[])sender)[1].ToString());

            if (columna == 24)
            {
                SuperADMINISTRADOR.UI.Core.MovimientoCXCDetalle det = (SuperADMINISTRADOR.UI.Core.MovimientoCXCDetalle)((object[])sender)[4];
                // The Border only exists when the array has at least six items; with fewer, the
                // cell is left unpainted.
                if (datos.Length >= 6)
                {
                    if (det.EsPPD)
                    {
                        Border _bd = (Border)datos[5];
                        _bd.Background = new SolidColorBrush(Colors.Yellow);
                        TextBlock tb = ((TextBlock)datos[3]);
                        tb.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    else
                    {
                        Border _bd = (Border)datos[5];
                        _bd.Background = new SolidColorBrush(Colors.Transparent);
                        TextBlock tb = ((TextBlock)datos[3]);
                        tb.Foreground = new SolidColorBrush(Colors.Black);
                    }
                }
            }
        }
        private void lblGenerarPolizadeDispersion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            busy_movimientoCXC.IsBusy = true;
            // Asks the server for policy records for the current movement, sending an empty serie
            // and folio 0 alongside the selected company, branch and voucher type.
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerRegistrosParaPoliza",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "idTipoComprobante", cboComprobante.SelectedId },
                    { "serie", "" },
                    { "folio", 0 },
                    { "idMovimientoCxC", MovimientoActual.Id }
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = new ServerResult { message = a.Result };
                    // The busy indicator is cleared before the response is inspected, so it also
                    // goes off when the response is empty and the handler returns silently.
                    busy_movimientoCXC.IsBusy = false;
                    if (string.IsNullOrEmpty(result.message))
                    {
                        return;
                    }

                    // The response is read as "STATUS|text". A first segment of "ERROR" or "false"
                    // means failure; the text is shown only when there are exactly two segments.
                    // For example, "ERROR|Sin cuenta" shows "Sin cuenta", while "ERROR|a|b" shows
                    // the generic message.
                    if (result.message.Split('|')[0] == "ERROR" || result.message.Split('|')[0] == "false")
                    {
                        string mensaje = "";
                        if (result.message.Split('|').Length != 2)
                        {
                            mensaje = "Ocurrio un error al Generar la Poliza, no se pudo hacer el registro contable.";
                        }
                        else
                        {
                            mensaje = result.message.Split('|')[1];
                        }
                        CajaAlerta.Mostrar(mensaje);
                    }
                    else
                    {
                        string Advertencia = "";
                        // On success the second segment is shown as a warning. A one-segment reply
                        // such as "true" produces a warning containing a single space.
                        if (result.message.Split('|').Length != 2)
                        {
                            Advertencia = " ";
                        }
                        else
                        {
                            Advertencia = result.message.Split('|')[1];
                        }
                        CajaAlerta.Mostrar(Advertencia, enumTipoAlerta.Advertencia);
                    }

                }
            }.Request();
        }

        private void txtConcepto_OnControlAdelante(object sender, EventArgs e)
        {
            // Leaving the concept field starts editing the first editable grid column.
            gridDetalle.IniciarEdicion(1);
        }

        private void tcMeses_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A pending manual date change consumes exactly one tab selection change without
            // triggering a search.
            if (!_cambioFechaManual)
            {
                _buscandoPorMes = true;
                // Grid editing is closed before the date and search change, so that a half-edited
                // row is not left open.
                gridDetalle.TerminarEdicion(false);
                if (cboTipoPoliza.SelectedId == 0)
                    cboTipoPoliza.SeleccionarPrimerItem();

                // An empty or "0" number is replaced with "1" so the month search has a number to
                // start from.
                if (txtNumero.Text == "" || txtNumero.Text == "0")
                    txtNumero.Text = "1";

                // Moves the date to the first day of the chosen month in the year already in
                // dfFecha; tab index 0 is January, so index 2 gives the first of March. Throws if
                // dfFecha.Fecha is null.
                dfFecha.Fecha = new DateTime(dfFecha.Fecha.Value.Year, (tcMeses.SelectedIndex + 1), 1);
                BuscarMovimientoPorMes();
            }
            else
            {
                _cambioFechaManual = false;
            }
        }

        private void txtNumero_LostFocus(object sender, RoutedEventArgs e)
        {
            // While _esLostFocus is true the handler does nothing. It sets the flag itself before
            // searching, so a repeated lost-focus event is ignored.
            if (!_esLostFocus)
            {
                if (!_buscandoPorMes && !_ctrlSigNumero)
                {
                    _esLostFocus = true;
                    // The number search runs only for a non-empty value other than "0".
                    if (!string.IsNullOrEmpty(txtNumero.Text) && txtNumero.Text != "0")
                    {
                        _clave = true;
                        busy_movimientoCXC.IsBusy = true;
                        BuscarMovimientoPorNumero(false, false);
                    }
                    // A pending search click opens the generic search after the number search has
                    // been started, then clears the request.
                    if (clickbusqueda)
                    {
                        BusquedaGenerica();
                        clickbusqueda = false;
                    }
                }
            }
        }

        private void gridDetalle_AntesEliminarRegistro(object sender, EventArgs e)
        {
            // Skipped while a message is already showing, which avoids stacking a second alert.
            if (!_mostrandoMensaje)
            {
                // One selected row that already has a payment complement is enough to block the
                // whole deletion. The loop stops at the first such row, and deletion is allowed
                // again once the alert's callback runs.
                foreach (MovimientoCXCDetalle item in gridDetalle.ObjetosSeleccionados)
                {
                    if (item.ComplementoPago)
                    {
                        gridDetalle.PuedeEliminarRenglon = false;
                        CajaAlerta.Mostrar("Este registro ya cuenta con un Recibo Electrónico de Pago, para poder eliminarlo primero debe de cancelar el Recibo generado.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.AceptarRepetir, (s, a) =>
                        {
                            gridDetalle.PuedeEliminarRenglon = true;
                        });
                        break;
                    }
                }
            }
        }
    }
}
