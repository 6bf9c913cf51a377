/*
 * Collects company, year, month, level and send type for a monthly or annual trial balance and
 * posts them to one of three server actions: generating the balance XML, getting the SAT-code
 * balance, or getting the analytic relations. The constructor wires control events, and the Loaded
 * handler runs once to set up the host PaginaBase, fill the combos and, when the form completes,
 * restore the last-entered values into LayoutRoot_Fuente.DataContext. All three requests read the
 * same GenerarXMLBalanzaMensualUI from that DataContext and send it as Base64-encoded JSON. They
 * share the _imprimiendo flag, so none starts while it is set. After a generate response the
 * parameters are saved back to isolated storage.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad.Eletronica
{
    public partial class BalanzaComprobacion : PaginaBase
    {
        #region Variables Privadas
        /// <summary>
        /// Isolated-storage file for the last-entered values; the constructor picks a different
        /// name for annual and monthly mode, so each mode restores its own values.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "";
        /// <summary>
        /// Set when a request is sent and cleared in its response handler (and in the generate
        /// error handler); while it is set, MetodoImprimir, ObtenerBalance and
        /// ObtenerRelacionesAnaliticas return without doing anything.
        /// </summary>
        private bool _imprimiendo = false;
        /// <summary>
        /// Makes the Loaded setup run once; without it, a repeated Loaded would subscribe the print
        /// handler again and append a second copy of every combo item.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Annual mode changes the help texts, the storage file name and the title, and locks the
        /// month at 12.
        /// </summary>
        private bool _anual;
        #endregion
        /// <summary>
        /// Objeto Principal que una todas las acciones Control PaginaBase, ClsAcciones, Main
        /// </summary>
        private Principal _principal;
        /// <summary>
        /// 1ra Pantalla de Balanza Comprobacion
        /// </summary>
        /// <param name="principal"></param>
        public BalanzaComprobacion(Principal principal, bool Anual = false)
        {
            InitializeComponent();
            Loaded += BalanzaComprobacion_Loaded;
            _imprimiendo = false;
            _principal = principal;
            _anual = Anual;

            //Manejo de Hyper Link de Click de LOOKUK
            ServiciosBusquedaGenerica _sbg = new ServiciosBusquedaGenerica();
            // Clicking the company label opens the "Empresas" screen through Principal.
            cboEmpresas.Hipervinculo_onClick += (s, a) =>
            {
                this.Principal.AbrirPantalla("Empresas");
            };
            cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                // cboEmpresas_Cambio just runs its callback, and the callback here is empty, so
                // selecting a company has no further effect.
                cboEmpresas_Cambio(delegate (object ss, EventArgs aa) { });
            };
            cboEmpresas.TextoAyuda = (_anual ? "Empresa a la que pertenece el movimiento de la Balanza Anual (1-999). Clic en etiqueta para su Mantenimiento." : "Empresa a la que pertenece el movimiento de la Balanza Mensual (1-999). Clic en etiqueta para su Mantenimiento.");

            //Manejo del boton de Generar 
            btnGenerar.MouseLeftButtonDown += (s, a) =>
            {
                // Mouse-down only highlights and focuses the button; generation starts on
                // mouse-up.
                a.Handled = true;
                this.cambiarFondo(this.btnGenerar, true);
                this.btnGenerar.Focus();
            };
            ToolTipService.SetToolTip(this.btnGenerar, _anual ? "Generar el XML de la Balanza Anual" : "Generar el XML de la Balanza Mensual");
            btnGenerar.MouseLeftButtonUp += (s, a) =>
            {
                this.MetodoImprimir();
            };
            btnGenerar.KeyDown += (s, a) =>
            {
                // The keyboard path generates only for keys that Tools.teclaNavegacionSiguiente
                // accepts.
                if (Tools.teclaNavegacionSiguiente(a))
                {
                    this.MetodoImprimir();
                }
            };
            btnGenerar.GotFocus += new RoutedEventHandler(this.btn_GotFocus);
            btnGenerar.LostFocus += new RoutedEventHandler(this.btn_LostFocus);

            //Manejo del Año
            txtAnio.OnControlAdelante += (s, a) =>
            {
                // ValidarAnio passes validity as the sender of the callback; when it is false
                // (after the alert is accepted), focus goes back to the year box.
                ValidarAnio(delegate(object ss, EventArgs aa)
                {
                   if(!(bool)ss)
                   {
                       txtAnio.Foco(100);
                   }
                });
            };
            txtAnio.TextoAyuda = (_anual ? "Indique el año del movimiento de la Balanza Anual. (4 Dígitos). Ejemplo: 2014." : "Indique el año del movimiento de la Balanza Mensual. (4 Dígitos). Ejemplo: 2014.");

            //Manejo del Mes
            cboMes.OnControlAdelante += (s, a) =>
            {
                // Moving forward from the month goes straight to the Generate button.
                btnGenerar.Foco(0);
            };

            //Nombre Archivo User Control
            _nombreArchivoUltimosTecleados = (_anual ? "contabilidad_generar_xml_balanza_anual.txt" : "contabilidad_generar_xml_balanza_mensual.txt");

            //Tipo de Envio
            cboTipoEnvio.ElementoSeleccionado += (s, a) =>
            {
                // Id 1 is "N - Normal" and id 2 is "C - Complementaria" (see CargarCombos); the
                // modification date is enabled only for complementary and is cleared when
                // switching back to normal.
                if (cboTipoEnvio.SelectedId == 1)
                {
                    this.txtFechaModificacion.Fecha = null;
                }
                this.txtFechaModificacion.IsEnabled = (cboTipoEnvio.SelectedId == 2);
            };

            //Balance
            lnkBalance.Hipervinculo_onClick += (s, a) =>
            {
                ObtenerBalance();
            };

            //Relaciones Analiticas
            lnkRelacionesAnaliticas.Hipervinculo_onClick += (s, a) =>
            {
                ObtenerRelacionesAnaliticas();
            };

            //Cuentas Contables
            lnkCuentasContables.Hipervinculo_onClick += (s, a) =>
            {
                // The chart-of-accounts print popup gets Principal and is shown non-modally from
                // here.
                ChildWindow _cp = new PopupImpresionCuentasContables(_principal);
                _cp.Show();
            };
        }
        private void BalanzaComprobacion_Loaded(object sender, RoutedEventArgs e)
        {
            #region Contructor
            if (!_loaded)
            {
                // Routes the host page's print button to the same MetodoImprimir used by the
                // Generate button.
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "GENERACIÓN DE XML DE LA BALANZA " + (_anual ? "ANUAL" : "MENSUAL");
                PaginaBase.AyudaPagina = (_anual ? "Ayuda08-15-3Contabilidad-GenerarXMLBalanzaAnual.htm" : "Ayuda08-15-2Contabilidad-GenerarXMLBalanzaMensual.htm");
                PaginaBase.OcultarImprimir();
                // Runs once the host's request manager reports the form complete: it selects the
                // connection's company, restores saved values (which replaces the DataContext),
                // and in annual mode sets and locks month 12 again after that replacement.
                PaginaBase.RequestManager.FormComplete += delegate(object s, EventArgs a)
                {
                    cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
                    CargarUltimosTecleados();
                    if (_anual)
                    {
                        cboMes.SelectedId = 12;
                        cboMes.IsEnabled = false;
                    }
                };
                txtAnio.Text = DateTime.Now.Year.ToString();
                CargarCombos();
                _loaded = true;
            }
            #endregion
        }
        #region Propiedades
        public Principal Principal
        {
            get
            {
                return _principal;
            }
            set
            {
                _principal = value;
            }
        }
        private PaginaBase PaginaBase
        {
            // The host page is found by walking up the parent chain on every read; nothing is
            // cached.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        #endregion

        #region Metodos
        //Metodos para cambio de colores al seleccionar un boton
        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }
        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }
        private void cboEmpresas_Cambio(EventHandler _callback = null)
        {
            // Runs the given callback immediately, with this page as the sender.
            _callback(this, new EventArgs());
        }
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            // Expects the button content to be a StackPanel and both brush keys to exist in this
            // page's Resources; the casts fail otherwise.
            StackPanel contenido = (StackPanel)btn.Content;
            string lgb = seleccionado ? "lgbBase_over" : "lgbBase";
            var brush = (LinearGradientBrush)Resources[lgb];
            contenido.Background = brush;
        }
        /// <summary>
        /// Valid only when the text parses to an integer from 2014 to 2099; empty text fails
        /// TryParse and leaves _yy at 0, which is also out of range. For "2013", the text parses
        /// but is below 2014, so an alert shows and the callback gets false only after Aceptar. A
        /// valid year calls back with true at once. The returned value is the same flag, but for an
        /// invalid year it returns before the alert is closed.
        /// </summary>
        bool ValidarAnio(EventHandler _callback =null)
        {
            #region ValidarFecha
            bool _fechaValida = true;
            int _yy;
            if (string.IsNullOrEmpty(txtAnio.Text))
            {
                _fechaValida = false;
            }
            if (!int.TryParse(txtAnio.Text, out _yy))
            {
                _fechaValida = false;
            }
            if (_yy < 2014 || _yy > 2099)
            {
                _fechaValida = false;
            }
            if (_fechaValida == false)
            {
                CajaAlerta.Mostrar("Año incorrecto, indique un año valido \"2014-2099\" ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    if (_callback != null) { _callback(_fechaValida, new EventArgs()); }
                });
            }
            else
            {
                if (_callback != null) { _callback(_fechaValida, new EventArgs()); }
            }
            return _fechaValida;
            #endregion
        }
        private void CargarUltimosTecleados()
        {
            #region CargarUltimosTecleados
            //Recuperar datos de ultimos tecleados   
            string _ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // Default parameters are the connection's company, the current year, the current month
            // (or 12 when annual) and level 1. They go into the DataContext first, so the form has
            // values when there is no saved file or it cannot be read.
            SuperADMINISTRADOR.UI.Core.GenerarXMLBalanzaMensualUI _rpt = new SuperADMINISTRADOR.UI.Core.GenerarXMLBalanzaMensualUI();
            _rpt.Empresa = Principal.DatosConexion.idEmpresa;
            _rpt.Anio = DateTime.Now.Year;
            _rpt.Mes = (_anual ? 12 : DateTime.Now.Month);
            _rpt.Niveles = 1;
            this.LayoutRoot_Fuente.DataContext = _rpt;

            // Non-blank saved JSON is deserialized, and that object replaces the default in the
            // DataContext; a null result leaves the default in place.
            if (_ultimosTecleados.Trim() != "" == true)
            {
                _rpt = (GenerarXMLBalanzaMensualUI)JsonManager.ConvertJsonToObject(typeof(GenerarXMLBalanzaMensualUI), _ultimosTecleados);
                if (_rpt != null)
                {
                    this.LayoutRoot_Fuente.DataContext = _rpt;
                }
            }
            if (_rpt.Niveles == 0)
            {
                _rpt.Niveles = 1;
            }
            #endregion
        }
        private void CargarCombos()
        {
            #region CargarCombos
            // Item ids equal month numbers, the same values CargarUltimosTecleados uses for Mes.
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
            if (_anual)
            {
                cboMes.SelectedId = 12;
                cboMes.IsEnabled = false;
            }
            // Level ids 1 and 2 are the values Niveles takes; 1 is also the default set in
            // CargarUltimosTecleados.
            AgregarItemCombo(cboNiveles, 1, "Todos los Niveles");
            AgregarItemCombo(cboNiveles, 2, "Hasta 2do Nivel");
            // Send-type items carry Clave "N" or "C", which is what is sent as TipoEnvio. Normal
            // is preselected, and the modification date starts disabled to match.
            AgregarItemCombo(cboTipoEnvio, 1, "N - Normal", "N");
            AgregarItemCombo(cboTipoEnvio, 2, "C - Complementaria", "C");
            cboTipoEnvio.SelectedId = 1;
            this.txtFechaModificacion.IsEnabled = false;
            #endregion
        }
        private void AgregarItemCombo(ComboText cbo, int id, string nombre, string clave = "")
        {
            #region AgregarItemCombo
            // The list is created on the first item and appended to afterwards, so every call adds
            // one more item.
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            }
            // With no key given, the display text doubles as the key; for example, the month items
            // get Clave "01 Enero".
            if (clave == "")
            {
                clave = nombre;
            }
            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = id, Clave = clave, ClaveNombre = nombre });
            #endregion
        }
        //Web Services
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            #region  btnImprimir_onClick
            MetodoImprimir();
            #endregion
        }
        private void MetodoImprimir()
        {
            #region MetodoImprimir
            if (!_imprimiendo)
            {
                // Nothing happens unless Tools.ValidarControles accepts the controls under the
                // busy indicator.
                if (Tools.ValidarControles(busy_contabilidad_generar_xml_balanza_comprobacion))
                {
                    _imprimiendo = true;
                    // The bound parameter object is changed in place, then serialized to JSON,
                    // Base64-encoded and posted as "objParametros".
                    GenerarXMLBalanzaMensualUI _rpt = (GenerarXMLBalanzaMensualUI)LayoutRoot_Fuente.DataContext;
                    _rpt.Anual = _anual;
                    _rpt.TipoEnvio = (cboTipoEnvio.SelectedId > 0 ? cboTipoEnvio.SelectedItem.Clave : "");
                    busy_contabilidad_generar_xml_balanza_comprobacion.IsBusy = true;
                    AjaxRequest _ar = new AjaxRequest();
                    _ar.Uri = "Contabilidad/GenerarXMLBalanzaMensual";
                    _ar.Params = new Dictionary<string, object>();
                    _ar.Params.Add("objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)));
                    _ar.AjaxResponseError += delegate(object s, EventArgs a)
                    {
                        _imprimiendo = false;
                    };
                    _ar.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        _imprimiendo = false;
                        busy_contabilidad_generar_xml_balanza_comprobacion.IsBusy = false;
                        // The response's fileToDownload has three cases. A value containing ".zip"
                        // is read as "url|cargos|abonos". Any other non-empty value is shown as an
                        // error message. An empty value just opens the report viewer.
                        ServerResult _jsonResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_jsonResult.fileToDownload != "")
                        {
                            if (_jsonResult.fileToDownload.ToLower().Contains(".zip"))
                            {
                                string url = _jsonResult.fileToDownload.Split('|')[0];
                                // Example: "x/b.zip|1500.00|1499.50" gives cargos 1500.00 and
                                // abonos 1499.50; they differ, so the user is asked whether to
                                // continue, with Diferencia = 0.50. Convert.ToDecimal parses with
                                // the current culture.
                                Decimal cargos = Convert.ToDecimal(_jsonResult.fileToDownload.Split('|')[1]);
                                Decimal abonos = Convert.ToDecimal(_jsonResult.fileToDownload.Split('|')[2]);
                                if (cargos != abonos)
                                {
                                    string cadena = String.Format("Los Cargos no son iguales a los Abonos.\nCargos = {0}, Abonos = {1}, Diferencia = {2}\n¿Desea continuar?", cargos.ToString("#,##0.00"), abonos.ToString("#,##0.00"), (cargos - abonos).ToString("#,##0.00"));
                                    CajaAlerta.Mostrar(cadena, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNoCancelar, delegate(object ss, EventArgs aa)
                                    {
                                        enumTipoBotonAlerta boton = (enumTipoBotonAlerta)ss;
                                        // Only "Si" opens the file; No and Cancel leave it
                                        // unopened.
                                        if (boton == enumTipoBotonAlerta.Si)
                                        {
                                            // The server base URI plus the relative url is opened
                                            // in a new browser window through JavaScript, and then
                                            // the report viewer is opened.
                                            HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + url + "');");
                                            Tools.AbrirVisualizadorReporte(true);
                                        }
                                    });
                                }
                                else
                                {
                                    HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + url + "');");
                                    Tools.AbrirVisualizadorReporte(true);
                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar(_jsonResult.fileToDownload, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                            }
                        }
                        else
                        {
                            Tools.AbrirVisualizadorReporte(true);
                        }
                        // The parameters are saved after every response that reaches this handler,
                        // whatever the branch, so the next load restores them.
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                    });
                    _ar.Request();
                }
            }
            #endregion
        }
        /// <summary>
        /// Uses the same guard, validation and parameter object as MetodoImprimir but posts to
        /// ObtenerBalanceCodigoSAT; the response body is not read, and the handler only clears the
        /// flags and opens the report viewer.
        /// </summary>
        private void ObtenerBalance()
        {
            #region ObtenerBalance
            if (!_imprimiendo)
            {
                if (Tools.ValidarControles(busy_contabilidad_generar_xml_balanza_comprobacion))
                {
                    _imprimiendo = true;

                    GenerarXMLBalanzaMensualUI _rpt = (GenerarXMLBalanzaMensualUI)LayoutRoot_Fuente.DataContext;
                    _rpt.Anual = _anual;
                    _rpt.TipoEnvio = (cboTipoEnvio.SelectedId > 0 ? cboTipoEnvio.SelectedItem.Clave : "");
                    AjaxRequest _ar = new AjaxRequest();
                    _ar.Uri = "Contabilidad/ObtenerBalanceCodigoSAT";
                    _ar.Params = new Dictionary<string, object>();
                    _ar.Params.Add("objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)));
                    _ar.AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        _imprimiendo = false;
                        busy_contabilidad_generar_xml_balanza_comprobacion.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                    });
                    _ar.Request();
                    busy_contabilidad_generar_xml_balanza_comprobacion.IsBusy = true;
                }
            }
            #endregion
        }
        /// <summary>
        /// Same flow as ObtenerBalance, but posts to ObtenerRelacionesCodigoSAT to get the analytic
        /// relations.
        /// </summary>
        private void ObtenerRelacionesAnaliticas()
        {
            #region ObtenerRelacionesAnaliticas
            if (!_imprimiendo)
            {
                if (Tools.ValidarControles(busy_contabilidad_generar_xml_balanza_comprobacion))
                {
                    _imprimiendo = true;

                    GenerarXMLBalanzaMensualUI _rpt = (GenerarXMLBalanzaMensualUI)LayoutRoot_Fuente.DataContext;
                    _rpt.Anual = _anual;
                    _rpt.TipoEnvio = (cboTipoEnvio.SelectedId > 0 ? cboTipoEnvio.SelectedItem.Clave : "");
                    AjaxRequest _ar = new AjaxRequest();
                    _ar.Uri = "Contabilidad/ObtenerRelacionesCodigoSAT";
                    _ar.Params = new Dictionary<string, object>();
                    _ar.Params.Add("objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)));
                    _ar.AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        _imprimiendo = false;
                        busy_contabilidad_generar_xml_balanza_comprobacion.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                    });
                    _ar.Request();
                    busy_contabilidad_generar_xml_balanza_comprobacion.IsBusy = true;
                }
            }
            #endregion
        }
        #endregion
    }
}
