/*
 * A Silverlight page that gathers a company, branch, year, month, request type and order or
 * procedure number, and asks the server to generate the accounting auxiliary XML. On its first
 * load it hooks the host page's print button and fills the month and request-type combos. When the
 * host's form request completes, it binds a GenerarXMLAuxiliarCuenta object to LayoutRoot_Fuente,
 * using defaults or the last filters saved in isolated storage. The button, a navigation key or
 * the host's print button runs MetodoImprimir, which validates the form and posts the bound object
 * as Base64-encoded JSON. The `_imprimiendo` flag stops a second request from starting while one
 * is pending.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace SuperADMINISTRADOR.UI.Contabilidad.Eletronica
{
    public partial class AuxiliarCuentas : PaginaBase
    {
        #region propiedades
        /// <summary>
        /// Set just before the request is sent and cleared in both the response and error handlers;
        /// while it is true, MetodoImprimir returns at once.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Limits the setup in AuxiliarCuentas_Loaded to one run, so the print and FormComplete
        /// handlers are not attached twice.
        /// </summary>
        private bool _loaded;
        SuperADMINISTRADOR.UI.Home.Principal _principal;
        /// <summary>
        /// Isolated-storage file holding the JSON of the last request that reached the
        /// report-viewer path.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "contabilidad_generar_xml_auxiliar_cuentas.txt";
        #endregion

        public AuxiliarCuentas(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            Loaded += AuxiliarCuentas_Loaded;
            _imprimiendo = false;
            _principal = principal;
            ServiciosBusquedaGenerica serviciosGenericos = new ServiciosBusquedaGenerica();
            //eventos combos-hipervinculo
            cboEmpresas.Hipervinculo_onClick += delegate(object s, EventArgs a) { Principal.AbrirPantalla("Empresas"); };
            // Picking a company reloads the branch combo filtered by that company, and focus moves
            // to the branch combo only after the reload finishes.
            cboEmpresas.ElementoSeleccionado += delegate(object s, EventArgs a) { cboEmpresas_Cambio(delegate(object ss, EventArgs aa) { cboSucursales.Foco(10); }); };
            cboSucursales.Hipervinculo_onClick += delegate(object s, EventArgs a) { Principal.AbrirPantalla("Sucursales"); };
            cboSucursales.ElementoSeleccionado += delegate(object s, EventArgs a) { };
            //eventos controles - usuario
            btnGenerar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; cambiarFondo(btnGenerar, true); btnGenerar.Focus(); };
            // Mouse-down only highlights and focuses the button; generation runs on mouse-up.
            btnGenerar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a) { MetodoImprimir(); };
            btnGenerar.KeyDown += delegate(object s, KeyEventArgs a) { if (Tools.teclaNavegacionSiguiente(a)) { MetodoImprimir(); } };
            btnGenerar.GotFocus += btn_GotFocus;
            btnGenerar.LostFocus += btn_LostFocus;


            txtAnio.OnControlAdelante += delegate (object s, EventArgs a)
            {
                // ValidarAnio hands its boolean result to the callback as the sender, so it is
                // cast back here; an invalid year sends focus back to the year box after the alert
                // is closed.
                ValidarAnio(delegate(object ss, EventArgs aa) { if (!(Boolean)ss) { txtAnio.Foco(100); } });
            };
            cboMes.OnControlAdelante += delegate (object s, EventArgs a)
            {
                btnGenerar.Foco(0);
            };
            cboTipoSolicitud.ElementoSeleccionado += delegate (object s, EventArgs a)
            {
                // Passing true moves focus to whichever number field stays enabled for the new
                // type.
                cboTipoSolicitud_Cambio(true);
            };
           
        }

        #region eventos
        private void AuxiliarCuentas_Loaded(object sender, RoutedEventArgs e)
        {
            // The FormComplete handler below restores the saved filters only after the host's form
            // request finishes, and it first selects the connection's company.
            if (!_loaded)
            {
                // asignar los botones de la pantalla
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "GENERACIÓN DE XML DEL AUXILIAR DE CUENTA";
                PaginaBase.AyudaPagina = "Ayuda08-15-5Contabilidad-GenerarXMLAuxiliarCuenta.htm";                
                PaginaBase.OcultarImprimir();

                // cargar ultimos valores tecleados 
                PaginaBase.RequestManager.FormComplete += delegate(object s, EventArgs a) { cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;CargarUltimosTecleados(); };

                // valor del ejercicio
                txtAnio.Text = DateTime.Now.Year.ToString();

                // cargas inciales                
                CargarCombos();
                _loaded = true;

                
            }
        }
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
      
        #endregion

        /// <summary>
        /// eventos combos buscadores
        /// </summary>
        #region combos buscadores
        void btn_LostFocus(object sender, RoutedEventArgs e) { cambiarFondo((Boton)sender, false); }
        void btn_GotFocus(object sender, RoutedEventArgs e) { cambiarFondo((Boton)sender, true); }
        /// <summary>
        /// Builds the branch filter from the selected company, e.g. company 5 gives
        /// "entidad.Empresa.Id=5"; the optional callback runs only once the reload completes.
        /// </summary>
        void cboEmpresas_Cambio(EventHandler _callback = null)
        {
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString(),
                delegate(Object ss, EventArgs aa) {
                    if (_callback != null)
                    {
                        _callback(this, new EventArgs());
                    }
                }
            );
        }
        /// <summary>
        /// Both fields are enabled first, then each is cleared and disabled if the type doesn't use
        /// it: ids 1 and 2 keep the order number, ids 3 and 4 keep the procedure number, and any
        /// other id clears both. For example, id 3 clears the order number and, with enviarFoco,
        /// focuses the procedure number.
        /// </summary>
        void cboTipoSolicitud_Cambio(Boolean enviarFoco = false)
        {
            txtNumeroOrden.IsEnabled = true;
            txtNumeroTramite.IsEnabled = true;

            if (cboTipoSolicitud.SelectedId != 1 && cboTipoSolicitud.SelectedId != 2) /* FORMATO AF Y FC*/
            {
                txtNumeroOrden.Text = "";
                txtNumeroOrden.IsEnabled = false;
                if (enviarFoco)
                {
                    txtNumeroTramite.Foco(100);
                }
            }
            if (cboTipoSolicitud.SelectedId != 3 && cboTipoSolicitud.SelectedId != 4) /* FORMATO DE */
            {
                txtNumeroTramite.Text = "";
                txtNumeroTramite.IsEnabled = false;
                if (enviarFoco)
                {
                    txtNumeroOrden.Foco(100);
                }
            }
        }
        /// <summary>
        /// Resolved on every access by walking up the visual parents to the enclosing PaginaBase
        /// host, which owns the title, help page and print button.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        #endregion

        /// <summary>
        /// Expects the button's content to be a StackPanel and looks up the brush by key in this
        /// page's Resources.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            System.Windows.Controls.StackPanel sp;
            sp = (System.Windows.Controls.StackPanel)btn.Content;
            String mycolor = (seleccionado ? "lgbBase_over" : "lgbBase");
            LinearGradientBrush myBrush = (LinearGradientBrush)Resources[mycolor];
            sp.Background = myBrush;
        }

        /// <summary>
        /// Fails on empty text, non-numeric text or a year outside 2014–2099; "2013" parses but
        /// fails the range check. On failure, the callback runs only after the alert is dismissed,
        /// so the return value is available before the callback fires.
        /// </summary>
        private Boolean ValidarAnio(EventHandler _callback = null)
        {
            Boolean _fechaValida = true;
            int _anio = 0;

            if (String.IsNullOrEmpty(txtAnio.Text)) { _fechaValida = false; }
            if (!int.TryParse(txtAnio.Text, out _anio)) { _fechaValida = false; }
            if (_anio < 2014 || _anio > 2099) { _fechaValida = false; }

            if (!_fechaValida)
            {
                CajaAlerta.Mostrar("Año incorrecto, indique un año valido \"2014-2099\" ", enumTipoAlerta.NoCancelar, enumTipoSecuenciaBotones.AceptarNoCancelar,
                    delegate(Object s, EventArgs a)
                    {
                        if (_callback != null)
                        {
                            _callback(_fechaValida, new EventArgs());
                        }
                    }
                );
            }
            else
            {
                if (_callback != null)
                {
                    _callback(_fechaValida, new EventArgs());
                }
            }

            return _fechaValida;
        }

        /// <summary>
        /// Binds defaults first (connection company and branch, current year and month, type "AF"),
        /// so the form has data even when nothing is stored.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string _jsonFiltros = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            GenerarXMLAuxiliarCuenta _rpt = new GenerarXMLAuxiliarCuenta() 
            { 
                Empresa = Principal.DatosConexion.idEmpresa
                ,Sucursal = Principal.DatosConexion.idSucursal
                ,Anio = DateTime.Now.Year
                ,Mes = DateTime.Now.Month
                ,TipoSolicitud = "AF"
            };

            LayoutRoot_Fuente.DataContext = _rpt;

            if (_jsonFiltros.Trim() != "")
            {
                // A null result from the conversion leaves the defaults bound.
                _rpt = (GenerarXMLAuxiliarCuenta)JsonManager.ConvertJsonToObject(typeof(GenerarXMLAuxiliarCuenta), _jsonFiltros);
                if (_rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = _rpt;
                }

            }

            // After the branch reload, the connection's branch is selected even if the stored
            // filters named another one; the type rules are then applied without moving focus.
            cboEmpresas_Cambio(delegate(object s, EventArgs a) { cboSucursales.SelectedId = Principal.DatosConexion.idSucursal; });
            cboTipoSolicitud_Cambio();
        }

        private void CargarCombos()
        {
            SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.LlenarMeses(cboMes);
            SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.LlenarTipoSolicitud(cboTipoSolicitud);
            // The request-type combo starts on id 1, which enables only the order number.
            cboTipoSolicitud.SelectedId = 1;
        }

        /// <summary>
        /// Creates the ListaConsultaGenerica on first use; an empty clave falls back to the display
        /// name.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre, string clave = "")
        {
            if (cbo.ItemsSource == null) { cbo.ItemsSource = new ListaConsultaGenerica(); }
            if (clave == "") { clave = nombre; }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = clave, ClaveNombre = nombre });
        }

        #region imprimir
        void PaginaBase_btnImprimir_onClick(object sender, System.EventArgs e)
        {
            MetodoImprimir();
        }
        /// <summary>
        /// Returns early if a request is pending, then if the order or procedure check fails, then
        /// if the controls inside the busy container fail validation.
        /// </summary>
        private void MetodoImprimir()
        {
            if (_imprimiendo) return;
            if (!ServiciosCapturaPoliza.ValidarNumOrdenTramite(cboTipoSolicitud, txtNumeroOrden, txtNumeroTramite)) return;

            if (Tools.ValidarControles(busy_contabilidad_generar_xml_auxiliar_cuenta))
            {
                _imprimiendo = true;
                GenerarXMLAuxiliarCuenta _rpt = (GenerarXMLAuxiliarCuenta)LayoutRoot_Fuente.DataContext;
                // The bound object's type is replaced by the selected item's Clave; with no
                // selection it becomes "".
                _rpt.TipoSolicitud = cboTipoSolicitud.SelectedId > 0 ? cboTipoSolicitud.SelectedItem.Clave : "";

                busy_contabilidad_generar_xml_auxiliar_cuenta.IsBusy = true;
                AjaxRequest rq = new AjaxRequest();
                rq.Uri = "Contabilidad/GenerarXMLAuxiliarCuentas";
                rq.Params = new Dictionary<string, object>()
                {
                    { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) }
                };
                // The error handler only clears the pending flag.
                rq.AjaxResponseError += delegate(object s1, EventArgs a1) { _imprimiendo = false; };
                rq.AjaxResponse += delegate(object s1, System.Net.UploadStringCompletedEventArgs a1)
                {
                    _imprimiendo = false;
                    busy_contabilidad_generar_xml_auxiliar_cuenta.IsBusy = false;

                    ServerResult _servResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a1.Result);
                    // A non-empty fileToDownload ends handling here, so the report viewer is not
                    // opened and the filters are not saved. A name containing ".zip" (any case) is
                    // opened in a browser window under the server URI; any other text is shown as
                    // an alert.
                    if (_servResult.fileToDownload != "")
                    {
                        if (_servResult.fileToDownload.ToLower().Contains(".zip"))
                        {
                            System.Windows.Browser.HtmlPage.Window.Invoke("open", Tools.ServerUri() + _servResult.fileToDownload);
                        }
                        else
                        {
                            CajaAlerta.Mostrar(_servResult.fileToDownload);
                        }
                        return;
                    }
                    Tools.AbrirVisualizadorReporte();
                    // Saves the filters only after the report viewer opens, so the next load
                    // restores them.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                };
                rq.Request();
            }
        }
        #endregion
    }
}
