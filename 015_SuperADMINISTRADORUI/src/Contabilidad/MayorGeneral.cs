/*
 * Sets up and requests a general ledger report for a range of months in one year, filtered by
 * company, branch, supplier, accounts and cost centers. The constructor wires filter, checkbox and
 * combo events, and the one-time Loaded handler fills the combos and restores the last saved
 * parameters into an rptMayorGeneralUI held as LayoutRoot_Fuente's DataContext. The print button
 * first asks the server to validate the accounts for the year. It then starts a socket listener
 * that feeds a progress bar and posts the parameters as Base64 JSON to
 * "Contabilidad/ObtenerMayorGeneral". On response the parameters are saved back to isolated
 * storage, and an Excel link is offered when the server returns a path.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Sockets;
using SuperADMINISTRADOR.UI.ModelosWCF;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class MayorGeneral : PaginaBase
    {
        #region Metodos

        /// <summary>
        /// Isolated storage file that holds the report parameters as JSON; it is written after each
        /// successful response and read back on load.
        /// </summary>
        private String _nombreArchivoUltimosTecleados = "contabilidad_mayor_general.txt";

        /// <summary>
        /// Guard against starting a second print; set true while the request is built and cleared
        /// on response or on error.
        /// </summary>
        private Boolean _imprimiendo = false;
        /// <summary>
        /// Lets the Loaded handler body run once, since Loaded can fire again each time the page
        /// re-enters the visual tree.
        /// </summary>
        private Boolean _loaded = false;
        /// <summary>
        /// Relative path from the last server result; the Excel button appends it to
        /// Tools.ServerUri(), and empty means no file is available.
        /// </summary>
        private String _rutaExcel = "";
        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        /// <summary>
        /// 1 builds the normal ledger title; 2 switches the title to an auxiliaries listing and
        /// locks the content combo to "Con Auxiliares".
        /// </summary>
        private Int32 _tipo = 1;//Reporte

        public MayorGeneral(SuperADMINISTRADOR.UI.Home.Principal principal, Int32 tipo = 1)
        {
            InitializeComponent();

            _tipo = tipo;

            this.Loaded += new RoutedEventHandler(MayorGeneral_Loaded);
            
            _imprimiendo = false;
            _principal = principal;

            // One search helper is shared by three filter boxes, and each box passes the entity
            // type it searches.
            var sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal); };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroProveedor); };

            // Both selection events go to the same handler, so the company/branch checkboxes stay
            // in step however the ordering is chosen.
            cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) => { cboOrdenadoPrimeroPor_Cambio(); };
            cboOrdenadoPrimeroPor.CambioSelccion += (s, a) => { cboOrdenadoPrimeroPor_Cambio(); };

            this.chkEmpresa.ControlSiguiente = this.chkSucursal;
            this.chkSucursal.ControlSiguiente = this.txtFiltroEmpresa;
            // Keeps branch grouping dependent on company grouping: checking branch checks company,
            // and unchecking company clears branch.
            chkEmpresa.Click += (s, a) => { if (!chkEmpresa.IsChecked) { chkSucursal.IsChecked = false; } };
            chkSucursal.Click += (s, a) => { if (chkSucursal.IsChecked) { chkEmpresa.IsChecked = true; } };
            
            this.chkImprimirSubtotales.ControlSiguiente = this.cboContenido;
            cboContenido.ElementoSeleccionado += (s, a) => { cboContenido_Cambio(); };
            
            // Each change of year or month re-runs the range check, title rebuild and last-date
            // save.
            txtAnio.OnControlAdelante += (s, a) => { ValidarFechas(); };
            cfFechaDesde.ElementoSeleccionado += (s, a) => { ValidarFechas(); };
            cfFechaHasta.ElementoSeleccionado += (s, a) => { ValidarFechas(); };
            
            // The account filter is limited to capture-level accounts and scoped to the
            // connection's company and branch.
            this.txtFiltroCuentas.TipoNivel = Core.enumTipoNivel.Captura;
            this.txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
            this.txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;

            txtFiltroCuentas.ControlSiguiente = txtFiltroCentros;

            txtFiltroCuentas.AntesControlAdelante += (s, a) => { txtFiltroCentros.Focus(); };

            // After the account filter finishes loading, the saved account and cost center levels
            // are copied from the DataContext into both filters; this expects
            // CargarUltimosTecleados to have set an rptMayorGeneralUI as DataContext first.
            txtFiltroCuentas.TerminoCargar += (s, a) =>
                {
                    var rpt = (SuperADMINISTRADOR.UI.Core.rptMayorGeneralUI)LayoutRoot_Fuente.DataContext;
                    //asigar filtros
                    txtFiltroCuentas.txtFiltroLinea1.Text = rpt.CuentaNivel1;
                    txtFiltroCuentas.txtFiltroLinea2.Text = rpt.CuentaNivel2;
                    txtFiltroCuentas.txtFiltroLinea3.Text = rpt.CuentaNivel3;
                    txtFiltroCuentas.txtFiltroLinea4.Text = rpt.CuentaNivel4;
                    txtFiltroCuentas.txtFiltroLinea5.Text = rpt.CuentaNivel5;

                    //asigar filtros
                    txtFiltroCentros.txtFiltroLinea1.Text = rpt.CentroNivel1;
                    txtFiltroCentros.txtFiltroLinea2.Text = rpt.CentroNivel2;
                    txtFiltroCentros.txtFiltroLinea3.Text = rpt.CentroNivel3;
                    txtFiltroCentros.txtFiltroLinea4.Text = rpt.CentroNivel4;
                    txtFiltroCentros.txtFiltroLinea5.Text = rpt.CentroNivel5;
                };

            this.txtFiltroCentros.TipoNivel = Core.enumTipoNivel.CentrosCosto;
            this.txtFiltroCentros.IdEmpresa = _principal.DatosConexion.idEmpresa;
            this.txtFiltroCentros.IdSucursal = _principal.DatosConexion.idSucursal;

            txtFiltroCentros.ControlAnterior = txtFiltroCuentas;
            txtFiltroCentros.ControlSiguiente = txtFiltroProveedor;
            // PaginaBase is found by walking up the parent chain, so it can be null while the
            // control is not yet hosted; then no next control is assigned here.
            txtFiltroProveedor.OnControlAdelante += (s, a) => { if (PaginaBase != null) { PaginaBase.ObtenerBarraBotones().ObtenerBotonBarraBotones(VelleLio.Silverlight.Controls.enumTipoBoton.Refrescar).Focus(); } };
            if (PaginaBase != null) { txtFiltroProveedor.ControlSiguiente = PaginaBase.ObtenerBarraBotones().ObtenerBotonBarraBotones(VelleLio.Silverlight.Controls.enumTipoBoton.Refrescar); }

            // Both stay hidden until Loaded checks the extra-book permission and until a response
            // carries an Excel path.
            chkExtraLibro.Visibility = Visibility.Collapsed;
            btnExcel.Visibility = Visibility.Collapsed;
            // Marks the press as handled so it does not bubble to parent elements.
            btnExcel.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnExcel.MouseLeftButtonUp += (s, a) =>
                {

                    if (!String.IsNullOrEmpty(_rutaExcel))
                    {
                        // Opens the generated file in a new browser window through JavaScript.
                        HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + _rutaExcel + "');");
                    }
                    
                };
            _rutaExcel = "";
            
        }

        void MayorGeneral_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Subscribing inside the _loaded guard attaches the print handler once; a repeated
                // subscription would print once per attachment.
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;

                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "MAYOR GENERAL";
                PaginaBase.AyudaPagina = "Ayuda08-12Contabilidad-MayorGeneral.htm";

                // Temporary default; CargarUltimosTecleados overwrites the year with the last
                // saved date.
                txtAnio.Text = System.DateTime.Now.Year.ToString();

                ctrlPredefinidoImp.NombrePantalla = "MayorGeneral";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptMayorGeneralUI);

                // Combos must be filled before CargarUltimosTecleados sets their SelectedId values
                // and before the title reads them.
                CargarCombos();
                CargarUltimosTecleados();

                txtNombreReporte.Text = ObtenerTituloReporte();

                txtNombreReporte.Foco(150);

                _loaded = true;

                // The extra-book option is shown only to users with that capture permission and
                // always starts unchecked.
                chkExtraLibro.Visibility = (_principal.PermisosUsuario.CapturaPolizasExtraLibros) ? Visibility.Visible : Visibility.Collapsed;
                chkExtraLibro.IsChecked = false;
            }

        }

        /// <summary>
        /// Resolved by walking up the parents on every access; nothing is cached.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        public SuperADMINISTRADOR.UI.Home.Principal Principal { get { return _principal; } set { _principal = value; } }

        /// <summary>
        /// Content 2 checks and disables the subtotals box, content 1 unchecks and enables it, and
        /// no selection leaves it unchecked and disabled; the title is rebuilt because it names the
        /// content.
        /// </summary>
        void cboContenido_Cambio() 
        {
            chkImprimirSubtotales.IsChecked = cboContenido.SelectedId == 2; //Contenido sin auxiliares
            chkImprimirSubtotales.IsEnabled = cboContenido.SelectedId == 1; //Contenido con auxiliares
            txtNombreReporte.Text = ObtenerTituloReporte();
        }

        /// <summary>
        /// Raises the end month to the start month when they are inverted, for example start 7 and
        /// end 3 becomes 7 to 7. The title is then rebuilt and the range is persisted, and
        /// Convert.ToInt32 throws FormatException on a non-numeric year.
        /// </summary>
        private void ValidarFechas()
        {
            if (cfFechaDesde.SelectedId > cfFechaHasta.SelectedId) { cfFechaHasta.SelectedId = cfFechaDesde.SelectedId; }

            txtNombreReporte.Text = ObtenerTituloReporte();
            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(cfFechaDesde.SelectedId, cfFechaHasta.SelectedId, Convert.ToInt32(txtAnio.Text), txtFiltroEmpresa.Text);
        }

        /// <summary>
        /// Fills the DataContext with defaults (current month to current month, content 1, current
        /// year) and replaces them with the saved JSON when it parses to an object.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            var strUltimos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            var rpt = new SuperADMINISTRADOR.UI.Core.rptMayorGeneralUI()
            {
                NombreReporte = ObtenerTituloReporte(),
                FechaInicio = DateTime.Now.Month,
                FechaFin = DateTime.Now.Month,
                Contenido = 1,
                Orden = 1,
                TipoMovimiento = 3,
                Estado = 1,
                Anio = DateTime.Now.Year,
            };

            LayoutRoot_Fuente.DataContext = rpt;

            if (strUltimos.Trim() != "")
            {
                rpt = (SuperADMINISTRADOR.UI.Core.rptMayorGeneralUI)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptMayorGeneralUI), strUltimos);
                if (rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = rpt;
                }
            }

            // The months, year and company from the last typed date take precedence over the JSON
            // values. Only the month of each date is used, and the year comes from the end date.
            var fechas = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);

            cfFechaDesde.SelectedId = fechas.FechaInicio.Month;
            cfFechaHasta.SelectedId = fechas.FechaFin.Month;
            txtAnio.Text = fechas.FechaFin.Year.ToString();
            txtFiltroEmpresa.Text = fechas.Empresa;

            // Syncs the subtotals checkbox and the title with the restored content selection.
            cboContenido_Cambio();

            // Type 2 overrides the title with the start month only and fixes the content to
            // auxiliaries.
            if (_tipo == 2)
            {
                txtNombreReporte.Text = String.Format(" AUXILIARES DE {0} {1}", Tools.ObtenerMesNombre(cfFechaDesde.SelectedId), txtAnio.Text);
                cboContenido.SelectedId = 1;
                cboContenido.Habilitar = false;
            }

        }

        /// <summary>
        /// Month ids 1 to 12 matter because ValidarFechas and ObtenerTituloReporte compare them
        /// numerically and pass them to Tools.ObtenerMesNombre.
        /// </summary>
        private void CargarCombos()
        {
            AgregarItemCombo(cfFechaDesde, 1, "Enero");
            AgregarItemCombo(cfFechaDesde, 2, "Febrero");
            AgregarItemCombo(cfFechaDesde, 3, "Marzo");
            AgregarItemCombo(cfFechaDesde, 4, "Abril");
            AgregarItemCombo(cfFechaDesde, 5, "Mayo");
            AgregarItemCombo(cfFechaDesde, 6, "Junio");
            AgregarItemCombo(cfFechaDesde, 7, "Julio");
            AgregarItemCombo(cfFechaDesde, 8, "Agosto");
            AgregarItemCombo(cfFechaDesde, 9, "Septiembre");
            AgregarItemCombo(cfFechaDesde, 10, "Octubre");
            AgregarItemCombo(cfFechaDesde, 11, "Noviembre");
            AgregarItemCombo(cfFechaDesde, 12, "Diciembre");

            AgregarItemCombo(cfFechaHasta, 1, "Enero");
            AgregarItemCombo(cfFechaHasta, 2, "Febrero");
            AgregarItemCombo(cfFechaHasta, 3, "Marzo");
            AgregarItemCombo(cfFechaHasta, 4, "Abril");
            AgregarItemCombo(cfFechaHasta, 5, "Mayo");
            AgregarItemCombo(cfFechaHasta, 6, "Junio");
            AgregarItemCombo(cfFechaHasta, 7, "Julio");
            AgregarItemCombo(cfFechaHasta, 8, "Agosto");
            AgregarItemCombo(cfFechaHasta, 9, "Septiembre");
            AgregarItemCombo(cfFechaHasta, 10, "Octubre");
            AgregarItemCombo(cfFechaHasta, 11, "Noviembre");
            AgregarItemCombo(cfFechaHasta, 12, "Diciembre");

            AgregarItemCombo(cboContenido, 1, "Con Auxiliares");
            AgregarItemCombo(cboContenido, 2, "Sin Auxiliares");

            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");
        }

        /// <summary>
        /// Creates the item list lazily on the first add, and expects any existing ItemsSource to
        /// be a ListaConsultaGenerica. Clave and ClaveNombre receive the same text.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, Int32 id, String nombre)
        {
            if (cbo.ItemsSource == null) { cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica(); }

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre,
            });
        }
        

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        /// <summary>
        /// Runs only when no print is in progress and the controls validate against the busy
        /// indicator.
        /// </summary>
        private void MetodoImprimir()
        {
            if (!_imprimiendo && Tools.ValidarControles(busy_mayor_general))
            {
                // TryParse leaves anio at 0 on non-numeric text, and DateTime rejects year 0 with
                // ArgumentOutOfRangeException.
                Int32 anio = 0;
                Int32.TryParse(txtAnio.Text, out anio);
                // The account check always spans the whole year regardless of the selected months,
                // for example 2024 gives 20240101 to 20241231.
                String fechaPolIni = new DateTime(anio, 1, 1).ToString("yyyyMMdd");
                String fechaPolFin = new DateTime(anio, 12, 31).ToString("yyyyMMdd");

                

                //Primero validar las cuentas que sean del ultimo nivel, antes de imprimir
                ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(fechaPolIni, fechaPolFin, txtFiltroEmpresa.Text, (vs, va) =>
                {
                    // IniciarSockets starts the progress listener and then calls this callback
                    // immediately.
                    IniciarSockets((ssss, aaaa) =>
                    {
                        _imprimiendo = true;
                        String where = String.Empty;
                        String nombreFiltros = String.Empty;

                        // The four filter controls whose selections ObtenerFiltros turns into the
                        // WHERE text.
                        IList<Object> filtros = new List<object>();
                        filtros.Add(txtFiltroEmpresa);
                        filtros.Add(txtFiltroSucursal);
                        filtros.Add(txtFiltroCuentas);
                        filtros.Add(txtFiltroCentros);

                        var servicios = new ServiciosImpresionGenerica();
                        servicios.ObtenerFiltros(out where, out nombreFiltros, "rptMayorGeneral", "", "", filtros, true, "cpd", "", false, 0, "", false, false, false);

                        // The bound DataContext object is edited in place, so the same instance is
                        // sent to the server and saved afterwards.
                        var _rpt = (SuperADMINISTRADOR.UI.Core.rptMayorGeneralUI)LayoutRoot_Fuente.DataContext;
                        _rpt.StrWhere = where;
                        _rpt.RangoFechas = ObtenerTituloReporte();


                        // The five levels are stored so that TerminoCargar can restore them on the
                        // next load.
                        _rpt.CuentaNivel1 = txtFiltroCuentas.txtFiltroLinea1.Text;
                        _rpt.CuentaNivel2 = txtFiltroCuentas.txtFiltroLinea2.Text;
                        _rpt.CuentaNivel3 = txtFiltroCuentas.txtFiltroLinea3.Text;
                        _rpt.CuentaNivel4 = txtFiltroCuentas.txtFiltroLinea4.Text;
                        _rpt.CuentaNivel5 = txtFiltroCuentas.txtFiltroLinea5.Text;

                        _rpt.CentroNivel1 = txtFiltroCentros.txtFiltroLinea1.Text;
                        _rpt.CentroNivel2 = txtFiltroCentros.txtFiltroLinea2.Text;
                        _rpt.CentroNivel3 = txtFiltroCentros.txtFiltroLinea3.Text;
                        _rpt.CentroNivel4 = txtFiltroCentros.txtFiltroLinea4.Text;
                        _rpt.CentroNivel5 = txtFiltroCentros.txtFiltroLinea5.Text;

                        //Enviar a imprimir
                        busy_mayor_general.IsBusy = true;
                        VelleLio.Silverlight.Base.AjaxRequest ajaxRequest = new AjaxRequest();
                        ajaxRequest.Uri = "Contabilidad/ObtenerMayorGeneral";
                        // Parameters travel as JSON, Base64-encoded under the key "objParametros".
                        ajaxRequest.Params = new Dictionary<string, object>() { { "objParametros", JsonManager.ConvertObjectToJSON(_rpt).Base64Encode() } };
                        // On error only the print guard is cleared.
                        ajaxRequest.AjaxResponseError += (s, a) => { _imprimiendo = false; };
                        ajaxRequest.AjaxResponse += (s, a) =>
                        {
                            pbImprimir.Visibility = System.Windows.Visibility.Collapsed;
                            _imprimiendo = false;
                            busy_mayor_general.IsBusy = false;

                            Tools.AbrirVisualizadorReporte(true);
                            //guardar ultimos tecleados
                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                            //Guardar datos de la ultima poliza
                            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(cfFechaDesde.SelectedId, cfFechaHasta.SelectedId, Convert.ToInt32(txtAnio.Text), txtFiltroEmpresa.Text);

                            // The server result's message carries the Excel path; the link is
                            // cleared first so an earlier path cannot stay visible.
                            var result = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                            _rutaExcel = "";
                            btnExcel.Visibility = System.Windows.Visibility.Collapsed;
                            if (!String.IsNullOrEmpty(result.message) )
                            {
                                _rutaExcel = result.message;
                                btnExcel.Visibility = System.Windows.Visibility.Visible;
                            }

                        };
                        ajaxRequest.Request();
                    }, pbImprimir);
                });


            }

        }

        /// <summary>
        /// Resets and shows the progress bar, then subscribes to socket messages for the current
        /// session.
        /// </summary>
        private void IniciarSockets(EventHandler callback, ctrlBarraProgreso progress)
        {
            progress.MensajeProgreso = "Imprimiendo...";
            progress.ValorProgreso = 0;
            progress.TituloProgreso = "Imprimiendo...";
            busy_mayor_general.IsBusy = false;

            progress.Visibility = System.Windows.Visibility.Visible;

            SocketService ss = new SocketService();
            // Each non-empty message is parsed as a SocketMessage whose text and percentage drive
            // the progress bar; parse failures are swallowed so that one bad message does not stop
            // later updates.
            ss.IniciarLecturaSocket(_principal.DatosConexion.SessionId, (sender, a) =>
            {
                if (!String.IsNullOrEmpty(sender.ToString()))
                {
                    try
                    {
                        busy_mayor_general.IsBusy = false;
                        var strResponse = sender.ToString();
                        var response = (SuperADMINISTRADOR.UI.Core.SocketMessage)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.SocketMessage), strResponse);
                        //Enviar el mensaje del socket al control de progreso
                        progress.MensajeProgreso = response.Message;
                        progress.ValorProgreso = response.Porcentage;

                    }
                    catch
                    {
                    }
                }
                
            });

            // The callback runs right after subscribing, without waiting for any socket message; a
            // null callback is skipped.
            if (callback != null) { callback.Invoke(null, new EventArgs()); }
        }

        /// <summary>
        /// The title is built from content, months and year. For example, content 1 with March to
        /// March gives "MAYOR GENERAL CON AUXILIARES DE " plus the month name and year, and content
        /// 2 with different months gives "MAYOR GENERAL DE x A y year".
        /// </summary>
        private String ObtenerTituloReporte()
        {
            var tituloReporte = "";
            var cont = "";
            if (cboContenido.SelectedId == 1)
            {
                cont = "CON AUXILIARES ";
            }

            if (cfFechaDesde.SelectedId == cfFechaHasta.SelectedId)
            {
                tituloReporte = String.Format("MAYOR GENERAL {0}DE {1} {2}", cont, Tools.ObtenerMesNombre(cfFechaDesde.SelectedId), txtAnio.Text);

            }
            else
            {
                tituloReporte = String.Format("MAYOR GENERAL {0}DE {1} A {2} {3}", cont, Tools.ObtenerMesNombre(cfFechaDesde.SelectedId), Tools.ObtenerMesNombre(cfFechaHasta.SelectedId), txtAnio.Text);
            }

            return tituloReporte;
        }
        
        /// <summary>
        /// Ordering 1 enables the company and branch checkboxes; any other value disables them
        /// without changing their checked state.
        /// </summary>
        void cboOrdenadoPrimeroPor_Cambio()
        {
            chkEmpresa.IsEnabled = (cboOrdenadoPrimeroPor.SelectedId == 1);
            chkSucursal.IsEnabled = (cboOrdenadoPrimeroPor.SelectedId == 1);
        }

        #endregion
    }
}
