/*
 * Collects the company, branch, year, month, request type and order or procedure number for an
 * accounting page, then posts them to the server's Contabilidad/GenerarXMLPolizas endpoint. The
 * constructor wires the keyboard, mouse and focus handlers. Setup that needs the host PaginaBase
 * runs once on Loaded. That setup hooks the host print button, fills the combos and later restores
 * the last-used parameters into LayoutRoot_Fuente.DataContext. MetodoImprimir validates the
 * inputs, sends that DataContext as Base64-encoded JSON and handles the response. The parameters
 * are saved back to isolated storage only when the response carries no file name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad.Eletronica
{
    public partial class Polizas : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// True while a request is in flight, so further clicks, keys or host print clicks are
        /// ignored; both the response and the error handlers reset it.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Makes the Loaded setup run once, so the host print handler is not subscribed twice when
        /// Loaded fires again.
        /// </summary>
        private bool _loaded;
        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        /// <summary>
        /// Isolated-storage file that holds the JSON of the last parameters sent.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "contabilidad_generar_xml_polizas.txt";

        #region "Constructor"
        public Polizas(SuperADMINISTRADOR.UI.Home.Principal principal)
        {

            InitializeComponent();
            Loaded += Polizas_Loaded;

            this._imprimiendo = false;
            _principal = principal;
            ServiciosBusquedaGenerica tmp_serviciosBusquedaGenerica = new ServiciosBusquedaGenerica();

            cboEmpresas.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Empresas");
            // Picking a company reloads the branch list and only then moves focus to the branch
            // combo.
            cboEmpresas.ElementoSeleccionado += (s, a) => cboEmpresas_Cambio((ss, aa) =>
            {
                cboSucursales.Foco(10);
            });
            cboSucursales.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Sucursales");
            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
            };

            // The press only highlights the button and marks the event handled; generation starts
            // on the release handled below.
            btnGenerar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
                cambiarFondo(btnGenerar, true);
                btnGenerar.Focus();
            };
            btnGenerar.MouseLeftButtonUp += (s, a) => MetodoImprimir();
            btnGenerar.KeyDown += (s, a) =>
            {
                if (a.teclaNavegacionSiguiente())
                {
                    MetodoImprimir();
                }
            };
            btnGenerar.GotFocus += btn_GotFocus;
            btnGenerar.LostFocus += btn_LostFocus;

            // Leaving the year runs ValidarAnio, whose callback gets the validity as its sender;
            // on failure focus returns to the year after the alert is closed.
            txtAnio.OnControlAdelante += (s, a) => ValidarAnio((ss, aa) =>
            {
                if (!Convert.ToBoolean(ss))
                {
                    txtAnio.Foco(100);
                }
            });
            cboMes.OnControlAdelante += (s, a) => { btnGenerar.Foco(0); };
            cboTipoSolicitud.ElementoSeleccionado += (s, a) => cboTipoSolicitud_Cambio(true);
        }
        #endregion

        void Polizas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._loaded)
            {
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "GENERACIÓN DE XML DE LAS PÓLIZAS";
                PaginaBase.AyudaPagina = "Ayuda08-15-4Contabilidad-GenerarXMLPoliza.htm";
                PaginaBase.OcultarImprimir();

                // The company preselection and the restore of saved values wait until the
                // RequestManager reports the form complete.
                PaginaBase.RequestManager.FormComplete += (s, a) =>
                {
                    cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
                    CargarUltimosTecleados();
                };
                txtAnio.Text = DateTime.Now.Year.ToString();
                CargarCombos();

                _loaded = true;
            }
        }

        #region "Propiedades"
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        private PaginaBase PaginaBase
        {
            // Resolved on every access by searching the ancestors for a PaginaBase, so it is used
            // from Loaded rather than the constructor.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        #endregion

        #region "Eventos"
        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }
        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }
        /// <summary>
        /// Ids 1 and 2 keep the order number enabled and ids 3 and 4 keep the procedure number
        /// enabled; the other field is cleared and disabled. For id 1, the first check is false and
        /// the second clears the procedure number and sends focus to the order number.
        /// </summary>
        private void cboTipoSolicitud_Cambio(bool enviarFoco = false)
        {
            txtNumeroOrden.IsEnabled = true;
            txtNumeroTramite.IsEnabled = true;
            if (cboTipoSolicitud.SelectedId != 1 && cboTipoSolicitud.SelectedId != 2)
            {
                txtNumeroOrden.Text = "";
                txtNumeroOrden.IsEnabled = false;
                if (enviarFoco)
                {
                    txtNumeroTramite.Foco(100);
                }
            }
            if (cboTipoSolicitud.SelectedId != 3 && cboTipoSolicitud.SelectedId != 4)
            {
                txtNumeroTramite.Text = "";
                txtNumeroTramite.IsEnabled = false;
                if (enviarFoco)
                {
                    txtNumeroOrden.Foco(100);
                }
            }
        }
        private void cboEmpresas_Cambio(EventHandler _callback = null)
        {
            // The branch filter embeds the company id; for example, id 7 gives
            // "entidad.Empresa.Id=7". The callback runs after the reload finishes.
            this.cboSucursales.Recargar("entidad.Empresa.Id="+cboEmpresas.SelectedId, (ss, aa) =>
            {
                if(_callback != null) _callback(this,new EventArgs());
            } );
        }
        #endregion

        #region "Métodos"
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            // Expects the button content to be a StackPanel and both brush keys to exist in this
            // page's Resources.
            StackPanel sp = (StackPanel)btn.Content;
            String sh = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)Resources[sh];
            sp.Background = lgb;
        }
        /// <summary>
        /// Returns the result right away but also passes it to the callback as the sender. Empty or
        /// non-numeric text leaves ergFecha at 0, which also fails the range check: "2013" is
        /// invalid and "2025" is valid. When invalid, the callback runs only after the alert is
        /// dismissed.
        /// </summary>
        private bool ValidarAnio(EventHandler _callback = null)
        {
            bool _fechaValida = true;
            int ergFecha = 0;
            if (string.IsNullOrEmpty(txtAnio.Text))
            {
                _fechaValida = false;
            }
            if (!int.TryParse(txtAnio.Text, out ergFecha))
            {
                _fechaValida = false;
            }
            if(ergFecha<2014 || ergFecha>2099)
            {
                _fechaValida=false;
            }

            if (!_fechaValida)
            {
                String _mensaje = "Año incorrecto, indique un año valido \"2014-2099\" ";
                enumTipoAlerta _tipoAlerta = enumTipoAlerta.Informacion;
                enumTipoSecuenciaBotones _secuenciaBotones = enumTipoSecuenciaBotones.SoloAceptar;
                CajaAlerta.Mostrar(_mensaje, _tipoAlerta, _secuenciaBotones, (s, a) =>
                {
                    if (_callback != null) _callback(_fechaValida, new EventArgs());
                });
            }
            else
            {
                if (_callback != null) _callback(_fechaValida, new EventArgs());
            }
            return _fechaValida;
        }

        private void CargarUltimosTecleados()
        {
            String _objetoJSON = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            
            // Defaults are bound first, so the form has values when the storage file is empty or
            // its JSON does not convert.
            var _rpt = new GenerarXMLPolizas { Empresa = Principal.DatosConexion.idEmpresa, Sucursal = Principal.DatosConexion.idSucursal, Anio = DateTime.Now.Year, Mes = DateTime.Now.Month,TipoSolicitud="AF" };
            LayoutRoot_Fuente.DataContext = _rpt;
            if (_objetoJSON.Trim() != "")
            {
                _rpt = (GenerarXMLPolizas)JsonManager.ConvertJsonToObject(typeof(GenerarXMLPolizas), _objetoJSON);
                if (_rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = _rpt;
                }
            }

            // The branch is selected inside the reload callback, after the branch list for the
            // company has been refilled.
            cboEmpresas_Cambio((s, a) =>
            {
                cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
            });
            // Syncs the enabled order and procedure fields with the restored request type without
            // moving focus.
            cboTipoSolicitud_Cambio(false);
        }

        private void CargarCombos()
        {
            ServiciosCapturaPoliza.LlenarMeses(cboMes);
            ServiciosCapturaPoliza.LlenarTipoSolicitud(cboTipoSolicitud);
            // Request type 1 is the initial selection, which enables the order number.
            cboTipoSolicitud.SelectedId = 1;
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre, string clave = "")
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            if (clave == "")
            {
                clave = nombre;
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = clave, ClaveNombre = nombre });
        }
        #endregion


        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }



        /// <summary>
        /// Reached from the button release, the navigation key and the host print button, so the
        /// _imprimiendo guard covers all three.
        /// </summary>
        private void MetodoImprimir()
        {
            //Aquí van los métodos a ejecutar para realizar la impresión
            if (!this._imprimiendo)
            {
                // Stops before any request when the order or procedure number check for the
                // selected request type fails.
                if (!ServiciosCapturaPoliza.ValidarNumOrdenTramite(cboTipoSolicitud, txtNumeroOrden, txtNumeroTramite))
                {
                    return;
                }
                if (Tools.ValidarControles(busy_contabilidad_generar_xml_polizas))
                {
                    this._imprimiendo = true;
                    // Reads the object bound by CargarUltimosTecleados, so the request sends
                    // whatever the bindings have written into it.
                    GenerarXMLPolizas _rpt = (GenerarXMLPolizas)LayoutRoot_Fuente.DataContext;
                    // Replaces TipoSolicitud with the selected item's Clave, or with an empty
                    // string when no positive id is selected.
                    _rpt.TipoSolicitud = (this.cboTipoSolicitud.SelectedId<=0?"":((dynamic)cboTipoSolicitud.SelectedItem).Clave);
                    busy_contabilidad_generar_xml_polizas.IsBusy = true;

                    AjaxRequest _ajaxRequest = new AjaxRequest();
                    _ajaxRequest.Uri = "Contabilidad/GenerarXMLPolizas";
                    _ajaxRequest.Params = new System.Collections.Generic.Dictionary<string, object>();
                    // The parameters travel as JSON, Base64-encoded, under the single key
                    // objParametros.
                    _ajaxRequest.Params.Add("objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)));
                    _ajaxRequest.AjaxResponseError += (s, a) =>
                    {
                        this._imprimiendo = false;
                    };
                    _ajaxRequest.AjaxResponse += (s, a) =>
                    {
                        this._imprimiendo = false;
                        this.busy_contabilidad_generar_xml_polizas.IsBusy = false;
                        ServerResult srv = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult),a.Result);
                        // A non-empty fileToDownload containing ".zip" in any case is opened in a
                        // browser window at the server URI plus that path. Any other non-empty
                        // text is shown as an information message.
                        if (srv.fileToDownload != "")
                        {
                            if (srv.fileToDownload.ToLower().Contains(".zip"))
                            {
                                HtmlPage.Window.Invoke("open", Tools.ServerUri() + srv.fileToDownload);
                            }
                            else
                            {
                                CajaAlerta.Mostrar(srv.fileToDownload, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar);
                            }
                        }
                        else
                        {
                            // Only in this branch are the report viewer opened and the sent
                            // parameters saved for the next visit.
                            Tools.AbrirVisualizadorReporte(true);
                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                        }
                    };
                    _ajaxRequest.Request();
                }
            }

        }
    }
}
