/*
 * Silverlight page that collects company, branch, year, month, request type and order or procedure
 * numbers, then asks the server to generate the XML of the auxiliary folio report. The constructor
 * wires control events, and the Loaded handler does one-time setup on the parent page and fills
 * the month and request-type combos. When the request manager reports the form complete, the
 * session's company is selected and the last-used parameters are restored from isolated storage
 * into LayoutRoot_Fuente.DataContext. MetodoImprimir validates, serializes that same DataContext
 * object and posts it; the _imprimiendo flag blocks a second request while one is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Interactivity;
using System.Net;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad.Eletronica
{
    #region Constructor

	public partial class ReporteAuxiliarFolios : PaginaBase
	{

        /// <summary>
        /// Set while a generation request is in flight; reset by both the error and the response
        /// handlers so a new request can start.
        /// </summary>
        private bool _imprimiendo = false;
        /// <summary>
        /// Loaded can fire again when the page re-enters the visual tree, so this flag keeps setup
        /// and event registration to the first time.
        /// </summary>
        private bool _loaded = false;
        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        /// <summary>
        /// Isolated storage file holding the JSON of the parameters from the last successful
        /// generation, read by CargarUltimosTecleados and written after a response with no file.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "contabilidad_generar_xml_reporte_auxiliar_folios.txt";

        public ReporteAuxiliarFolios(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ReporteAuxiliarFolios_Loaded);
            _imprimiendo = false;
            _principal = principal;
            ServiciosBusquedaGenerica _servicios = new ServiciosBusquedaGenerica();



            cboEmpresas.Hipervinculo_onClick += delegate
            {
                Principal.AbrirPantalla("Empresas");

            };
            cboEmpresas.ElementoSeleccionado += delegate
            {
                // Changing company reloads the branch list filtered by that company, and only
                // after the reload completes moves focus to the branch combo.
                cboEmpresas_Cambio(delegate
                {
                    cboSucursales.Foco(10);
                });

            };
            cboSucursales.Hipervinculo_onClick += delegate
            {
                Principal.AbrirPantalla("Sucursales");

            };
            cboSucursales.ElementoSeleccionado += delegate
            {

            };

            // Marking the event handled and highlighting the button gives pressed feedback; the
            // actual generation waits for the button release.
            btnGenerar.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
                cambiarFondo(btnGenerar, true);
                btnGenerar.Focus();

            });

            btnGenerar.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                MetodoImprimir();
            });

            // The button can also be triggered from the keyboard with whatever key Tools treats as
            // "move next".
            btnGenerar.KeyDown += new KeyEventHandler((object s, KeyEventArgs a) =>
            {
                if (Tools.teclaNavegacionSiguiente(a))
                {
                    MetodoImprimir();
                }
            });

            btnGenerar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnGenerar.LostFocus += new RoutedEventHandler(btn_LostFocus);

            // Leaving the year field validates it; the callback's sender is the boxed validity
            // flag, and on false focus is sent back to the year box.
            txtAnio.OnControlAdelante += new EventHandler(delegate
            {
                ValidarAnio(delegate(object ss, EventArgs aa)
                {
                    if (!(bool)ss)
                    {
                        txtAnio.Foco(100);
                    }
                });
            });

            cboMes.OnControlAdelante += new EventHandler(delegate
            {
                btnGenerar.Foco(0);
            });

            cboTipoSolicitud.ElementoSeleccionado += new EventHandler(delegate
            {
                cboTipoSolicitud_Cambio(true);
            });



        }

        #region form - Events
        private void ReporteAuxiliarFolios_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Hooks the parent page's menu print button to the same generation path as the
                // Generar button, then hides the standard print option.
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "GENERACIÓN DE XML DEL REPORTE AUXILIAR DE FOLIOS";
                PaginaBase.AyudaPagina = "Ayuda08-15-6Contabilidad-GenerarXMLReporteAuxiliarFolios.htm";
                PaginaBase.OcultarImprimir();

                // Runs when the form's pending requests finish, so the company combo is populated
                // before its selected id is set and saved values are restored.
                PaginaBase.RequestManager.FormComplete += new EventHandler(delegate
                {
                    cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
                    CargarUltimosTecleados();
                });



                // Inicializaciones
                txtAnio.Text = DateTime.Now.Year.ToString();
                // CargarCombos sets request type 1 as the initial selection.
                CargarCombos();
                _loaded = true;
            }
        }
        #endregion

        #endregion

        #region Public
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }


        #endregion

        #region Private

        /// <summary>
        /// Sirve para obtener el padre de esta pantalla. y popder invocar los metodos
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                // Resolved on every access by walking up to the ancestor PaginaBase, so it only
                // works once the control is inside that page.
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
            }
        }

        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }

        #region Cambios combos
        /// <summary>
        /// se ejecuta cuando se cambia el seleccionado del combo
        /// </summary>
        private void cboTipoSolicitud_Cambio(bool enviarFoco = false)
        {
            // Both boxes are re-enabled first, then each is disabled and cleared unless the type
            // needs it. With id 2 the order box stays enabled, the procedure box is cleared, and
            // focus goes to the order box. With id 3 it is the reverse. Any id other than 1 to 4
            // clears and disables both.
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


        void cboEmpresas_Cambio(EventHandler _callback = null)
        {
            // The filter string restricts branches to the selected company; the callback runs only
            // after the reload has finished.
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString(), delegate
            {
                if (_callback != null){
                    _callback(this, new EventArgs());
                }
            });
        }

        #endregion

        /// <summary>
        /// Modifica el fondo del control para indicar que el boton se esta usando
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="seleccionado"></param>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            // Assumes the button's content is a StackPanel and the resources define both brush
            // keys; otherwise the casts throw.
            StackPanel sp = (StackPanel)btn.Content;
            string lgb = (seleccionado) ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush _lgb = (LinearGradientBrush)Resources[lgb];
            sp.Background = _lgb;
        }

        private bool ValidarAnio(EventHandler _callback = null)
        {
            // All three checks below can only turn the flag off. Empty text also fails TryParse
            // and leaves _anio at 0, so it fails the range test as well.
            bool _fechaValida = true;
            int _anio = 0;
            if (String.IsNullOrEmpty(txtAnio.Text))
            {
                _fechaValida = false;
            }

            if (!int.TryParse(txtAnio.Text, out _anio))
            {
                _fechaValida = false;
            }


            // Accepted range is 2014 to 2099 inclusive; for example "2013" or "abc" both end as
            // invalid.
            if (_anio < 2014 || _anio > 2099)
            {
                _fechaValida = false;
            }


            // On an invalid year the callback is delayed until the alert is dismissed, while the
            // method already returned false synchronously.
            if (!_fechaValida)
            {
                CajaAlerta.Mostrar("Año incorrecto, indique un año valido \"2014-2099\" ", enumTipoAlerta.Info, callback: delegate
                {
                    if (_callback != null)
                    {
                        _callback(_fechaValida, new EventArgs());
                    }
                });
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

        private void CargarUltimosTecleados()
        {
            string _datos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults from the session and the current date are bound first, so the form still
            // has values when nothing is stored or deserialization yields null.
            Core.GenerarXMLReporteAuxiliarFolios datos = new Core.GenerarXMLReporteAuxiliarFolios
            {
                Empresa = Principal.DatosConexion.idEmpresa,
                Sucursal = Principal.DatosConexion.idSucursal,
                Anio = DateTime.Now.Year,
                Mes = DateTime.Now.Month,
                TipoSolicitud = "AF"
            };
            LayoutRoot_Fuente.DataContext = datos;
            if (_datos.Trim() != "")
            {
                datos = (Core.GenerarXMLReporteAuxiliarFolios)JsonManager.ConvertJsonToObject(typeof(Core.GenerarXMLReporteAuxiliarFolios), _datos);
                if (datos != null)
                {
                    LayoutRoot_Fuente.DataContext = datos;
                }
            }
            // After the branch list is reloaded for the restored company, the branch is set to the
            // session's branch.
            cboEmpresas_Cambio(delegate
            {
                cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
            });
            // Applies the enable and disable rules for the restored request type without moving
            // focus.
            cboTipoSolicitud_Cambio();
        }

        private void CargarCombos()
        {
            ServiciosCapturaPoliza.LlenarMeses(cboMes);
            ServiciosCapturaPoliza.LlenarTipoSolicitud(cboTipoSolicitud);
            cboTipoSolicitud.SelectedId = 1;
        }

        #region Metodos para combos
        /// <summary>
        /// Agrega un item a un combo.
        /// Tip: Usar despues de cargar los items por default
        /// </summary>
        /// <param name="cbo">Combo al que se le agregara el item</param>
        /// <param name="id">Identificador del item</param>
        /// <param name="nombre">Nombre que se mostrara en el combo. (Si el parametro clave no se pasa, tambien se usara en este como clave)</param>
        /// <param name="clave">Clave del item</param>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre, string clave = "")
        {

            // Creates the list lazily, so the first added item works on a combo that has no items
            // yet.
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            }

            if (clave == "")
            {
                clave = nombre;
            }

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = id,
                Clave = clave,
                ClaveNombre = nombre
            });
        }

        #endregion


        #endregion

        #region Imprimir

        /// <summary>
        /// Evento del boton en el menu, para imprimir o exportar
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The menu print button goes through the same guarded path as the Generar button.
            MetodoImprimir();           
        }

        /// <summary>
        /// Metodo opara imprimir, se manda llamar en dos partes
        /// 1 Evento del boton en el menu, para imprimir o exportar
        /// 2 Evento del boton Generar de la pantalla
        /// </summary>
        private void MetodoImprimir()
        {
            if (!_imprimiendo)
            {

                // Si el tipo de solicitud es "Aviso" o "Orden" es obligatorio el numero de orden
                // Si el tipo de solicitud es "DAD" o "Tramite" es obligatorio el numero de tramite
                if (!ServiciosCapturaPoliza.ValidarNumOrdenTramite(cboTipoSolicitud, txtNumeroOrden, txtNumeroTramite))
                {
                    // Stops here when the request type requires an order or procedure number that
                    // is missing.
                    return;
                }

                // Checks the controls inside the busy container before anything is sent.
                if (Tools.ValidarControles(this.busy_contabilidad_generar_xml_reporte_auxiliar_folios))
                {
                    _imprimiendo = true;
                    // The bound object itself is changed and serialized, so the request-type key
                    // set here stays in the DataContext afterwards.
                    Core.GenerarXMLReporteAuxiliarFolios _rpt = (Core.GenerarXMLReporteAuxiliarFolios)LayoutRoot_Fuente.DataContext;
                    // Sends the selected item's key, or an empty string when no type is selected
                    // (id 0 or lower).
                    _rpt.TipoSolicitud = (cboTipoSolicitud.SelectedId > 0) ? cboTipoSolicitud.SelectedItem.Clave : "";
                    this.busy_contabilidad_generar_xml_reporte_auxiliar_folios.IsBusy = true;
                    AjaxRequest _r = new AjaxRequest();

                    _r.Uri = "Contabilidad/GenerarXMLReporteAuxiliarFolios";

                    // Parameters go as JSON encoded in Base64 under the single key objParametros.
                    _r.Params = new Dictionary<string, object>
                    {
                        { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) }
                    };

                    // Only the in-flight flag is cleared here, which allows another attempt after
                    // a failed request.
                    _r.AjaxResponseError += new EventHandler(delegate
                    {
                        _imprimiendo = false;
                    });

                    _r.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        _imprimiendo = false;
                        busy_contabilidad_generar_xml_reporte_auxiliar_folios.IsBusy = false;
                        // The server answers with a ServerResult whose fileToDownload decides
                        // which of the three outcomes below happens.
                        ServerResult _res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // Si se recibio un archivo del servidor
                        // lo envia a descargar
                        if (_res.fileToDownload != "")
                        {
                            // ZIP descarga
                            if (_res.fileToDownload.ToLower().Contains(".zip"))
                            {
                                // A name containing ".zip", in any letter case, is opened through
                                // the browser's window.open at the server base address.
                                HtmlPage.Window.Invoke("open", Tools.ServerUri() + _res.fileToDownload);
                            }
                            else
                            {
                                // Any other non-empty value is shown to the user as an information
                                // message.
                                CajaAlerta.Mostrar(_res.fileToDownload, enumTipoAlerta.Info);
                            }
                        }
                        else
                        {
                        // An empty file name means the report is shown in the viewer; only on this
                        // path are the parameters saved as the next session's last-used values.
                        Tools.AbrirVisualizadorReporte(true);
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                        }
                    });

                    // Sends the request; the result arrives asynchronously through the handlers
                    // attached above.
                    _r.Request();


                }

            }

        }
        #endregion
    }
}
