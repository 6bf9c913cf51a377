/*
 * Runs a Silverlight screen that turns sales tickets into invoices and reprints tickets. On load
 * it wires its handlers once. When the form completes, it loads in turn the company, the branch,
 * the server configuration and the last saved series and client from isolated storage. One tab
 * gathers tickets by date range or folio into gridDetalle, totals the checked ones and posts them
 * to Ventas/GenerarFacturasDesdeTiques, either as a preview PDF or as real invoices that are then
 * printed. The other tab pages through existing tickets in gridComprobantes and reprints the
 * checked ones. Almost every step is an AjaxRequest whose callback starts the next, with scheme,
 * payment and printer settings kept in private fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Browser;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Reflection;
using SuperADMINISTRADOR.UI.CatalagosHTML;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class EmitirComprobantesDesdeTiques : PaginaBase
    {
        /// <summary>
        /// Name of the isolated-storage file. EscribirIsolated writes the last used series and
        /// client key to it, and CargarIsolated reads them back at start-up.
        /// </summary>
        const string NOMBRE_ARCHIVO = "facuras_publico_general.txt";

        /// <summary>
        /// Optional hand-entered invoice lines returned by PopupDetalleFacturaTickets. They are
        /// sent as jsonDetalle only when the list is non-empty, and reset to null after each ticket
        /// lookup and after each successful generation.
        /// </summary>
        private ListaVentaDetalle _detalleFactura;
        private ListaTiques _listaTiques;
        private bool _esImpresionTipoTexto;
        private bool _esImpresionDirectaSerie;
        /// <summary>
        /// Set as soon as the fiscal data popup is opened. Only when it is set does GenerarFacturas
        /// serialize _direccionCliente and send it as strDireccionFacturacion; otherwise an empty
        /// string is sent.
        /// </summary>
        private bool _modificoDireccionFacturacion;
        /// <summary>
        /// Totals of the checked detail tickets, recomputed by ColocarTotales. _total also becomes
        /// the payment amount in ObtenerVentaPago.
        /// </summary>
        private decimal _subTotal;
        private decimal _iva;
        private decimal _total;
        private decimal _totalDescuentoProrrateado;
        private decimal _ieps;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idCliente;
        /// <summary>
        /// Scheme number returned by Ventas/BuscarEsquemaSerie for the chosen invoice series.
        /// ImprimirComprobanteTique switches on it to choose how a ticket is printed.
        /// </summary>
        private int _esquema;
        /// <summary>
        /// Holds the real scheme while ImprimirTique forces scheme 10 for a reprint run. Zero means
        /// no run is in progress; it is restored and cleared after the last ticket.
        /// </summary>
        private int _esquemaAnterior;
        /// <summary>
        /// Guards the Loaded handler so the event wiring runs only once, even if Loaded fires
        /// again.
        /// </summary>
        private bool _cargo;
        private bool bloquearFechaHora;
        /// <summary>
        /// Comes from configuration field 4. When true, the preview button is hidden and generated
        /// invoices are printed one by one through ImpimirMatrizPuntos instead of through the
        /// ticket printer lookup.
        /// </summary>
        private bool _imprimirFacturaMatriz;
        /// <summary>
        /// Comes from configuration field 5. When true, a successful generation skips automatic
        /// printing and goes straight to ReiniciarPantalla.
        /// </summary>
        private bool _noImprimirAut;
        private Direccion _direccionCliente;
        private string _rfcCliente;
        private string _nombreCliente;
        /// <summary>
        /// Payment shared by ObtenerVentaPago, the payments popup and GenerarFacturas. It is
        /// cleared after a successful generation so the next invoice builds a fresh one.
        /// </summary>
        private VentaPago _pago;
        private Cliente _cliente;
        private FormaPago _condicionPago;
        private MetodoPago _metodoPago;
        /// <summary>
        /// Stops a second configuration popup from opening while one is shown; it is reset when the
        /// popup closes.
        /// </summary>
        private bool _abriendoPopup;
        private string _leyendaFactura = "";
        private string _comentarioGlobal = "";
        /// <summary>
        /// Article key capture mask, fetched once after start-up and passed to the detail capture
        /// popup.
        /// </summary>
        private string _mascaraArticulo = "";
        private string _strNombreImpresoraDirecta = "";

        /// <summary>
        /// Looked up on every access through AdministradorPersistencia.ObtenerPadre rather than
        /// cached. The page title, help file, toolbar and request manager are all reached through
        /// it.
        /// </summary>
        private PaginaBase Pbase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Also looked up on each access. It supplies connection data (company, branch, user), user
        /// permissions and AbrirPantalla for the hyperlinks.
        /// </summary>
        private Home.Principal Principal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, ""); }
        }

        #region Metodos
        /// <summary>
        /// The catalog list passes an object array as sender, with the chosen client key at index
        /// 1. Parsing it as an int and back normalizes the key, so "007" becomes "7".
        /// BuscarCliente, called without a key, then reads it from the text box.
        /// </summary>
        private void txtCliente_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
            txtCliente.Text = int.Parse(((object[]) sender)[1].ToString()).ToString();
            
            BuscarCliente();

        }

        /// <summary>
        /// Asks the server whether CFDI 4.0 applies, and shows the periodicity and month combos
        /// only when the answer is true. GenerarFacturas still requires both combos to be non-zero,
        /// which is why RequestManager_FormComplete gives them default values.
        /// </summary>
        private void VerificarCFDI40()
        {
            var ajax = new AjaxRequest {
                Uri = "Configuracion/VerificarCFDI40",
                AjaxResponse = (ss, aa) => {
                    // The response body is parsed directly as a boolean, so it must be the text
                    // true or false.
                    var isCfdi40 = bool.Parse(aa.Result);
                    cboPeriodicidad.Visibility = cboMeses.Visibility = isCfdi40 ? Visibility.Visible : Visibility.Collapsed;
                }
            };
            ajax.Request();
        }

        private void PopupGeneracionFacturasTiquets_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the page is reattached. The _cargo flag makes the
            // subscriptions below happen once, so handlers do not stack up and run several times.
            if (!_cargo)
            {
                // Each clickable label or button in this block marks MouseLeftButtonDown as
                // handled and does its work on MouseLeftButtonUp. The export, print, generate,
                // preview and search buttons below follow the same pattern.
                lblLeyenda.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                lblLeyenda.MouseLeftButtonUp += lblLeyenda_MouseLeftButtonUp;
                
                VerificarCFDI40();

                // Loads the users of the connected branch. When loading finishes, the collector
                // combo (cboCobro) gets the same item source, and the elaborating user defaults to
                // the logged-in user.
                cboUsuarioElabora.Recargar(" entidad.SucursalPertenece.Id = " + Principal._datosConexion.idSucursal, (s, a) => { cboCobro.ItemsSource = cboUsuarioElabora.ItemsSource; cboUsuarioElabora.SelectedId = Principal._datosConexion.idUsuario; }, null, "0");
                cboUsuarioElabora.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores"); };
                cboCobro.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores"); };
                // Page changes in the pager rerun BusquedaTiques with the pager's current start
                // and limit.
                paginador.BusquedaClic += paginador_BusquedaClic;

                Pbase.AyudaPagina = "Ayuda02-09Ventas-Emitir-Comprobantes-Tiques.htm";
                _idEmpresa = Principal._datosConexion.idEmpresa;
                _idSucursal = Principal._datosConexion.idSucursal;
                txtFolio.ControlSiguiente = gridDetalle;
                // Moving forward out of the folio box runs the ticket lookup, just as moving
                // forward from the end date does.
                txtFolio.OnControlAdelante += (s, a) => { ObtenerTiquesFacturar(); };
                lblNombreCliente.Hipervinculo_onClick += lblNombreCliente_Hipervinculo_onClick;
                Pbase.btnImprimir_onClick += (s, a) => { new PopupDiarioTiques().Show(); };
                linkEmpresa.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Empresas"); };
                linkSucursal.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
                linkComprobante.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Tipos de Comprobantes de VENTAS"); };
                linComprobanteFactura.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Tipos de Comprobantes de VENTAS"); };
                txtCliente.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Clientes/Deudores"); };
                txtCliente.CajaTexto_KeyDown += txtCliente_CajaTexto_KeyDown;
                txtCliente.OnControlAdelante += txtCliente_OnControlAdelante;
                // FormComplete starts the initial loading chain in RequestManager_FormComplete.
                Pbase.RequestManager.FormComplete += RequestManager_FormComplete;
                cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
                cboSerieFactura.ElementoSeleccionado += cboSerieFactura_ElementoSeleccionado;
                cboTipocomprobante.ElementoSeleccionado += cboTipocomprobante_ElementoSeleccionado;
                cboTipoComprobanteFactura.ElementoSeleccionado += cboTipoComprobanteFactura_ElementoSeleccionado;
                txtFechaFin.OnControlAdelante += txtFechaFin_OnControlAdelante;                
                txtFechaInicio.LostFocus += txtFechaInicio_LostFocus;
                txtFechaFin.LostFocus += txtFechaFin_LostFocus;                
                // After the invoice folio filter, the search button is highlighted and focused so
                // moving forward lands on it. cambiarFondo(false) removes the highlight when the
                // search runs.
                txtFolioFactura.OnControlAdelante += (s, a) => { cambiarFondo(btnBuscar, true); btnBuscar.Foco(); };
                chkTodos.Click += chkTodos_Click;
                chkNinguno.Click += chkNinguno_Click;
                btnExportarB.MouseLeftButtonDown += (s, a) => {a.Handled = true;};
                btnExportarB.MouseLeftButtonUp += btnExportarB_MouseLeftButtonUp;
                btnImprimir.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnImprimir.MouseLeftButtonUp += btnImprimir_MouseLeftButtonUp;
                // The detail grid export refuses to run when the grid has zero records.
                lblExportarExcel.Hipervinculo_onClick += (s, a) => {
                    if (gridDetalle.ObtenerTotalRegistros() == 0)
                    {
                        CajaAlerta.Mostrar("No hay información para exportar.", enumTipoAlerta.Informacion);
                        return;
                    }
                    gridDetalle.Exportar("Tiques");
                };
                btnGenerar.MouseLeftButtonDown += (s, a) => {a.Handled = true;};
                btnGenerar.MouseLeftButtonUp += (s, a) => GenerarFacturas();
                lnkFormasPagos.Hipervinculo_onClick += (s, a) => { AbrirVentanaPagos(); };
                // The page toolbar is reduced to the configuration button, which is shown only
                // when the user's VerConfiguracion permission allows it.
                Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();
                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, Principal.PermisosUsuario.VerConfiguracion);
                Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += EmitirComprobantesDesdeTiques_btnConfiguracion_onClick;
                btnVistaPrevia.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnBuscar.MouseLeftButtonDown += (s, a) => {cambiarFondo(btnBuscar, true); a.Handled = true;};
                btnBuscar.MouseLeftButtonUp += btnBuscar_MouseLeftButtonUp;
                btnVistaPrevia.MouseLeftButtonUp += btnVistaPrevia_MouseLeftButtonUp;
                chkPorFecha.Click += chkPorFecha_Click;
                chkPorFolio.Click += chkPorFolio_Click;
                // Set before the defaults so a later Loaded skips this block. The emission date
                // defaults to today and the time to now; both are refreshed after each generated
                // invoice.
                _cargo = true;
                txtFechaEmision.Fecha = DateTime.Today;
                txtHoraEmision.Hora = DateTime.Now;
                tbEmision.SelectionChanged += tbEmision_SelectionChanged;
                Pbase.Titulo = "Impresión";
                Pbase.MostrarRegistros = false;
            }
        }

        /// <summary>
        /// Fetches the branch's ticket-invoicing configuration as one pipe-separated string and
        /// applies its fields in order: [0] legend link visibility, [1] payment condition id, [2]
        /// payment method id, [3] date and time lock, [4] matrix printing, [5] no automatic print.
        /// The callback runs only when there are more than five parts; with fewer, nothing is
        /// applied and chains waiting on the callback stop. An empty field leaves its setting
        /// unchanged, except _noImprimirAut, which is first reset to false.
        /// </summary>
        private void ObtenerConfiguracion(int idEmpresa, int idSucursal, EventHandler callback)
        {
            busy_factura_tiques.IsBusy = true;
            var ajax = new AjaxRequest
                       {
                           Uri = "Ventas/BuscarConfiguracionFacturaTickets",
                           Params = new Dictionary<string, object>
                                    {
                                        {
                                            "idEmpresa",
                                            idEmpresa
                                            },
                                            {
                                                "idSucursal",
                                                idSucursal
                                                }
                                    },
                           AjaxResponse = (s, a) => {
                               busy_factura_tiques.IsBusy = false;
                               // The server returns a JSON string, which is decoded first and then
                               // split on '|'.
                               var cellInsig = JsonManager.ConvertJsonToObject(typeof(string), a.Result).ToString();
                               var result = cellInsig.Split('|');
                               if (result.Length > 5) {
                                   if (!string.IsNullOrEmpty(result[0].ToString())){
                                       var permisoLeyenda = bool.Parse(result[0].ToString());
                                       lblLeyenda.Visibility = permisoLeyenda ? Visibility.Visible : Visibility.Collapsed;
                                   }

                                   if (!string.IsNullOrEmpty(result[1].ToString())){
                                       // An id of zero or less leaves _condicionPago unchanged.
                                       // The lookup is asynchronous, so the field may still be
                                       // unset when the callback below has already run.
                                       var idFormaPago = Convert.ToInt32(result[1]);
                                       if (idFormaPago > 0) {
                                           ServiciosCliente.BuscarCondicionPagoPorId(
                                               idFormaPago,
                                               (ss, aa) => {
                                                   _condicionPago = (FormaPago) ss;
                                               });
                                       }
                                   }

                                   if (!string.IsNullOrEmpty(result[2].ToString())){
                                       var idMetodoPago = Convert.ToInt32(result[2].ToString());
                                       if (idMetodoPago > 0) {
                                           ServiciosCliente.BuscarMetodoPagoPorId(
                                               idMetodoPago,
                                               (ss, aa) => { _metodoPago = (MetodoPago) ss; });
                                       }
                                   }

                                   if (!string.IsNullOrEmpty(result[3].ToString()))
                                   {
                                       // When the lock is on, emission date and time cannot be
                                       // edited, so GenerarFacturas sends the defaults set on load
                                       // or after the last generation.
                                       bloquearFechaHora = Convert.ToBoolean(result[3].ToString());
                                       txtFechaEmision.IsEnabled = !bloquearFechaHora;
                                       txtHoraEmision.IsEnabled = !bloquearFechaHora;
                                   }

                                   if (!string.IsNullOrEmpty(result[4].ToString()))
                                   {
                                       _imprimirFacturaMatriz = bool.Parse(result[4].ToString());
                                       if(_imprimirFacturaMatriz)
                                           btnVistaPrevia.Visibility = Visibility.Collapsed;
                                       else
                                           btnVistaPrevia.Visibility = Visibility.Visible;
                                   }

                                   // This flag is reset before reading its field, so an empty
                                   // field means automatic printing stays on.
                                   _noImprimirAut = false;
                                   if (!string.IsNullOrEmpty(result[5].ToString()))
                                       _noImprimirAut = bool.Parse(result[5].ToString());

                                   callback.Invoke(null, new EventArgs());
                               }
                           }
                       };
            ajax.Request();
        }

        /// <summary>
        /// Choosing a branch reloads its configuration, then the user combos. Only after that is
        /// the client catalog pointed at the selected company and branch and reloaded, so client
        /// lookups follow the new selection.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            ObtenerConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId, (ss, aa) => {
                cboUsuarioElabora.Recargar(" entidad.SucursalPertenece.Id = " + Principal._datosConexion.idSucursal, (s, a) => { cboCobro.ItemsSource = cboUsuarioElabora.ItemsSource; cboUsuarioElabora.SelectedId = Principal._datosConexion.idUsuario;
                    txtCliente.IdEmpresa = cboEmpresas.SelectedId;
                    txtCliente.IdSucursal = cboSucursales.SelectedId; 
                    txtCliente.CargarCatalogo(); }, null, "0");
            });
        }

        /// <summary>
        /// Opens the global comment editor with the current text and keeps the edited HTML.
        /// GenerarFacturas escapes '+' and '&amp;' in it before sending.
        /// </summary>
        private void lblComentarioGlobal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlComentarioGlobal.Mostrar(_comentarioGlobal, callback: (s, a) => {
                ctrlComentarioGlobal ctrl = (ctrlComentarioGlobal) s;
                _comentarioGlobal = ctrl.Html;
            });
        }

        /// <summary>
        /// A ticket series can carry a default client key, so selecting a series loads that client.
        /// </summary>
        private void cboSeriedeFolios_ElementoSeleccionado(object sender, EventArgs e)
        {
            CargarClienteSerie();
        }

        /// <summary>
        /// The legend popup reports an object array of [accepted flag, text]. The legend is
        /// replaced only when the first element is true.
        /// </summary>
        private void lblLeyenda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var popu = new PopupLeyendaFacturaTickets(_leyendaFactura);
            popu.CerroVentana += (s, a) => {
                bool cerro = (bool)((object[])s)[0];
                if (cerro) {
                    _leyendaFactura = ((object[])s)[1].ToString();
                }
            };
            popu.Show();
        }

        /// <summary>
        /// _abriendoPopup ensures repeated clicks open only one popup. On close, the configuration
        /// is read again with an empty callback, so new settings apply without rerunning the
        /// start-up chain.
        /// </summary>
        private void EmitirComprobantesDesdeTiques_btnConfiguracion_onClick(
            object sender,
            EventArgs e) {
            if (_abriendoPopup)
                return;
            _abriendoPopup = true;
            var popup = new PopupConfiguracionFacturaTickets(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            popup.Closed += (s, a) => {
                ObtenerConfiguracion(
                    cboEmpresas.SelectedId,
                    cboSucursales.SelectedId,
                    (ss, aa) => {
                    });
                _abriendoPopup = false;
            };
            popup.Show();
        }

        /// <summary>
        /// Opens the fiscal data editor only when a client's address is loaded and a name is shown.
        /// Name and RFC are copied into the address first. The modified flag is set as soon as the
        /// popup opens, whatever the user chooses, so GenerarFacturas will send this address. On
        /// accept, the label and the cached name and RFC take the edited values.
        /// </summary>
        private void lblNombreCliente_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_direccionCliente != null && !string.IsNullOrEmpty(lblNombreCliente.Text)) {
                _direccionCliente.Nombre = _nombreCliente;
                _direccionCliente.Rfc = _rfcCliente;
                _modificoDireccionFacturacion = true;
                var popu = new PopupComprobanteDatosFacturacion(_direccionCliente, "Datos Fiscales", null, true);
                popu.TipoDireccion = TipoDireccion.Direccion;

                popu.Closed += (s, a) => {
                    if (((PopupComprobanteDatosFacturacion) s).EsAceptar) {
                        lblNombreCliente.Text = _direccionCliente.Nombre;
                        _rfcCliente = _direccionCliente.Rfc;
                        _nombreCliente = _direccionCliente.Nombre;
                    }
                };
                popu.Show();
            }

        }

        /// <summary>
        /// Moves focus away and waits 150 ms before reading the checked tickets from
        /// gridComprobantes. With at least one checked, it starts the sequential reprint; otherwise
        /// it alerts and returns focus to the end date.
        /// </summary>
        private void btnImprimir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            txtFechaInicio.Focus();

            Tools.TimerUnaSolaVez(150, (ss, aa) => {
                var ids = ObtenerComprobantesSeleccionados();

                if (ids.Count > 0)
                {
                    ImprimirTique(ids);
                }
                else
                {
                    CajaAlerta.Mostrar(
                        "Debe seleccionar al menos un Tique."
                        , enumTipoAlerta.Error
                        , callback: (x, y) => {
                            txtFechaFin.Foco();
                        });
                }
            }
            );
        }        

        private void chkNinguno_Click(object sender, EventArgs e)
        {
            chkNinguno.IsChecked = true;
            chkTodos.IsChecked = false;
            _listaTiques = (ListaTiques)gridComprobantes.ObtenerListaDatos();
            if(_listaTiques != null)
                foreach (var item in _listaTiques)
                {
                    item.Seleccionado = false;
                }
            gridComprobantes.FuenteDatos = _listaTiques;
        }               

        /// <summary>
        /// Mirror of chkNinguno_Click that marks every row as selected.
        /// </summary>
        private void chkTodos_Click(object sender, EventArgs e)
        {
            chkTodos.IsChecked = true;
            chkNinguno.IsChecked = false;
            _listaTiques = (ListaTiques)gridComprobantes.ObtenerListaDatos();
            if (_listaTiques != null)
                foreach (var item in _listaTiques)
                {
                    item.Seleccionado = true;
                }
            gridComprobantes.FuenteDatos = _listaTiques;
        }

        /// <summary>
        /// Exports the reprint grid and refuses when it has no records.
        /// </summary>
        private void btnExportarB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (gridComprobantes.ObtenerTotalRegistros() == 0)
            {
                CajaAlerta.Mostrar("No hay información para exportar.", enumTipoAlerta.Informacion);
                return;
            }
            gridComprobantes.Exportar("Tiques");
        }

        private void paginador_BusquedaClic(object sender, EventArgs e)
        {
            BusquedaTiques();
        }

        /// <summary>
        /// A new search starts from the first page: the pager is reset before BusquedaTiques reads
        /// its start offset.
        /// </summary>
        private void btnBuscar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            paginador.Reiniciar();
            cambiarFondo(btnBuscar, false);
            BusquedaTiques();
        }

        /// <summary>
        /// Tab 0 is invoice generation and focuses the client box. Any other tab is the reprint
        /// search and focuses its start date.
        /// </summary>
        private void tbEmision_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(tbEmision.SelectedIndex == 0)
                txtCliente.Foco(0);
            else
                txtFechaInicioBusqueda.Foco(0);
        }

        private void btnVistaPrevia_MouseLeftButtonUp(
            object sender,
            MouseButtonEventArgs e) {
            GenerarFacturas(true);
        }

        /// <summary>
        /// Exports gridDetalle under the same rule as the export hyperlink wired in the Loaded
        /// handler.
        /// </summary>
        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (gridDetalle.ObtenerTotalRegistros() == 0)
            {
                CajaAlerta.Mostrar("No hay información para exportar.", enumTipoAlerta.Informacion);
                return;
            }
            gridDetalle.Exportar("Tiques");
        }

        /// <summary>
        /// Both requests run in parallel: one stores the series scheme, the other shows the next
        /// folio for the chosen series.
        /// </summary>
        private void cboSerieFactura_ElementoSeleccionado(object sender, EventArgs e) {
            BuscarEsquema();
            BuscarFolioPorSerie((x, y) => { txtFolioSiguiente.Text = x.ToString(); });
        }

        /// <summary>
        /// Sends company, branch, invoice document type and series text. The response must be a
        /// plain integer, which becomes _esquema for the print switch in ImprimirComprobanteTique.
        /// </summary>
        private void BuscarEsquema()
        {
            var ajax = new AjaxRequest()
            {
                Uri = "Ventas/BuscarEsquemaSerie",
                Params = new Dictionary<string, object>{
                                                                   { "idEmp", cboEmpresas.SelectedId },
                                                                   { "idSuc", cboSucursales.SelectedId },
                                                                   { "idTipoComp", cboTipoComprobanteFactura.SelectedId },
                                                                   { "serie", cboSerieFactura.Text },
                                                               }
                           , AjaxResponse = (s, a) =>
                {
                    _esquema = int.Parse(a.Result);
                }
            };
            ajax.Request();
        }

        private void txtCliente_OnControlAdelante(object sender, EventArgs e)
        {
            BuscarCliente(txtCliente.Text);
        }

        /// <summary>
        /// F2 opens the client search. Which filter applies depends on whether the branch shares
        /// its client catalog.
        /// </summary>
        private void txtCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                VerificarComparteCatalogo(e);
            }
        }

        /// <summary>
        /// Por folio and Por fecha act as a radio pair: clicking the active box re-checks it, so
        /// one mode always stays on. Checking a box switches the enabled controls through
        /// HabilitarControles, which also unchecks the other box.
        /// </summary>
        private void chkPorFolio_Click(object sender, EventArgs e)
        {
            if (chkPorFolio.IsChecked)
            {
                HabilitarControles(false);
            }
            else
            {
                chkPorFolio.IsChecked = true;
            }
        }

        private void chkPorFecha_Click(object sender, EventArgs e)
        {
            if (chkPorFecha.IsChecked)
            {
                HabilitarControles(true);
            }
            else
            {
                chkPorFecha.IsChecked = true;
            }
        }

        /// <summary>
        /// Keeps the range ordered when leaving the end date. A missing start takes the end date,
        /// and an end before the start pulls the start down to it: start on the 10th and end on the
        /// 5th gives a start on the 5th.
        /// </summary>
        private void txtFechaFin_LostFocus(object sender, RoutedEventArgs routedEventArgs)
        {
            if (txtFechaFin.Fecha != null)
            {
                if (txtFechaInicio.Fecha == null)
                {
                    txtFechaInicio.Fecha = txtFechaFin.Fecha;
                }
                if (txtFechaInicio.Fecha != null && (txtFechaFin.Fecha < txtFechaInicio.Fecha))
                    txtFechaInicio.Fecha = txtFechaFin.Fecha;
            }
        }

        /// <summary>
        /// Mirror rule for the start date. A missing end copies the start, and a start after the
        /// end pushes the end up to it.
        /// </summary>
        private void txtFechaInicio_LostFocus(object sender, RoutedEventArgs routedEventArgs)
        {
            if (txtFechaFin.Fecha == null)
                txtFechaFin.Fecha = txtFechaInicio.Fecha;

            if (txtFechaInicio.Fecha != null)
                if (txtFechaInicio.Fecha > txtFechaFin.Fecha)
                    txtFechaFin.Fecha = txtFechaInicio.Fecha;
        }

        private void txtFechaFin_OnControlAdelante(object sender, EventArgs e)
        {
            ObtenerTiquesFacturar();
        }

        /// <summary>
        /// Changing the invoice document type reloads its series list, filtered by permissions, and
        /// focuses the series combo.
        /// </summary>
        private void cboTipoComprobanteFactura_ElementoSeleccionado(object sender, EventArgs e) {
            RecargarSerieFactura((s, a) => { cboSerieFactura.Foco(); });
        }

        /// <summary>
        /// Changing the ticket document type reloads the ticket series and focuses that combo.
        /// </summary>
        private void cboTipocomprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSerieTique((s, a) => { cboSeriedeFolios.Foco(); });
        }


        /// <summary>
        /// A company change reloads its branches; RecargarSucursales re-selects the branch held in
        /// _idSucursal.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSucursales(cboEmpresas.SelectedId, (s, a) => { cboSucursales.Foco(); });
        }

        /// <summary>
        /// Start-up chain. A fresh rptEmitirTique becomes the data context for saved settings, and
        /// the connected company and branch are selected. The branch configuration is then fetched.
        /// Only inside that callback are the saved series and client restored, periodicity set to 1
        /// and the month to the current one. The client catalog is then scoped and the article mask
        /// fetched. Each step waits for the previous callback because it reads combo values set
        /// there.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = new rptEmitirTique();
            cboEmpresas.SelectedId = _idEmpresa;
            RecargarSucursales(_idEmpresa, (s, a) => {

                cboSucursales.SelectedId = _idSucursal;

                ObtenerConfiguracion(_idEmpresa, _idSucursal, (ss, aa) => {
                    CargarIsolated();
                    cboPeriodicidad.SelectedId = 1;
                    cboMeses.SelectedId = DateTime.Today.Month;
                    txtCliente.IdEmpresa = cboEmpresas.SelectedId;
                    txtCliente.IdSucursal = cboSucursales.SelectedId;
                    txtCliente.CargarCatalogo();
                    ServiciosArticulo.ObtenerMascaraCapturaClave((mascara, args) => _mascaraArticulo = mascara.ToString());
                });
            });            
        }
        #endregion        
        #region Logica

        /// <summary>
        /// Opens the payments popup for the found client, with the one payment built by
        /// ObtenerVentaPago and the invoice document type. Pending grid edits are ended first. When
        /// the popup reports back, its first payment replaces _pago. Without a client, it alerts
        /// and clears the client box.
        /// </summary>
        private void AbrirVentanaPagos(EventHandler cb = null)
        {
            if (_cliente != null)
            {
                gridDetalle.TerminarEdicion(false);
                var idFormaPago = 1;

                var ventaBusqueda = new Venta
                                    {
                                        Cliente = new ClienteDTO
                                                  {
                                                      Id = _cliente.Id,
                                                      Clave = _cliente.Clave,
                                                      Nombre = _cliente.Nombre,
                                                      FormaPago = _cliente.FormaPago,
                                                      MetodoPago = _cliente.MetodoPago
                                                  },
                                        Pagos = new ListaVentaPago {
                                                                       ObtenerVentaPago()
                                                                   }
                                    };

                var popup = new PopupComprobantePagos(ventaBusqueda,
                                                      false,
                                                      idFormaPago,
                                                      cboTipoComprobanteFactura
                                                          .SelectedId,
                                                      false);

                popup.CerrarPagos += (ss, aa) =>
                                     {
                                         var venta = (Venta)((object[])ss)[0];
                                         _pago = venta.Pagos[0];
                                     };
                
                popup.Show();
            }
            else {
                CajaAlerta.Mostrar("No existe el Cliente indicado",
                                   callback: (ss, aa) => {
                                       txtCliente.ValorAnterior = string.Empty;
                                       txtCliente.Text = string.Empty;
                                       txtCliente.Foco();
                                   });
            }
        }

        /// <summary>
        /// Builds a payment only after both the configured condition and method have loaded;
        /// otherwise it returns null and GenerarFacturas sends no payment JSON. An existing _pago,
        /// possibly edited in the payments popup, is reused. Its amount is always reset to the
        /// current _total with one instalment due now: checked tickets totalling 1,160.00 give an
        /// Importe of 1160.
        /// </summary>
        private VentaPago ObtenerVentaPago()
        {
            if (_condicionPago != null && _metodoPago != null) {
                if (_pago == null) {
                    var pago1 = _condicionPago == null
                                    ? _cliente.FormaPago
                                    : _condicionPago;
                    var metodo = _metodoPago != null ? _metodoPago : _cliente.MetodoPago;
                    _pago = new VentaPago
                                  {
                                      Condicion = pago1,
                                      Metodo = metodo,
                                  };
                }
                _pago.Importe = _total;
                _pago.NumeroPagos = 1;
                _pago.Vencimiento = DateTime.Now;
                return _pago;
            }

            return null;
        }

        /// <summary>
        /// Asks whether the branch shares the client catalog. If it does, the generic search runs
        /// unfiltered. If not, it searches on Clave with a where clause limited to the selected
        /// company and branch. Either way, a non-empty client key after the search triggers
        /// BuscarCliente.
        /// </summary>
        private void VerificarComparteCatalogo(KeyEventArgs e)
        {
            var ajax = new AjaxRequest()
                       {
                           Uri = "Configuracion/VerificarComparteCatalogo",
                           Params = new Dictionary<string, object>
                                    {
                                        {"idSucursal", cboSucursales.SelectedId}
                                    },
                           AjaxResponse = (s, a) => {
                                              var comparte = bool.Parse(a.Result);

                                              if (comparte) {
                                                  new ServiciosBusquedaGenerica().FiltrarBusqueda(
                                                      e.Key,
                                                      typeof(Cliente),
                                                      txtCliente, callback: (ss, aa) => {
                                                          if (!string.IsNullOrEmpty(
                                                              txtCliente.Text)) {
                                                              BuscarCliente(txtCliente.Text);
                                                          }
                                                      });
                                              }
                                              else {
                                                  new ServiciosBusquedaGenerica().FiltrarBusqueda(
                                                      e.Key,
                                                      typeof(Cliente),
                                                      txtCliente,
                                                      false,
                                                      (ss, aa) => {
                                                          if (!string.IsNullOrEmpty(
                                                              txtCliente.Text)) {
                                                              BuscarCliente(txtCliente.Text);
                                                          }
                                                      },
                                                      "Clave",
                                                      0
                                                      , " where obj.Empresa.Id =  " + cboEmpresas.SelectedId + " and obj.Sucursal.Id = " + cboSucursales.SelectedId);
                                              }
                                          }
                       };
            ajax.Request();
        }
        #region Cuentas por cobrar        

        /// <summary>
        /// The ticket series combo loads ClienteParaTicket.Clave as each item's Extra (see
        /// RecargarSerieTique), so a series can carry a default client. A null item, or a
        /// placeholder whose ToString is "System.Object", is skipped. Extra is read dynamically and
        /// turned into a string; an empty value leaves the client as it is.
        /// </summary>
        private void CargarClienteSerie()
        {
            if (cboSeriedeFolios.SelectedItem != null && cboSeriedeFolios.SelectedItem.ToString() != "System.Object") {
                var cliente = ((dynamic) cboSeriedeFolios.SelectedItem).Extra + "";
                if (!string.IsNullOrEmpty(cliente)) {
                    txtCliente.Text = cliente;
                    BuscarCliente(cliente);
                }
            }
        }

        /// <summary>
        /// Reads the series record as one pipe-separated message. Field 0 is the last used folio,
        /// and the callback receives it plus one, so 125 gives 126. Fields 18 and 19 set the
        /// direct-print and text-print flags, and field 20 is the direct printer name;
        /// ImprimirComprobante and ImpimirMatrizPuntos use all three. An unsuccessful result only
        /// clears the busy indicator.
        /// </summary>
        private void BuscarFolioPorSerie(EventHandler callback = null)
        {
            var ajax = new AjaxRequest
                       {
                           Uri = "Ventas/BuscarSerieSL",
                           Params = new Dictionary<string, object>
                                    {
                                        {"empresa", cboEmpresas.SelectedId},
                                        {"sucursal", cboSucursales.SelectedId},
                                        {
                                            "documento",
                                            cboTipoComprobanteFactura
                                                .SelectedId
                                            },
                                        {"serie", cboSerieFactura.Text},
                                        {"nolock", true}
                                    },
                           AjaxResponse = (s, a) =>
                           {
                               var resultado =
                                   (ServerResult)JsonManager.ConvertJsonToObject(
                                       typeof(ServerResult), a.Result);
                               busy_factura_tiques.IsBusy = false;
                               if (resultado.success) {
                                   string[] lineaSeguir = resultado.message.ToString().Split('|');
                                   _esImpresionDirectaSerie = bool.Parse(lineaSeguir[18]);
                                   _esImpresionTipoTexto = bool.Parse(lineaSeguir[19]);
                                   _strNombreImpresoraDirecta = lineaSeguir[20];
                                   callback.Invoke( long.Parse(lineaSeguir[0]) + 1, new EventArgs());
                               }                               
                           }
                       };
            ajax.Request();
        }

        /// <summary>
        /// Expects the button's content to be a StackPanel. It swaps the panel background between
        /// the lgbBase_over (highlighted) and lgbBase brushes from the page resources.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado) {
            var panel = (StackPanel)btn.Content;
            var recurso = seleccionado ? "lgbBase_over" : "lgbBase";
            var recursoColor = (LinearGradientBrush)(Resources[recurso]);
            panel.Background = recursoColor;
        }

        /// <summary>
        /// Reprints checked tickets one at a time: the call for ids[pos] starts pos + 1 from its
        /// completion callback, so prints never overlap. The caller ensures the list is non-empty.
        /// The first call saves the current scheme in _esquemaAnterior and forces scheme 10, so the
        /// ticket branch of the print switch is used. After the last id, the saved scheme is
        /// restored and _esquemaAnterior goes back to zero.
        /// </summary>
        private void ImprimirTique(IList<long> ids, int pos = 0) {
            if (_esquemaAnterior == 0)
                {
                    _esquemaAnterior = _esquema;
                    _esquema = 10;
                }
            
                BuscarConfiguracionTiquetera(ids[pos], (s, a) => {
                                                           if (pos + 1 <
                                                               ids.Count) {
                                                               ImprimirTique(
                                                                   ids, pos + 1);
                                                           }
                                                           else {
                                                               _esquema =
                                                                   _esquemaAnterior;
                                                               _esquemaAnterior =
                                                                   0;
                                                           }
                                                       });
            
        }

        /// <summary>
        /// Returns the IdVenta of every checked row in gridComprobantes, in grid order, and
        /// refreshes _listaTiques from the grid. When the grid has no data source, the list is
        /// empty.
        /// </summary>
        private IList<long> ObtenerComprobantesSeleccionados()
        {
            var idsComprobantesSeleccion = new List<long>();
            if (gridComprobantes.FuenteDatos != null) {
                _listaTiques = (ListaTiques) gridComprobantes.ObtenerListaDatos();
                var tiquesSeleccionados = new ListaTiques();
                tiquesSeleccionados.AddRange(
                    _listaTiques.Where(c => c.Seleccionado));
                foreach (var comprobante in tiquesSeleccionados.ToList()) {
                    idsComprobantesSeleccion.Add(comprobante.IdVenta);
                }
            }
            return idsComprobantesSeleccion;
        }

        /// <summary>
        /// Runs only when the date range passes EsFechaValida. After a 500 ms delay, it builds the
        /// where clause from the filter text boxes through
        /// ServiciosImpresionGenerica.ObtenerFiltros for the Venta entity. It then adds a date
        /// range when both dates are set, and requests one page starting at paginador.Inicio with
        /// paginador.NumeroRegistrosPorPagina rows.
        /// </summary>
        private void BusquedaTiques()
        {
            if (EsFechaValida()) {
                busy_factura_tiques.IsBusy = true;
                gridComprobantes.Foco(150);
                Tools.TimerUnaSolaVez(500, (x, y) => {

                    string where = string.Empty;
                    string extraFiltros = string.Empty;

                    IList<object> controlesCambioValor = new List<object>();


                    controlesCambioValor.Add(txtFiltroEmpresa);
                    controlesCambioValor.Add(txtFiltroSucursal);
                    controlesCambioValor.Add(txtFiltroTipoComprobante);
                    controlesCambioValor.Add(txtFiltroSerie);
                    controlesCambioValor.Add(txtFiltroFolio);
                    controlesCambioValor.Add(txtSerieFactura);
                    controlesCambioValor.Add(txtFolioFactura);

                    ServiciosImpresionGenerica servicio1 = new ServiciosImpresionGenerica();
                    servicio1.ObtenerFiltros(out where, out extraFiltros, "Venta",
                                                           controlesCambioValor: controlesCambioValor);

                    if (txtFechaInicioBusqueda.Fecha != null && txtFechaFinBusqueda.Fecha != null)
                    {
                        where += (string.IsNullOrEmpty(where) ? " where " : " and ");
                        where += $" (convert(varchar,v.FechaEmision,112) between '{txtFechaInicioBusqueda.Fecha.Value.ToString("yyyyMMdd")}' and '{txtFechaFinBusqueda.Fecha.Value.ToString("yyyyMMdd")}') ";
                    }

                    var ajax = new AjaxRequest
                    {
                        Uri = "Ventas/BusquedaTiques",
                        Params = new Dictionary<string, object>
                                        {
                                            {"where", where},
                                            {"start", paginador.Inicio},
                                            {"limit", paginador.NumeroRegistrosPorPagina}
                                        },
                        AjaxResponse = (s, a) =>
                        {
                            // Clears the selection on the rows still shown before the new page is
                            // assigned. Each returned row carries the overall match count in
                            // TotalRegistros, so the first row supplies the pager total; an empty
                            // page gives a total of zero.
                            chkNinguno_Click(null, new EventArgs());
                            var resultado = (ListaTiques)JsonManager.ConvertJsonToObject(typeof(ListaTiques), a.Result);
                            if (resultado.Count > 0)
                            {
                                paginador.AsignarRegistros(resultado, int.Parse(resultado[0].TotalRegistros.ToString()));
                            }
                            else
                                paginador.AsignarRegistros(resultado, 0);

                            busy_factura_tiques.IsBusy = false;

                        }
                    };
                    ajax.Request();

                    
                });
            }
        }

        /// <summary>
        /// Fills a missing start or end date from the other. A start later than the end is then
        /// rejected with a warning that focuses the field, and returning false stops the search.
        /// With neither date set, it returns true and no date filter is added.
        /// </summary>
        private bool EsFechaValida() {
            if (txtFechaInicioBusqueda.Fecha != null && txtFechaFinBusqueda != null)
            {
                if (txtFechaFinBusqueda.Fecha == null)
                {
                    txtFechaFinBusqueda.Fecha = txtFechaInicioBusqueda.Fecha;
                }
            }

            if (txtFechaFinBusqueda.Fecha != null && txtFechaInicioBusqueda != null)
            {
                if (txtFechaInicioBusqueda.Fecha == null)
                {
                    txtFechaInicioBusqueda.Fecha = txtFechaFinBusqueda.Fecha;
                }
            }

                if (txtFechaInicioBusqueda.Fecha != null && txtFechaFinBusqueda != null) {
                    
                    if (txtFechaInicioBusqueda.Fecha.Value > txtFechaFinBusqueda.Fecha.Value) {
                        CajaAlerta.Mostrar(
                            "La fecha inicial no debe ser mayor a la fecha final.",
                            enumTipoAlerta.Advertencia,
                            callback: (s, a) => {
                                txtFechaInicioBusqueda.Foco();
                            });
                        return false;
                    }
                    if (txtFechaFinBusqueda.Fecha.Value < txtFechaInicioBusqueda.Fecha.Value) {
                        CajaAlerta.Mostrar(
                            "La fecha final no debe ser menor a la fecha inicial.",
                            enumTipoAlerta.Advertencia,
                            callback: (s, a) => {
                                txtFechaFinBusqueda.Foco();
                            });
                        return false;
                    }
                }
            return true;
        }

        /// <summary>
        /// An id of zero or less skips the request and gives the callback an empty string, which
        /// callers treat as no addresses. Otherwise the server message, the client's contact e-mail
        /// addresses, goes to the callback.
        /// </summary>
        private void ObtenerCuentasCorreoCliente(int idCliente, EventHandler callback = null)
        {
            if (idCliente > 0){
                var ajax = new AjaxRequest {
                    Uri = "CuentasPorCobrar/ObtenerCuentasCorreoContactosClienteSL",
                    Params = new Dictionary<string, object> {
                        {"idCliente", idCliente}
                    },
                    AjaxResponse = (s, a) => {
                        ServerResult r = (ServerResult) JsonManager.ConvertJsonToObject(typeof (ServerResult), a.Result);
                        if (callback != null)
                            callback.Invoke(r.message, new EventArgs());
                    }
                };
                ajax.Request();
            }
            else
            {
                if (callback != null)
                    callback.Invoke(string.Empty, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The server answers with two pipe-separated booleans for type 1 in the current company
        /// and branch: whether to send automatically, and whether to ask first. They reach the
        /// callback as an object array in that order.
        /// </summary>
        private void ObtenerConfiguracionEnvioCorreoAutomatico(EventHandler callback)
        {
            var ajax = new AjaxRequest
                       {
                           Uri = "Ventas/ObtenerConfiguracionEnvioCorreoSL",
                           Params = new Dictionary<string, object>
                                    {
                                        {"idEmpresa", cboEmpresas.SelectedId},
                                        {"idSucursal", cboSucursales.SelectedId},
                                        {"tipo", 1}
                                    },
                           AjaxResponse = (s, a) => {
                                              ServerResult r =
                                                  (ServerResult)JsonManager
                                                      .ConvertJsonToObject(
                                                          typeof(ServerResult),
                                                          a.Result);
                                              var result = r.message.Split('|');
                                              callback.Invoke(
                                                  new object[] {
                                                                   bool.Parse(
                                                                       result[0]),
                                                                   bool.Parse(
                                                                       result[1
                                                                       ])
                                                                 },
                                                  new EventArgs());
                                          }
                       };
            ajax.Request();
        }

        /// <summary>
        /// Sends the voucher by e-mail only when the client has addresses and the configuration
        /// enables sending. If confirmation is configured, a yes/no alert lists the addresses
        /// first, and only Yes sends through PopupComprobanteEnvioCorreo.
        /// </summary>
        private void EnviarCorreoElectronicoAutomatico(long idVenta)
        {
            ObtenerCuentasCorreoCliente(_idCliente, (s, a) => {
                var cuentas = s.ToString();
                if (!string.IsNullOrEmpty(cuentas)) {
                    ObtenerConfiguracionEnvioCorreoAutomatico((ss, aa) => {
                        var enviarCorreo = bool.Parse(((object[])ss)[0].ToString());
                        var confirmar = bool.Parse(((object[])ss)[1].ToString());
                        if (enviarCorreo)
                        {
                            if (confirmar)
                            {
                                CajaAlerta.Mostrar(
                                    "¿Desea enviar el Comprobante por Correo Electrónico a las siguientes direcciones?\n  " + cuentas,
                                    enumTipoAlerta.Pregunta,
                                    enumTipoSecuenciaBotones.SiNo,
                                    (se, ar) => {
                                        if (((enumTipoBotonAlerta)se).Equals(enumTipoBotonAlerta.Si))
                                        {
                                            Home.Principal principal = Principal;
                                            new PopupComprobanteEnvioCorreo(cuentas, idVenta, 60, "", "", principal)
                                                .EnviarCorreoComprobantes(null, true);
                                        }
                                    });
                            }
                            else
                            {
                                Home.Principal principal = Principal;
                                new PopupComprobanteEnvioCorreo(cuentas, idVenta, 60, "", "", principal)
                                    .EnviarCorreoComprobantes(null, true);
                            }
                        }

                    });
                }
            });
        }

        /// <summary>
        /// Tells the server whether the voucher was printed. The response is ignored and nothing
        /// waits on it.
        /// </summary>
        private void MarcarComprobanteComoImpreso(bool esImpreso, long idVenta)
        {
            var ajax = new AjaxRequest
                       {
                           Uri = "Ventas/MarcarComprobanteComoImpreso",
                           Params = new Dictionary<string, object>
                                    {
                                        {"idComprobante", idVenta},
                                        {"esImpreso", esImpreso}
                                    },
                           AjaxResponse = (s, a) => {

                                          }
                       };
            ajax.Request();
        }

        /// <summary>
        /// Looks up the ticket printer for the current invoice series. If one is configured, its
        /// name goes to ImprimirComprobanteTique; otherwise the voucher is printed as a PDF by
        /// ImprimirComprobante. The completion callback is passed on in both cases.
        /// </summary>
        private void BuscarConfiguracionTiquetera(long idVenta, EventHandler cb = null)
        {

            var ajax = new AjaxRequest {
                Uri = "Ventas/BuscarConfiguracionTiqueteraSL",
                Params = new Dictionary<string, object> {
                    {"iIdEmpresa", cboEmpresas.SelectedId},
                    {"iIdSucursal", cboSucursales.SelectedId},
                    {"idTipoComprobante", cboTipoComprobanteFactura.SelectedId},
                    {"serie", cboSerieFactura.Text}
                },
                AjaxResponse = (s, a) => {
                    ServerResult r =
                        (ServerResult)JsonManager.ConvertJsonToObject(
                            typeof(ServerResult), a.Result);
                    if (r.success) {
                        ImprimirComprobanteTique(r.message, idVenta, cb);
                    }
                    else {
                        ImprimirComprobante(idVenta, cb);
                    }
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Returns the logo path, relative to the server, for the current series.
        /// </summary>
        private void ObtenerUrlLogo(EventHandler callback)
        {
            var ajax = new AjaxRequest {
                Uri = "Configuracion/ObtenerUrlLogotipoSL",
                Params = new Dictionary<string, object> {
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"idTipoComprobante", cboTipoComprobanteFactura.SelectedId},
                    {"serie", cboSerieFactura.Text}
                },
                AjaxResponse = (s, a) => {
                    var r =
                        (ServerResult) JsonManager.ConvertJsonToObject(
                            typeof(ServerResult),
                            a.Result);
                    callback.Invoke(r.message, new EventArgs());
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Fetches a sale's ticket text and prints it through the page's JavaScript ImprimirTique
        /// function. The message parts are separated by "_separador_": ticket text, fiscal folio
        /// path and CFDI id, with empty parts dropped by the split. If the server reports failure,
        /// the sale falls back to PDF printing.
        /// </summary>
        private void ImprimirComprobanteTique(string nombreTiquetera, long idVenta, EventHandler cb = null)
        {
            var ajax = new AjaxRequest {
                Uri = "Ventas/ImprimirVentaEnTiqueSL",
                Params = new Dictionary<string, object> {
                    {"lIDocto", idVenta}
                },
                AjaxResponse = (s, a) => {
                    var result =
                        (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                   
                    if (result.success)
                    {
                        var strTique = "" + result.message.Split(new[] { "_separador_" }, StringSplitOptions.RemoveEmptyEntries)[0];
                        var idcfd = "" + result.message.Split(new[] { "_separador_" }, StringSplitOptions.RemoveEmptyEntries)[2];    // ID Folio Fiscal


                        var folioFiscal = "";
                        if (result.message.Split(new[] { "_separador_" }, StringSplitOptions.RemoveEmptyEntries).Length > 1)
                            folioFiscal = "" + result.message.Split(new[] { "_separador_" }, StringSplitOptions.RemoveEmptyEntries)[1];   //FolioFiscal


                        // Each '*' becomes an apostrophe and each '&' is escaped as &amp; before
                        // the text goes inside the double-quoted JavaScript call below.
                        strTique = strTique.Replace('*', '\'').Replace("&", "&amp;");

                        ObtenerUrlLogo((logo, args) => {
                            string urlLogo = string.Empty;
                            urlLogo = Tools.ServerUri() + logo;
                            try
                            {
                                // The scheme selects the print call. Schemes 10, 60 and 90 print
                                // the text and logo. Scheme 50 also passes the fiscal folio path
                                // as a fourth argument. Scheme 70 first asks the fiscal service
                                // for the stored voucher file and passes its image path. Any other
                                // value matches no case, so nothing prints and cb is not invoked.
                                switch (_esquema)
                                {
                                    case 10:
                                    case 60:
                                    case 90:
                                        // An empty logo path leaves urlLogo equal to the bare
                                        // server URI; blanking it lets the script print without a
                                        // logo.
                                        if(urlLogo == Tools.ServerUri())
                                            urlLogo = "";


                                        imgImprimiendo.Visibility = Visibility.Collapsed; 
                                        HtmlPage.Window.Eval(string.Format("ImprimirTique(\"{0}\",\"{1}\",\"{2}\")", nombreTiquetera, strTique,urlLogo));
                                        if(cb != null)
                                            cb.Invoke(null, new EventArgs());

                                                busy_factura_tiques.IsBusy = false;

                                        break;
                                    case 50:
                                        if (urlLogo == Tools.ServerUri())
                                            urlLogo = "";

                                        HtmlPage.Window.Eval(string.Format("ImprimirTique(\"{0}\",\"{1}\",\"{2}\",\"{3}\")", nombreTiquetera, strTique,urlLogo, Tools.ServerUri() + folioFiscal));
                                        if (cb != null)
                                            cb.Invoke(null, new EventArgs());

                                        busy_factura_tiques.IsBusy = false;

                                        break;
                                    case 70:
                                        // Asks Fiscal/ImprimirComprobantesSL for the issued
                                        // voucher by CFDI id. The message may hold several
                                        // pipe-separated parts: the second is the file path when
                                        // present, otherwise the first. A .PDF or .pdf extension
                                        // is changed to .PNG, so "x|docs/A1.pdf" gives
                                        // docs/A1.PNG. On failure, the server message is shown and
                                        // cb is not invoked.
                                        AjaxRequest ajax2 = new AjaxRequest
                                        {
                                            Uri = "Fiscal/ImprimirComprobantesSL",
                                            Params = new Dictionary<string, object> {
                                             {"ids", idcfd},
                                             {"tipoBusqueda", "Emitido"},
                                             {"pantalla", "Venta"},
                                             {"empresa", cboEmpresas.SelectedId},
                                             {"sucursal", cboSucursales.SelectedId}
                                         },
                                            AjaxResponse = (ss, aa) =>
                                            {
                                                imgImprimiendo.Visibility = Visibility.Collapsed; 
                                                var resultado2 = (ServerResult)JsonManager.ConvertJsonToObject
                                                  (typeof(ServerResult), aa.Result);
                                                if (resultado2.success)
                                                {
                                                    if (urlLogo == Tools.ServerUri())
                                                        urlLogo = "";

                                                    var rutaArchivo = "";
                                                    if(resultado2.message.Split('|').Length > 1)
                                                        rutaArchivo = resultado2.message.Split('|')[1];
                                                    else
                                                        rutaArchivo = resultado2.message.Split('|')[0];

                                                    HtmlPage.Window.Eval(string.Format("ImprimirTique(\"{0}\",\"{1}\",\"{2}\",\"{3}\")", nombreTiquetera, strTique, urlLogo, Tools.ServerUri() + rutaArchivo.Replace(".PDF", ".PNG").Replace(".pdf", ".PNG")));
                                                    if (cb != null)
                                                        cb.Invoke(null, new EventArgs());
                                                }
                                                else {
                                                    CajaAlerta.Mostrar(
                                                        resultado2.message,
                                                        enumTipoAlerta.Error);
                                                }
                                                busy_factura_tiques.IsBusy = false;
                                            }
                                        };
                                        ajax2.Request();
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Error);
                                busy_factura_tiques.IsBusy = false;
                            }
                        });                        
                    } 
                    else
                    {
                        ImprimirComprobante(idVenta, cb);                        
                    }
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Prints a voucher as a PDF, checking for blocked popups before the request. On success,
        /// the first pipe-separated part of the message is the file path. A series set for direct,
        /// non-text printing sends it through ImprimirFactura to the named printer, marks it
        /// printed and returns without invoking cb. Otherwise, a series not set for direct printing
        /// opens the PDF in the in-app viewer or in a browser window, while a direct series shows
        /// the server message. Both of those paths mark it printed and invoke cb.
        /// </summary>
        private void ImprimirComprobante(long idVenta, EventHandler cb = null) {
            
            var popupBlock = Tools.PopupBloqueados();
            var ajax = new AjaxRequest {
                Uri = "Ventas/ImprimirVentaPDF",
                Params = new Dictionary<string, object> {
                    {"idVenta", idVenta}
                },
                AjaxResponse = (s, a) => {
                    ServerResult result = (ServerResult) JsonManager
                        .ConvertJsonToObject(typeof (ServerResult), a.Result);
                    busy_factura_tiques.IsBusy = false;
                    imgImprimiendo.Visibility = Visibility.Collapsed;
                    if (result.success) {
                        
                        var formato = Tools.ServerUri() + result.message.Split('|')[0];
                        var height = decimal.Parse(
                            HtmlPage.Window.Eval("screen.availWidth")
                                .ToString());
                        var width = decimal.Parse(
                            HtmlPage.Window.Eval("screen.availHeight")
                                .ToString());

                        if (!_esImpresionTipoTexto && _esImpresionDirectaSerie)
                        {
                            HtmlPage.Window.Eval(
                            string.Format("ImprimirFactura(\"{0}\",\"{1}\")",
                                            formato, _strNombreImpresoraDirecta));
                            MarcarComprobanteComoImpreso(true, idVenta);
                            return;
                        }
                        if (!EsImpresionDirecta())
                        {
                            // ImprimirInterno is read by reflection because it is not a member of
                            // the base Application type. When the property is absent, or false,
                            // the PDF opens in a browser window unless popups are blocked.
                            var propiedad = Application.Current.GetType().GetProperty("ImprimirInterno");
                            if (propiedad != null){
                                if ((bool)propiedad.GetValue(Application.Current, null))
                                {                                        
                                    const string titulo = "Impresión Comprobante de VENTA";
                                    const bool permitirCancelar = false;
                                    ctrlPopupAyuda.Mostrar(
                                        formato,
                                        null,
                                        null,
                                        true,
                                        (UserControlContainer)Application.Current.RootVisual,
                                        null,
                                        titulo,
                                        permitirCancelar);
                                }
                                else{
                                    if(!popupBlock)
                                    HtmlPage.Window.Eval("window.open(\"" + formato + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + width + ",width=" + height + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                }
                            }
                            else{
                                if (!popupBlock)
                                    HtmlPage.Window.Eval("window.open(\"" + formato + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + width + ",width=" + height + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                            }                            
                        }
                        else
                        {
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error);                            
                        }
                        MarcarComprobanteComoImpreso(true, idVenta);
                    }
                    else {
                        CajaAlerta.Mostrar(result.message,
                                           enumTipoAlerta.Error);                        
                    }

                    if (cb != null)
                        cb.Invoke(this, new EventArgs());
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Checks the search mode, periodicity, month, client and emission date and time; each
        /// failure focuses the field and stops. It then serializes the optional detail lines, the
        /// payment and, only if edited, the billing address. Checked ticket ids are joined with
        /// commas, so 5 and 8 give "5,8" once the trailing comma is cut. Everything is posted
        /// together with the preview flag.
        /// </summary>
        private void GenerarFacturas(bool esVistaPrevia = false)
        {
            if (!ValidarDatos())
                return;

            if(cboPeriodicidad.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Periodicidad.", enumTipoAlerta.Advertencia, callback: (s, a) => cboPeriodicidad.Foco());
                return;
            }

            if (cboMeses.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de el Mes.", enumTipoAlerta.Advertencia, callback: (s, a) => cboMeses.Foco());
                return;
            }

            if (string.IsNullOrEmpty(txtCliente.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Cliente.", enumTipoAlerta.Advertencia, callback: (s,a)=>txtCliente.Foco());
                return;
            }
            if (string.IsNullOrEmpty(txtFechaEmision.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha de Emisión.", enumTipoAlerta.Advertencia, callback: (s, a) => txtFechaEmision.Foco());
                return;
            }
            if (string.IsNullOrEmpty(txtHoraEmision.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la hora de Emisión.", enumTipoAlerta.Advertencia, callback: (s, a) => txtHoraEmision.Foco());
                return;
            }
            var detalleFactura = "";
            if (_detalleFactura != null && _detalleFactura.Count > 0)
                detalleFactura = JsonManager.ConvertObjectToJSON(_detalleFactura);

            var pagos = "";
            // Rebuilds the payment so its amount follows the current totals, even when the
            // payments popup was used earlier.
            _pago = ObtenerVentaPago();
            if (_pago != null) {
                pagos = JsonManager.ConvertObjectToJSON(_pago);
            }
            else {
                pagos = "";
            }

            busy_factura_tiques.IsBusy = true;

            var direccionFacturacion = _direccionCliente != null && _modificoDireccionFacturacion
                ? JsonManager.ConvertObjectToJSON(_direccionCliente)
                : "";
            var tiques = (ListaTiques) gridDetalle.ObtenerListaDatos();
            string comprobantesSelecionados="";
            // Only rows with Seleccionado set are sent; if none are checked, the ids string is
            // empty.
            foreach (var tique in tiques)
            {
                if (tique.Seleccionado)
                {
                    comprobantesSelecionados += tique.IdVenta + ",";
                }
            }
            if (comprobantesSelecionados.Length > 0)
            {
                comprobantesSelecionados = comprobantesSelecionados.Substring(0, comprobantesSelecionados.Length - 1);
            }
            // horaEmision joins the emission date and time as dd-MM-yyyy HH:mm:ss, while
            // fechaEmision sends the date alone. In the global comment, '+' becomes _mas_ and '&'
            // becomes _ampersam_. The period year is always the current year.
            var ajax = new AjaxRequest()
                       {
                           Uri = "Ventas/GenerarFacturasDesdeTiques"
                           , Params = new Dictionary<string, object>{
                                                                       { "idEmpresa", cboEmpresas.SelectedId },
                                                                       { "idSucursal", cboSucursales.SelectedId },
                                                                       { "idTipoCompT", cboTipocomprobante.SelectedId },
                                                                       { "serieT", cboSeriedeFolios.Text },
                                                                       { "folio",txtFolio.Text },
                                                                       { "idTipoCompF", cboTipoComprobanteFactura.SelectedId },
                                                                       { "serieF", cboSerieFactura.Text },
                                                                       { "idCliente", _idCliente },
                                                                       {"fechaEmision", txtFechaEmision.Fecha.Value.ToString("dd-MM-yyyy")},
                                                                       { "horaEmision", txtFechaEmision.Fecha.Value.ToString("dd-MM-yyyy") +" "+ txtHoraEmision.Hora.Value.ToString("HH:mm:ss") },
                                                                       {"esVistaPrevia", esVistaPrevia },
                                                                       {"noAgruparArticulos", false},
                                                                       {"idUsuarioElabora", cboUsuarioElabora.SelectedId},
                                                                       {"idTrabajador", cboCobro.SelectedId},
                                                                       {"lFolio", string.IsNullOrEmpty(txtFolioSiguiente.Text) ? 0 : long.Parse(txtFolioSiguiente.Text)},
                                                                       {"bIncluirFolios", false},
                                                                       { "comentarioGlobal", _comentarioGlobal.Replace("+", "_mas_").Replace("&", "_ampersam_") },
                                                                       { "jsonDetalle", detalleFactura},
                                                                       { "strDireccionFacturacion", direccionFacturacion },
                                                                       { "leyendaFactura", _leyendaFactura},
                                                                       { "jsonVentaPago", pagos},
                                                                       { "esMatrizPuntos", _imprimirFacturaMatriz},
                                                                       { "ids", comprobantesSelecionados},
                                                                       { "idPeriodo", cboPeriodicidad.SelectedId},
                                                                       { "idMes", cboMeses.SelectedId},
                                                                       { "anioPeriodo", DateTime.Today.Year}
                                                   },
                           AjaxResponse = (s, a) =>
                           {
                               busy_factura_tiques.IsBusy = false;
                               var res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                               busy_factura_tiques.IsBusy = false;
                               if (res.success)
                               {
                                   // After a real generation, the total labels, legend, payment
                                   // and detail lines are reset, and the series and client are
                                   // saved to isolated storage. EscribirIsolated parses the client
                                   // text as an integer, so the client key must be numeric here.
                                   if (!esVistaPrevia){
                                       lblSubtotal.Text = "0.00";
                                       lblDescuento.Text = "0.00";
                                       lblSubtotalConDescuento.Text = "0.00";
                                       lblIeps.Text = "0.00";
                                       lblIva.Text = "0.00";
                                       lblTotal.Text = "0.00";
                                        _leyendaFactura = "";
                                        _pago = null;
                                        _detalleFactura = null;
                                        EscribirIsolated();
                                        txtFechaEmision.Fecha = DateTime.Today;
                                       txtHoraEmision.Hora = DateTime.Now;
                                       // Unless automatic printing is off, the message is handled
                                       // in one of two ways. For normal invoices it is a single
                                       // sale id, printed through the ticket printer lookup and
                                       // followed by ReiniciarPantalla. With matrix printing it is
                                       // a pipe-separated id list whose amounts are refreshed and
                                       // which is printed one invoice at a time from position 0.
                                       if (!_noImprimirAut) {
                                           imgImprimiendo.Visibility = Visibility.Visible; 
                                           if(!_imprimirFacturaMatriz)
                                           {
                                               var idVenta = long.Parse(res.message);
                                               BuscarConfiguracionTiquetera(idVenta, (i, o) => { ReiniciarPantalla(); });
                                               ActualizarImportes(idVenta.ToString());
                                           }
                                           else
                                           {
                                               var idsVentas = res.message.Split('|');
                                               var pos = 0;
                                               var ids = string.Join(",", idsVentas);
                                               ActualizarImportes(ids);
                                               ImpimirMatrizPuntos(pos, idsVentas.Length, idsVentas);
                                           }
                                       }
                                       else {
                                           ReiniciarPantalla();
                                       }

                                       // ImprimirRelacion reads the ticket ids still in
                                       // gridDetalle, so it has to run before the grid is emptied
                                       // on the next line.
                                       ImprimirRelacion();
                                       gridDetalle.FuenteDatos = new ListaTiques();
                                       fsTiques.Etiqueta = "Tickets a Facturar, Registros: 0";
                                   }
                                   else
                                   {
                                       // For a preview, the message is a file path without
                                       // extension that uses '*' in place of '/'. For example,
                                       // "tmp*preview" opens tmp/preview.PDF in a new window.
                                       var cad = res.message + ".PDF";
                                       AbrirPdfVistaPrevia(cad.Replace('*', '/'), "PDFdemo");
                                   }
                               }
                               else {
                                   // An error without XmlError shows as a plain alert. With one, a
                                   // two-button alert is shown, and choosing the No button opens
                                   // the stored XML under ErroresTimbrado/ in a new window.
                                   if (string.IsNullOrEmpty(res.XmlError)) {
                                       CajaAlerta.Mostrar(res.message, enumTipoAlerta.Error);
                                   }
                                   else {
                                       var ank = " Aceptar ", dts = " Ver XML ";
                                       var dynamic = new EventHandler(
                                           (_xmle, _xmla) => {
                                               if (((enumTipoBotonAlerta)_xmle).Equals(
                                                   enumTipoBotonAlerta.No)) {
                                                   HtmlPage.Window.Eval(
                                                       "window.open('" +
                                                       Tools.ServerUri() +
                                                       "ErroresTimbrado/" +
                                                       res.XmlError + "')");
                                               }
                                           });
                                       CajaAlerta.Mostrar(res.message,
                                                          enumTipoAlerta.Error,
                                                          enumTipoSecuenciaBotones
                                                              .SiNo,
                                                          dynamic, "", "_Aceptar", ank,
                                                          dts);
                                   }
                               }
                           }
                       };
            ajax.Request();
        }

        /// <summary>
        /// Sends every ticket id listed in gridDetalle, checked or not, to
        /// Ventas/ObtenerTicketsFacturaGlobal, then opens the report viewer. With an empty grid, no
        /// request is made.
        /// </summary>
        private void ImprimirRelacion()
        {
            var tiques = (ListaTiques)gridDetalle.ObtenerListaDatos();
            var ids = string.Join(",", tiques.Select(x => x.IdVenta.ToString()).ToArray());

            busy_factura_tiques.IsBusy = true;

            if (!string.IsNullOrEmpty(ids))
            {
                var ajax = new AjaxRequest
                {
                    Uri = "Ventas/ObtenerTicketsFacturaGlobal",
                    Params = new Dictionary<string, object>
                                {
                                    {"tickets", ids}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        busy_factura_tiques.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                    }
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Asks the server to recompute amounts for a comma-separated id list; the busy indicator
        /// covers only this request.
        /// </summary>
        private void ActualizarImportes(string ids)
        {
            busy_factura_tiques.IsBusy = true;
            var ajax = new AjaxRequest {
                Uri = "Ventas/ActualizarImportesPorIds",
                Params = new Dictionary<string, object> {
                    {"ids", ids}
                },
                AjaxResponse = (x, y) => {
                    busy_factura_tiques.IsBusy = false;
                }
            };
            ajax.Request();

        }

        /// <summary>
        /// Prints matrix invoices one at a time. For position pos,
        /// ServiciosVenta.ImprimirMatrizPuntos returns the printable output, which goes to the
        /// named printer through ImprimirFactura when the series is a direct text-printing one.
        /// Each invoice is marked printed, and the user is asked before the next one. With 3 ids,
        /// the prompts read "Imprimir 2 de 3" and "Imprimir 3 de 3"; answering No ends the run.
        /// </summary>
        private void ImpimirMatrizPuntos(int pos, int total, string[] idsVentas)
        {
            if (pos < total)
            {
                imgImprimiendo.Visibility = Visibility.Visible;
                var id = long.Parse(idsVentas[pos]);

                ServiciosVenta.ImprimirMatrizPuntos(id, (ss, aa) => {
                    if (_esImpresionTipoTexto && _esImpresionDirectaSerie)
                    {
                        HtmlPage.Window.Eval(
                                            string.Format("ImprimirFactura(\"{0}\",\"{1}\")",
                                                            ss.ToString(),  _strNombreImpresoraDirecta));
                    }
                    MarcarComprobanteComoImpreso(true, long.Parse(idsVentas[pos]));
                    imgImprimiendo.Visibility = Visibility.Collapsed;
                    pos++;
                    if (pos < total)
                    {
                        var mensaje = "Imprimir " + ( pos + 1 ) + " de " + total;
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo, callback: (s, a) => {
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si)) {
                                ImpimirMatrizPuntos(pos, total, idsVentas);
                            }
                        });
                    }
                }, false, "");
            }
        }

        /// <summary>
        /// Clears the client and folio, empties the reprint grid and refreshes the next invoice
        /// folio for the current series.
        /// </summary>
        private void ReiniciarPantalla()
        {
            txtCliente.Text = string.Empty;
            gridComprobantes.FuenteDatos = new ListaTiques();
            txtFolio.Text = string.Empty;
            BuscarFolioPorSerie((x, y) => {
                txtFolioSiguiente.Text = x.ToString();
            });

        }

        /// <summary>
        /// Opens the preview PDF in a new browser window named by titulo, sized to the browser
        /// height and the available screen width.
        /// </summary>
        private void AbrirPdfVistaPrevia(string rutaPdfVistaPrevia, string titulo = "")
        {
            rutaPdfVistaPrevia = Tools.ServerUri() + rutaPdfVistaPrevia;
            var height = Tools.ObtenerAltoExplorador();
            var width = decimal.Parse(
                            HtmlPage.Window.Eval("screen.availWidth")
                                .ToString());
            HtmlPage.Window.Eval(
                "window.open(\"" + rutaPdfVistaPrevia + "\",\"" + titulo +
                "\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height +
                ",width=" + width +
                ",toolbar=0,status=no,fullscreen=0,location=0\")");
        }

        /// <summary>
        /// Looks up a client by key within the selected company and branch, using txtCliente.Text
        /// when no key is passed. A non-empty response fills _cliente, its address, its id and the
        /// name label. An empty response clears the address, name and RFC, then alerts and empties
        /// the client box.
        /// </summary>
        private void BuscarCliente(
            string claveCliente = "",
            EventHandler callback = null) {
            var ajax = new AjaxRequest {
                Uri = "CuentasPorCobrar/ObtenerClientePorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object> {
                    {
                        "claveCliente",
                        string.IsNullOrEmpty(claveCliente)
                            ? txtCliente.Text
                            : claveCliente
                        },
                        {"empresa", cboEmpresas.SelectedId},
                        {"sucursal", cboSucursales.SelectedId}
                },
                AjaxResponse = (s, a) => {
                    if (!string.IsNullOrEmpty(a.Result)) {
                        var cliente = (Cliente) JsonManager
                            .ConvertJsonToObject(typeof (Cliente), a.Result);
                        _cliente = cliente;
                        _direccionCliente = cliente.Direccion;
                        _idCliente = cliente.Id;
                        lblNombreCliente.Text = cliente.Nombre;
                    }
                    else {
                        _direccionCliente = null;
                        _nombreCliente = "";
                        _rfcCliente = "";
                        lblNombreCliente.Text = string.Empty;
                        CajaAlerta.Mostrar(
                            "No existe el Cliente indicado",
                            callback: (ss, aa) => {
                                txtCliente.ValorAnterior = string.Empty;
                                txtCliente.Text = string.Empty;
                                txtCliente.Foco();
                            });
                    }
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Reloads the company's branches and re-selects _idSucursal, then runs the callback, which
        /// callers rely on to continue their chains.
        /// </summary>
        private void RecargarSucursales(int idEmpresa, EventHandler callback)
        {
            cboSucursales.Recargar(
                "entidad.Empresa.Id = " + idEmpresa, (s, a) => {
                    cboSucursales.SelectedId = _idSucursal;
                    callback.Invoke(this, new EventArgs());
                }, null, "0");
        }
        #endregion

        /// <summary>
        /// Fetches the tickets to invoice for the chosen ticket type and series, by date range or
        /// by folio, and filtered by elaborating user and collector. A missing date is sent as the
        /// text "null"; other dates use ToShortDateString. The result replaces gridDetalle, drops
        /// any hand-entered detail lines and recomputes totals. In date mode, focus moves to the
        /// row count. In folio mode, an empty result alerts; otherwise the first row is selected.
        /// </summary>
        private void ObtenerTiquesFacturar()
        {
            if (!ValidarDatos())
                return;

            busy_factura_tiques.IsBusy = true;

            var ajax = new AjaxRequest
                       {
                           Uri = "Ventas/ObtenerTiquesFacturar"
                           , Params = new Dictionary<string, object>{
                                                                           {"idEmpresa", cboEmpresas.SelectedId},
                                                                           {"idSucursal", cboSucursales.SelectedId},
                                                                           {"idTipoComp", cboTipocomprobante.SelectedId},
                                                                           {"serie", cboSeriedeFolios.Text},
                                                                           {"fechaInicio", (txtFechaInicio.Fecha == null ? "null" : txtFechaInicio.Fecha.Value.ToShortDateString()) },
                                                                           {"fechaFin", (txtFechaFin.Fecha == null ? "null" : txtFechaFin.Fecha.Value.ToShortDateString())},
                                                                           {"folio", txtFolio.Text},
                                                                           {"idUsuarioElabora", cboUsuarioElabora.SelectedId},
                                                                           {"idTrabajador", cboCobro.SelectedId}
                                                                   }
                           , AjaxResponse = (s, a) => {
                               busy_factura_tiques.IsBusy = false;
                               _detalleFactura = null;
                               ListaTiques ListaTiques = (ListaTiques)JsonManager.ConvertJsonToObject(typeof(ListaTiques), a.Result);
                               gridDetalle.FuenteDatos = ListaTiques;
                               ColocarTotales();
                               if (chkPorFecha.IsChecked)
                               {
                                   txtNumeroRenglones.Foco();
                                   return;
                               }

                               if (ListaTiques.Count == 0) {
                                   CajaAlerta.Mostrar("No se encontró el Ticket con el folio: " + txtFolio.Text, enumTipoAlerta.Informacion, callback: (ss, aa) => {
                                       txtFolio.Foco();
                                   });
                               }
                               else {
                                   gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
                               } 
                               
                           }
                       };
            ajax.Request();
        }

        /// <summary>
        /// Sums only the checked rows of gridDetalle. Subtotals of 100 and 50 with discounts
        /// totalling 10 show 150.00, 10.00 and 140.00. Amounts use group separators and two
        /// decimals, so 1234.5 shows as 1,234.50.
        /// </summary>
        private void ColocarTotales()
        {
            var lista  = (ListaTiques)gridDetalle.ObtenerListaDatos();
            var tiques = lista.Where(P => P.Seleccionado).Cast<Tique>().ToList();

            fsTiques.Etiqueta = "Tickets a Facturar, Registros: " + tiques.Count;
            _subTotal = tiques.Sum(P => P.SubTotal);
            _totalDescuentoProrrateado = tiques.Sum(P => P.TotalDescuentoProrrateado);
            _iva = tiques.Sum(P => P.Iva);
            _total = tiques.Sum(P => P.Total);
            _ieps = tiques.Sum(P => P.Ieps);
            lblSubtotal.Text = _subTotal.ToString("#,##0.00");
            lblDescuento.Text = _totalDescuentoProrrateado.ToString("#,##0.00");
            lblSubtotalConDescuento.Text = (_subTotal - _totalDescuentoProrrateado).ToString("#,##0.00");
            lblIeps.Text = _ieps.ToString("#,##0.00");
            lblIva.Text = _iva.ToString("#,##0.00");
            lblTotal.Text = _total.ToString("#,##0.00");
        }

        /// <summary>
        /// Date mode needs both range dates, and folio mode needs a folio that is neither empty nor
        /// "0". Both modes need a ticket document type. Each failure alerts and focuses the field.
        /// </summary>
        private bool ValidarDatos()
        {

            if (chkPorFecha.IsChecked)
            {
                if (txtFechaInicio.Fecha == null)
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Advertencia, callback: (s, a) => { txtFechaInicio.Foco(); });
                    return false;
                }

                if (txtFechaFin.Fecha == null)
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Advertencia, callback: (s, a) => { txtFechaFin.Foco(); });
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtFolio.Text) || txtFolio.Text == "0")
                {
                    CajaAlerta.Mostrar("Debe de indicar el Folio.", enumTipoAlerta.Advertencia, callback: (s, a) => { txtFolio.Foco(); });
                    return false;
                }
            }
            if (cboTipocomprobante.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Tipo de Comprobante.", enumTipoAlerta.Advertencia, callback: (s,a)=>cboTipocomprobante.Foco());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores the current invoice and ticket series and the client key in the rptEmitirTique
        /// data context, then writes it as JSON to NOMBRE_ARCHIVO. txtCliente.Text must parse as an
        /// integer.
        /// </summary>
        private void EscribirIsolated()
        {
            var objeto = (rptEmitirTique)LayoutRoot_Fuente.DataContext;
            objeto.SerieF = cboSerieFactura.Text;
            objeto.SerieT = cboSeriedeFolios.Text;
            objeto.ClaveCliente = int.Parse(txtCliente.Text);
            IsolatedStorage.GrabarArchivo(
                JsonManager.ConvertObjectToJSON(
                    LayoutRoot_Fuente.DataContext), NOMBRE_ARCHIVO);
        }

        /// <summary>
        /// Restores the last saved settings. With a saved file, the ticket series list reloads, the
        /// saved series is picked by matching Clave, and its default client is loaded. In parallel,
        /// the invoice series reloads and its scheme and next folio are fetched, and the saved
        /// search mode is applied. Without a file, date mode is the default and focus goes to the
        /// ticket type.
        /// </summary>
        private void CargarIsolated() {
            var cadena = IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO);
            var cadena2 = (rptEmitirTique)JsonManager.ConvertJsonToObject(typeof(rptEmitirTique), cadena);
            if (!string.IsNullOrEmpty(cadena)) {
                LayoutRoot_Fuente.DataContext = cadena2;
                RecargarSerieTique((ss, aa) => {
                    cboSeriedeFolios.Text = cadena2.SerieT;
                    var lista = (ListaConsultaGenerica)cboSeriedeFolios.ItemsSource;
                    foreach (ConsultaGenerica consultaGenerica in lista) {
                        if (consultaGenerica.Clave == cadena2.SerieT) {
                            cboSeriedeFolios.SelectedId = consultaGenerica.Id;
                            break;
                        }
                    }
                    CargarClienteSerie();
                });
                RecargarSerieFactura((ss, aa) => {
                    cboSerieFactura.Text = cadena2.SerieF;
                    BuscarEsquema();
                    BuscarFolioPorSerie((x, y) => {
                        txtFolioSiguiente.Text = x.ToString();
                    });
                });

                HabilitarControles(cadena2.PorFecha);

                txtCliente.Foco();

            }
            else {
                chkPorFecha.IsChecked = true;
                chkPorFolio.IsChecked = false;
                txtFolio.IsEnabled = false;
                cboTipocomprobante.Foco();
            }
        }

        /// <summary>
        /// Switching mode clears both range dates. Date mode also clears the folio text and enables
        /// the row count. Folio mode disables the dates and row count and enables the folio box.
        /// </summary>
        private void HabilitarControles(bool esPorFecha)
        {
            if (esPorFecha)
            {
                chkPorFolio.IsChecked = false;
                txtFolio.IsEnabled = false;
                txtFechaInicio.Fecha = null;
                txtFechaFin.Fecha = null;
                txtFechaInicio.IsEnabled = true;
                txtFechaFin.IsEnabled = true;
                txtNumeroRenglones.IsEnabled = true;
                txtFolio.Text = "";
            }
            else
            {
                chkPorFecha.IsChecked = false;
                txtFechaInicio.IsEnabled = false;
                txtFechaInicio.Fecha = null;
                txtFechaFin.Fecha = null;
                txtFechaFin.IsEnabled = false;
                txtNumeroRenglones.IsEnabled = false;
                txtFolio.IsEnabled = true;
            }
        }

        /// <summary>
        /// Filters series by company, branch and ticket document type. ClienteParaTicket.Clave is
        /// loaded as each item's Extra for CargarClienteSerie.
        /// </summary>
        private void RecargarSerieTique(EventHandler callback)
        {
            cboSeriedeFolios.Recargar(
                "entidad.Empresa.Id =" + cboEmpresas.SelectedId +
                "and entidad.Sucursal.Id = " + cboSucursales.SelectedId +
                " and entidad.TipoComprobante = " +
                cboTipocomprobante.SelectedId, (s, a) => {
                    callback.Invoke(null, new EventArgs());
                }, campoExtra: "ClienteParaTicket.Clave");
        }

        /// <summary>
        /// When the user's SeriesVentas permission is a non-empty comma list, only series whose
        /// Clave exactly matches an entry are kept: "A,B" keeps A and B and drops C. An empty
        /// permission returns the list unchanged.
        /// </summary>
        private ListaConsultaGenerica FiltrarSeries(ListaConsultaGenerica lista)
        {
            var result = new ListaConsultaGenerica();
            if (!string.IsNullOrEmpty(Principal.PermisosUsuario.SeriesVentas)) {
                var permitidas = Principal.PermisosUsuario.SeriesVentas.Split(',');
                foreach (ConsultaGenerica c in lista){
                    foreach (var permitida in permitidas){
                        if (c.Clave == permitida){
                                result.Add(c);
                            break;
                        }
                    }
                }
                return result;
            }
            return lista;
        }

        /// <summary>
        /// Loads invoice series with ImprimirImpresoraPredeterminada as each item's Extra, which
        /// EsImpresionDirecta later reads. It then applies the permission filter and replaces the
        /// item source only when the filter removed something.
        /// </summary>
        private void RecargarSerieFactura(EventHandler callback)
        {
            var tipodis = "ImprimirImpresoraPredeterminada";

            cboSerieFactura.Recargar(
                    "entidad.Empresa.Id =" + cboEmpresas.SelectedId +
                    "and entidad.Sucursal.Id = " + cboSucursales.SelectedId +
                    " and entidad.TipoComprobante = " +
                    cboTipoComprobanteFactura.SelectedId, (s, a) => {

                        var lista = FiltrarSeries((ListaConsultaGenerica)cboSerieFactura.ItemsSource).Cast<object>().ToList();
                        if(lista.Count != ((ListaConsultaGenerica)cboSerieFactura.ItemsSource).Count)
                            cboSerieFactura.ItemsSource = lista;
                        callback.Invoke(null, new EventArgs());                
                }, campoExtra: tipodis);
            
        }

        /// <summary>
        /// Selects the series item matching the typed series text and reads its Extra flag: empty
        /// or "0" means false, anything else true. Any exception, such as when no item matches,
        /// gives false.
        /// </summary>
        private bool EsImpresionDirecta()
        {
            try
            {
                cboSerieFactura.SelectByProperty("Clave", cboSerieFactura.Text, true);
                var item = (ConsultaGenerica)cboSerieFactura.SelectedItem;
                if (!string.IsNullOrEmpty(item.Extra))
                {
                    return (item.Extra == "0" ? false : true);
                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Wires the handlers that must exist before Loaded. It also sets both grids to hold Tique
        /// rows in ListaTiques lists, which the casts in this class rely on, and lets the pager
        /// drive gridComprobantes.
        /// </summary>
        public EmitirComprobantesDesdeTiques()
        {
            InitializeComponent();
            Loaded += PopupGeneracionFacturasTiquets_Loaded;
            // Selecting index 1 and then 0 leaves the generation tab active; no SelectionChanged
            // handler is attached yet at this point.
            tbEmision.SelectedIndex = 1;
            tbEmision.SelectedIndex = 0;
            cboSucursales.ElementoSeleccionado += cboSucursales_ElementoSeleccionado;
            txtCliente.CajaTexto_SeleccionListaCatalogo += txtCliente_CajaTexto_SeleccionListaCatalogo;
            lblComentarioGlobal.Hipervinculo_onClick += lblComentarioGlobal_Hipervinculo_onClick;
            cboSeriedeFolios.ElementoSeleccionado += cboSeriedeFolios_ElementoSeleccionado;
            // The detail capture popup needs a company and a branch. It receives the current
            // lines, totals, company, branch and article mask, and a non-null result replaces
            // _detalleFactura.
            lblCapturaDetalle.Hipervinculo_onClick += (s, a) => {
                if (cboEmpresas.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Informacion, callback: (_s, _a) => { cboEmpresas.Foco(1); });
                    return;
                }
                if (cboSucursales.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Informacion, callback: (_s, _a) => { cboSucursales.Foco(1); });
                    return;
                }
                var popup = new PopupDetalleFacturaTickets(_detalleFactura, _subTotal,
                                               _iva, _total, cboEmpresas.SelectedId, cboSucursales.SelectedId, _mascaraArticulo);
                popup.CerroVentana += (ss, aa) => {
                    if (ss != null)
                    {
                        _detalleFactura = (ListaVentaDetalle)ss;
                    }
                };
                popup.Show();
            };
            gridDetalle.TipoEntidadCaptura = typeof (Tique);
            gridDetalle.TipoEntidadCapturaLista = typeof (ListaTiques);
            gridComprobantes.TipoEntidadCaptura = typeof(Tique);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaTiques);
            paginador.GridDatos = gridComprobantes;
        }
    }
}
