/*
 * A Silverlight page collects a company, year, month and level option and asks the server to
 * generate the XML of the chart of accounts. On its first load it hooks the host page's print
 * button and fills the month and level combos. After the host's requests complete, it selects the
 * connected company and restores the last entered values from isolated storage into the
 * DataContext of LayoutRoot_Fuente. The generate button and the host print button both run
 * MetodoImprimir. It blocks overlapping requests with _imprimiendo, posts the bound object as
 * Base64-encoded JSON, and on a response stores that object again for the next visit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Net;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Contabilidad.Eletronica
{
    public partial class CatalogoCuentasContables : PaginaBase
    {
        /// <summary>
        /// Isolated storage file that CargarUltimosTecleados reads and that MetodoImprimir writes
        /// after each server response.
        /// </summary>
        private String _nombreArchivoUltimosTecleados = "contabilidad_generar_xml_cuentas_contables.txt";

        public CatalogoCuentasContables(Home.Principal principal)
        {
            InitializeComponent();
            // The handler checks _loaded, so its setup runs only once even if Loaded fires again.
            Loaded += CatalogoCuentasContables_Loaded;
            
            _imprimiendo = false;
            _principal = principal;
            var _servicios = new ServiciosBusquedaGenerica();

            cboEmpresas.Hipervinculo_onClick += delegate { Principal.AbrirPantalla("Empresas"); };
            cboEmpresas.ElementoSeleccionado += delegate { };
            
            // Marking the press as handled keeps it from travelling further up the tree; the
            // button is highlighted and focused here, and generation itself happens on button up.
            btnGenerar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
                cambiarFondo(btnGenerar, true);
                btnGenerar.Focus();
            };
            btnGenerar.MouseLeftButtonUp += (s, a) => { MetodoImprimir(); };
            // A forward-navigation key pressed on the button also starts generation, so the form
            // can be completed from the keyboard.
            btnGenerar.KeyDown += (s, a) => { if (Tools.teclaNavegacionSiguiente(a)) MetodoImprimir(); };
            btnGenerar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnGenerar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            
            txtAnio.OnControlAdelante += (s, a) => {
                    // ValidarAnio passes the validity as the callback's sender; when the year is
                    // invalid, focus goes back to txtAnio once the alert is accepted.
                    ValidarAnio(delegate(Object ss, EventArgs aa) { if (!(Boolean)ss) this.txtAnio.Foco(100); });
            };

            cboMes.OnControlAdelante += (s, a) => { btnGenerar.Foco(0); };

            lnkCuentasContables.Hipervinculo_onClick += (s, a) => { _principal.AbrirPantalla("Cuentas"); };
        }


        /// <summary>
        /// Cuando se carga la aplicacion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CatalogoCuentasContables_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Subscribing only inside the _loaded guard keeps a single handler on the host's
                // print button for this page.
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "GENERACIÓN DE XML DEL CATÁLOGO DE CUENTAS CONTABLES";
                PaginaBase.AyudaPagina = "Ayuda08-15-1Contabilidad-GenerarXMLCuentas.htm";
                PaginaBase.OcultarImprimir();
                // The connection's company and the stored values are applied only when the host's
                // RequestManager raises FormComplete, not immediately during Loaded.
                PaginaBase.RequestManager.FormComplete += delegate
                {
                    cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
                    CargarUltimosTecleados();
                };
                txtAnio.Text = DateTime.Now.Year.ToString();
                CargarCombos();
                _loaded = true;
            }

        }

        #region "Variables Privadas"
            /// <summary>
            /// Pantalla Principal
            /// </summary>
            private Principal _principal = null;
            /// <summary>
            /// Indica que ya se ha cargado el objeto por primera Vez
            /// </summary>
            private bool _loaded = false;
        #endregion

        #region "Propiedades"
            /// <summary>
            /// Obtiene o establece el Objeto Principal que esta contenido en este formulario
            /// </summary>
            public Home.Principal Principal { get { return _principal; } set { _principal = value; } }
        #endregion
        
        #region "Sistema"
            /// <summary>
            /// Permite obtener la pagina que contiene a los comandos, imprimir, refrescar, etc
            /// </summary>
            private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
            {
                // The host page is looked up through AdministradorPersistencia.ObtenerPadre on
                // every access; the result is not cached.
                get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
            }
        #endregion

        #region "Sistema"
        /// <summary>
        /// Colorea el Boton de fondo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((VelleLio.Silverlight.Controls.Boton)sender, false);
        }
        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((VelleLio.Silverlight.Controls.Boton)sender, true);
        }
        /// <summary>
        /// The button's content is cast to a StackPanel, and its background switches between the
        /// page resources lgbBase_over (selected) and lgbBase.
        /// </summary>
        private void cambiarFondo(VelleLio.Silverlight.Controls.Boton btn, Boolean seleccionado)
        {
            StackPanel sp = (StackPanel)btn.Content;
            String recurso = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)this.Resources[recurso];
            sp.Background = lgb;
        }
        #endregion

        #region "Controles"
        /// <summary>
        /// All three checks always run; an empty or non-numeric text leaves _int at 0, which also
        /// fails the range. For example, "2013" parses but is below 2014, so the year is rejected.
        /// </summary>
        private Boolean ValidarAnio(EventHandler _callback = null)
        {
            Int32 _int = 0;
            Boolean _fechaValida = true;
            if (String.IsNullOrEmpty(txtAnio.Text))
            {
                _fechaValida = false;
            }
            if (!Int32.TryParse(txtAnio.Text, out _int))
            {
                _fechaValida = false;
            }
            if (_int < 2014 || _int > 2099)
            { 
                _fechaValida = false; 
            }
            if (!_fechaValida)
            {
                // When the year is invalid, the callback waits until the alert is accepted, but
                // the method itself returns false at once.
                CajaAlerta.Mostrar("Año incorrecto, indique un año valido \"2014-2099\" ", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SoloAceptar, delegate(Object s, EventArgs a) {
                    if (_callback != null) _callback(_fechaValida, new EventArgs());
                });
            }
            else
            {
                if (_callback != null) _callback(_fechaValida, new EventArgs());
            }
            return _fechaValida;
        }


        # region "ULTIMOS TECLEADOS"
        /// <summary>
        /// Lee del almacenamiento aislado los ultimos valores tecleados
        /// y los asigna al formulario
        /// </summary>
        private void CargarUltimosTecleados()
        {
            var json = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults are the connected company, the current year and month, and Niveles 1; they
            // are set as the DataContext first so the form has values when nothing is stored.
            var _rpt = new GenerarXMLCuentaContableUI() { Empresa = Principal.DatosConexion.idEmpresa, Anio = DateTime.Now.Year, Mes = DateTime.Now.Month, Niveles = 1 };
            LayoutRoot_Fuente.DataContext = _rpt;

            // An empty or whitespace-only file keeps the defaults.
            if (json.Trim() != "")
            {
                _rpt = (GenerarXMLCuentaContableUI)JsonManager.ConvertJsonToObject(typeof(GenerarXMLCuentaContableUI), json);
                if (_rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = _rpt;
                }
            }

            if (_rpt.Niveles == 0) { _rpt.Niveles = 1; }
        }
        private void CargarCombos()
        {
            // Ids 1 to 12 follow DateTime.Month, so the default Mes selects the current month.
            AgregarItemCombo(cboMes, 1, "01 Enero");
            AgregarItemCombo(cboMes, 2, "02 Febrero");
            AgregarItemCombo(cboMes, 3, "03 Marzo");
            AgregarItemCombo(cboMes, 4, "04 Abril");
            AgregarItemCombo(cboMes, 5, "05 Mayo");
            AgregarItemCombo(cboMes, 6, "06 Junio");
            AgregarItemCombo(cboMes, 7, "07 Julio");
            AgregarItemCombo(cboMes, 8, "08 Agosto");
            AgregarItemCombo(cboMes, 9, "09 Septiembre");
            AgregarItemCombo(cboMes, 10, "10 Octubre");
            AgregarItemCombo(cboMes, 11, "11 Noviembre");
            AgregarItemCombo(cboMes, 12, "12 Diciembre");

            // Id 1 matches the default Niveles set in CargarUltimosTecleados.
            AgregarItemCombo(cboNiveles, 1, "Todos los Niveles");
            AgregarItemCombo(cboNiveles, 2, "Hasta 2do Nivel");
        }
        private void AgregarItemCombo(ComboText cbo, int id, string nombre) {
            // The list is created the first time an item is added to an empty combo; later calls
            // cast ItemsSource back to ListaConsultaGenerica and append to it.
            if ( cbo.ItemsSource == null ) { cbo.ItemsSource = new ListaConsultaGenerica(); }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre } );
        }

        #endregion

        #endregion

        #region "Imprimir"

        /// <summary>
        /// True while a generation request is pending; both the response and the error handler
        /// clear it.
        /// </summary>
        private Boolean _imprimiendo;

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            // Nothing happens if a request is already pending or if Tools.ValidarControles rejects
            // the controls under the busy indicator.
            if (!_imprimiendo && Tools.ValidarControles(busy_contabilidad_generar_xml_cuentas_contables))
            {
                _imprimiendo = true;
                // The parameters come from the object bound to the form, so the values in the
                // controls reach the request through data binding.
                GenerarXMLCuentaContableUI _rpt = (GenerarXMLCuentaContableUI)LayoutRoot_Fuente.DataContext;

                busy_contabilidad_generar_xml_cuentas_contables.IsBusy = true;
                var ajax = new AjaxRequest();
                ajax.Uri = "Contabilidad/GenerarXMLCuentasContables";
                // The bound object is serialized to JSON and then Base64-encoded into the single
                // parameter objParametros.
                ajax.Params = new Dictionary<string, object>()
                {
                    { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) }
                };
                // On error only the flag and the busy indicator are reset; the entered values are
                // not saved.
                ajax.AjaxResponseError += delegate { _imprimiendo = false; busy_contabilidad_generar_xml_cuentas_contables.IsBusy = false; };
                ajax.AjaxResponse += delegate(Object s, UploadStringCompletedEventArgs a)
                {
                    _imprimiendo = false;
                    busy_contabilidad_generar_xml_cuentas_contables.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // A non-empty fileToDownload that contains ".zip" (in any case) is opened in a
                    // browser window at Tools.ServerUri() plus that path. Any other non-empty text
                    // is shown as an alert message, and an empty value only opens the report
                    // viewer.
                    if (result.fileToDownload != "")
                    {
                        if ( result.fileToDownload.ToLower().Contains(".zip") ) {
                            HtmlPage.Window.Invoke("open", Tools.ServerUri() + result.fileToDownload);
                            Tools.AbrirVisualizadorReporte(true);
                        } else {
                            CajaAlerta.Mostrar(result.fileToDownload, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SoloAceptar );
                        }
                    }
                    else
                    {
                        Tools.AbrirVisualizadorReporte(true);
                    }


                    // The values are saved after every response, including one where the server
                    // returned a message instead of a file.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                };
                // The request is sent only after both handlers are attached.
                ajax.Request();
            }
        }

        #endregion

        

    }
}
