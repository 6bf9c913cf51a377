/*
 * Drives a Silverlight page with three tabs: on-demand backup, scheduled-backup settings and
 * restore from an uploaded backup. Each action posts through AjaxRequest to a server route and
 * handles the JSON reply in a callback, switching the busy indicator on and off around the backup
 * and restore calls. Restore runs as a chain: a check of the database paths, then the file upload,
 * and only when the uploader raises TerminoSubirArchivos does ProcesoRecuperar send the restore
 * request. The scheduled-backup tab is filled from the global configuration on load and saved back
 * as a list of field/value pairs. Toolbar buttons share the same mouse, keyboard and focus wiring,
 * and focus changes switch their background gradient.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using SuperADMINISTRADOR.UI.Core;
using C1.Silverlight.Extended;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.EditorHTML;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class RespaldoRecuperar : PaginaBase
    {
        /// <summary>
        /// Subscribes to the uploader's completion event here rather than in the Loaded handler, so
        /// the restore request fires whenever an upload finishes, whatever started it.
        /// </summary>
        public RespaldoRecuperar()
        {
            InitializeComponent();
            _loaded = false;

            Loaded += RespaldoRecuperar_Loaded;

            fileUploader.TerminoSubirArchivos += (s, a) => { ProcesoRecuperar(); };
        }        

        /// <summary>
        /// Does all the one-time setup: the parent page header, the frequency list, the saved
        /// schedule settings, the layout rows and every control's event wiring; the work is skipped
        /// when _loaded is true.
        /// </summary>
        private void RespaldoRecuperar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // PaginaBase is looked up through the parent chain on every access, so each of the
                // following lines repeats that lookup; the guard covers the case where no such
                // parent is found.
                if (PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.Titulo = "Respaldo/Recuperar";
                    PaginaBase.AyudaPagina = "Ayuda10-08Utilerias-Respaldo-Recuperar.htm";
                    PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                    PaginaBase.MostrarBotonImprimir = false;
                    PaginaBase.MostrarRegistros = false;
                }

                cboSucursal.IsEnabled = false;

                CargarCboSucede();

                txtSucedeHora.Text = "00:00:00";

                CargarConfiguracion();

                // Starts with the "replace files" option hidden and unchecked until the user ticks
                // "recover files".
                tooglechkRecuperarArchivos(false);

                // The results area is collapsed to zero height and is only expanded after a
                // successful restore.
                rowResultadosRecuperar.Height = new GridLength(0);

                pnlRespaldoRecuperar.SelectionChanged += new SelectionChangedEventHandler(pnlRespaldoRecuperar_SelectionChanged);

                // Marking the mouse-down as handled and focusing the button raises GotFocus for
                // the highlight, and the action itself runs on mouse-up; Enter on the focused
                // button triggers the same method, so mouse and keyboard share one path.
                btnRespaldar.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnRespaldar.Focus(); };
                btnRespaldar.MouseLeftButtonUp += btnRespaldarSP_MouseLeftButtonUp;
                btnRespaldar.GotFocus += btn_GotFocus;
                btnRespaldar.LostFocus += btn_LostFocus;
                btnRespaldar.KeyDown += (s, a) => { if (a.Key == Key.Enter) { MetodoRespaldar(); } };

                cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
                cboEmpresa.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Empresas"); };
                cboSucursal.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Sucursales"); };

                btnRespaldoAutomatico.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnRespaldoAutomatico.Focus(); };
                btnRespaldoAutomatico.MouseLeftButtonUp += btnRespaldoAutomatico_MouseLeftButtonUp;
                btnRespaldoAutomatico.GotFocus += btn_GotFocus;
                btnRespaldoAutomatico.LostFocus += btn_LostFocus;
                btnRespaldoAutomatico.KeyDown += (s, a) => { if (a.Key == Key.Enter) { MetodoRespaldoAutomatico(); } };

                btnRecuperar.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnRecuperar.Focus(); };
                btnRecuperar.MouseLeftButtonUp += btnRecuperar_MouseLeftButtonUp;
                btnRecuperar.GotFocus += btn_GotFocus;
                btnRecuperar.LostFocus += btn_LostFocus;
                btnRecuperar.KeyDown += (s, a) => { if (a.Key == Key.Enter) { MetodoRecuperar(); } };

                chkRecuperarArchivos.Click += new EventHandler(chkRecuperarArchivos_Click);
            }
        }

        /// <summary>
        /// Once the parent form reports it has finished loading, focus goes to the company selector
        /// after a short delay.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.Foco(150);
        }

        /// <summary>
        /// Moves focus to the first input of whichever tab was selected, matched by the TabItem's
        /// Name; tabs with other names leave focus unchanged.
        /// </summary>
        private void pnlRespaldoRecuperar_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (pnlRespaldoRecuperar != null)
            {
                switch (((TabItem)pnlRespaldoRecuperar.SelectedItem).Name)
                {
                    case "pnlRespaldar":
                        cboEmpresa.Foco(100);
                        break;
                    case "pnlRespaldoAutomatico":
                        cboSucede.Foco(100);
                        break;
                    case "pnlRecuperar":
                        fileUploader.Foco();
                        break;
                    default:
                        break;
                }
            }
        }

        private void btnRespaldarSP_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MetodoRespaldar();
        }

        /// <summary>
        /// Re-entry guard for MetodoRespaldar: set before any validation or request and cleared on
        /// the validation-failure path or at the end of the response handler, so a second click or
        /// Enter while a backup is running does nothing.
        /// </summary>
        private bool _procesando;

        /// <summary>
        /// A selected company requires a selected branch; otherwise the request goes out with
        /// whatever ids the selectors hold, including 0 when no company is chosen.
        /// </summary>
        private void MetodoRespaldar()
        {
            if (!_procesando)
            {
                _procesando = true;

                if (cboEmpresa.SelectedId > 0 && cboSucursal.SelectedId == 0)
                {
                    // The flag has to be cleared here because no request is made on this path, and
                    // no response handler would clear it later.
                    _procesando = false;
                    CajaAlerta.Mostrar(cboSucursal.TextoObligatorio, enumTipoAlerta.Aceptar, callback: (s, a) => { cboSucursal.Foco(); });
                }
                else
                {
                    busy_respaldo_recuperar.IsBusy = true;
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Utilerias/RespaldarInformacionSL";
                    ajax.Params = new Dictionary<string, object>();
                    ajax.Params.Add("respaldarArchivos", chkRespaldarArchivos.IsChecked);
                    ajax.Params.Add("empresa", cboEmpresa.SelectedId);
                    ajax.Params.Add("sucursal", cboSucursal.SelectedId);
                    ajax.Params.Add("sinXML", chkSinXML.IsChecked);

                    // Success opens a new browser window at the server root plus result.message,
                    // which serves the produced backup; a failed result shows its ErrorMessage.
                    // The busy indicator and the re-entry flag are reset whether or not the call
                    // itself failed.
                    ajax.AjaxResponse += new UploadStringCompletedEventHandler(
                        (s, a) =>
                        {
                            busy_respaldo_recuperar.IsBusy = false;

                            if (a.Error != null) { }
                            else
                            {
                                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                                if (result.success)
                                {
                                    HtmlPage.Window.Invoke("open", Tools.ServerUri() + result.message);

                                    cboEmpresa.Foco(150);
                                }
                                else
                                    CajaAlerta.Mostrar(result.ErrorMessage, enumTipoAlerta.Ok);
                            }

                            _procesando = false;                            
                        }
                    );

                    ajax.Request();
                }
            }
        }

        /// <summary>
        /// Fetches the list of user sessions, keeps it in _listaUsuariosConectados and hands it to
        /// the caller's callback as the sender.
        /// </summary>
        public void ObtenerSessionesRespaldarInformacion(EventHandler _callBack)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Utilerias/ObtenerSessionesRespaldarInformacionSL";
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(
                (s, a) =>
                {
                    _listaUsuariosConectados = (ListaSesionUsuario)JsonManager.ConvertJsonToObject(typeof(ListaSesionUsuario), a.Result);
                    _callBack(_listaUsuariosConectados, new EventArgs());
                }
            );

            ajax.Request();
        }

        /// <summary>
        /// Sends back the session list stored by ObtenerSessionesRespaldarInformacion as
        /// Base64-encoded JSON, so that method must have completed first; the reply is ignored.
        /// </summary>
        public void RestablecerSessionesRespaldarInformacion()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Utilerias/RestablecerSessionesRespaldarInformacion";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("strListaUsuarios", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_listaUsuariosConectados)));
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(
                (s, a) => { }
            );

            ajax.Request();
        }

        /// <summary>
        /// With a company chosen, the branch selector is enabled and reloaded filtered by that
        /// company (id 3 gives the filter "entidad.Empresa.Id=3"), then focused. Without a company
        /// the branch is cleared and disabled, and focus skips ahead to the "back up files"
        /// checkbox.
        /// </summary>
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            int idEmpresa = cboEmpresa.SelectedId;

            if (idEmpresa > 0)
            {
                cboSucursal.IsEnabled = true;
                cboSucursal.Recargar("entidad.Empresa.Id=" + idEmpresa, (a, b) => { cboSucursal.Foco(); }, null, "0");
            }
            else
            {
                cboSucursal.SelectedId = 0;
                cboSucursal.IsEnabled = false;

                chkRespaldarArchivos.Foco();
            }

            cboEmpresa.CancelarNavegacion = true;
        }

        #region Metodos de Respaldo Automatico

        /// <summary>
        /// Builds the fixed frequency list with ids and keys 1 to 7; that id is what gets saved as
        /// the schedule frequency, and 0 means nothing is selected.
        /// </summary>
        private void CargarCboSucede()
        {
            ListaConsultaGenerica listado = new ListaConsultaGenerica();
            listado.Add(obtenerConsultaGenerica(1, 1, "Diaria"));
            listado.Add(obtenerConsultaGenerica(2, 2, "Cada 2 días"));
            listado.Add(obtenerConsultaGenerica(3, 3, "Cada 3 Días"));
            listado.Add(obtenerConsultaGenerica(4, 4, "Semanal"));
            listado.Add(obtenerConsultaGenerica(5, 5, "Quincenal"));
            listado.Add(obtenerConsultaGenerica(6, 6, "Mensual"));
            listado.Add(obtenerConsultaGenerica(7, 7, "Bimestral"));
            cboSucede.ItemsSource = listado;
        }

        /// <summary>
        /// Reads the global backup configuration and copies each known field into its control;
        /// unknown fields are ignored, and a failed call leaves the defaults set in the Loaded
        /// handler (for example the time 00:00:00).
        /// </summary>
        private void CargarConfiguracion()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/ConfiguracionGlobalRespaldoSL";
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(
                (s, a) =>
                {
                    if (a.Error == null)
                    {
                        ListaConfiguracionGlobal listado = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                        foreach (ConfiguracionGlobal conf in listado)
                        {
                            switch (conf.Campo)
                            {
                                case "DiversosRespaldoSucede":
                                    // The stored value must be a whole-number string, since
                                    // Convert.ToInt32 is applied without any check.
                                    cboSucede.SelectedId = Convert.ToInt32(conf.Valor);
                                    break;

                                case "DiversosRespaldoSucedeHora":
                                    txtSucedeHora.Text = conf.Valor;
                                    break;

                                case "DiversosRespaldoFechaInicio":

                                    // Expects the dd/MM/yyyy text written by
                                    // MetodoRespaldoAutomatico: characters 0-1 are the day, 3-4
                                    // the month and 6-9 the year. A shorter or differently shaped
                                    // value makes Substring or the DateTime constructor throw.
                                    string strInicio = conf.Valor;

                                    int diaInicio = Convert.ToInt32(strInicio.Substring(0, 2));
                                    int mesInicio = Convert.ToInt32(strInicio.Substring(3, 2));
                                    int annioInicio = Convert.ToInt32(strInicio.Substring(6, 4));
                                    
                                    ctrlFechaInicio.Fecha = new DateTime(annioInicio, mesInicio, diaInicio);

                                    break;

                                case "DiversosRespaldoFechaFin":

                                    string strFin = conf.Valor;

                                    int diaFin = Convert.ToInt32(strFin.Substring(0, 2));
                                    int mesFin = Convert.ToInt32(strFin.Substring(3, 2));
                                    int annioFin = Convert.ToInt32(strFin.Substring(6, 4));
                                    
                                    ctrlFechaFin.Fecha = new DateTime(annioFin, mesFin, diaFin);

                                    break;

                                case "DiversosRespaldoSepararBasesDatos":
                                    // Boolean.Parse accepts "true" or "false" in any case, which
                                    // matches the lower-cased text written when saving.
                                    chkSeparar.IsChecked = Boolean.Parse(conf.Valor);
                                    break;

                                case "DiversosRespaldoAgregarArchivos":
                                    ckRespaldarArchivos.IsChecked = Boolean.Parse(conf.Valor);
                                    break;

                                case "DiversosRespaldoBdComercio":
                                    txtBdComercio.Text = conf.Valor;
                                    break;

                                case "DiversosRespaldoRutaComercio":
                                    txtRutaComercio.Text = conf.Valor;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            );

            ajax.Request();
        }

        void btnRespaldoAutomatico_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MetodoRespaldoAutomatico();
        }

        /// <summary>
        /// Checks in order frequency, time, start date, end date and date order; only the first
        /// failing check is reported, with focus sent to that control.
        /// </summary>
        private void MetodoRespaldoAutomatico()
        {
            if (cboSucede.SelectedId == 0)
            {
                CajaAlerta.Mostrar(cboSucede.TextoObligatorio, enumTipoAlerta.Ok, callback: (s, a) => { cboSucede.Foco(); });
            }
            else if (txtSucedeHora.Text == "")
            {
                CajaAlerta.Mostrar(txtSucedeHora.TextoObligatorio, enumTipoAlerta.Ok, callback: (s, a) => { txtSucedeHora.Foco(); });
            }
            else if (ctrlFechaInicio.Fecha == null)
            {
                CajaAlerta.Mostrar(ctrlFechaInicio.TextoObligatorio, enumTipoAlerta.Ok, callback: (s, a) => { ctrlFechaInicio.Foco(); });
            }
            else if (ctrlFechaFin.Fecha == null)
            {
                CajaAlerta.Mostrar(ctrlFechaFin.TextoObligatorio, enumTipoAlerta.Ok, callback: (s, a) => { ctrlFechaFin.Foco(); });
            }
            else if (ctrlFechaInicio.Fecha > ctrlFechaFin.Fecha)
            {
                CajaAlerta.Mostrar("La Fecha de Inicio no puede ser mayor a la Fecha Fin.", enumTipoAlerta.Ok, callback: (s, a) => { ctrlFechaInicio.Foco(); });
            }
            else
            {

                #region verificar Hora format

                // Only the shape is checked here: two digits, colon, two digits, colon, two digits
                // at the start of the text. "08:30:00" passes, "8:30" fails, and the digit values
                // are not range-checked.
                Match m = Regex.Match(txtSucedeHora.Text, @"^[\d]{2}:[\d]{2}:[\d]{2}");
                if (!m.Success)
                {
                    CajaAlerta.Mostrar("El formato de la Hora no es correcto, favor de capturarla correctamente.", 
                                    enumTipoAlerta.Ok, 
                                    callback: (s, a) => {
                                        // After a bad time the field is reset to midnight before
                                        // focus returns, so the user edits from a valid pattern.
                                        txtSucedeHora.Text = "00:00:00";
                                        txtSucedeHora.Foco();
                                    });
                    return;
                }

                #endregion

                // Each control's PropiedadMapeo supplies the field name, and the value is the text
                // form the load side parses back: the frequency id, lower-case booleans and
                // dd/MM/yyyy dates.
                ListaConfiguracionGlobal listado = new ListaConfiguracionGlobal();
                listado.Add(ObtenerConfiguracionGlobal(cboSucede.PropiedadMapeo, cboSucede.SelectedId.ToString()));                
                listado.Add(ObtenerConfiguracionGlobal(txtSucedeHora.PropiedadMapeo, txtSucedeHora.Text));
                listado.Add(ObtenerConfiguracionGlobal(ckRespaldarArchivos.PropiedadMapeo, ckRespaldarArchivos.IsChecked.ToString().ToLower()));
                listado.Add(ObtenerConfiguracionGlobal(ctrlFechaInicio.PropiedadMapeo, ctrlFechaInicio.Fecha.Value.ToString("dd/MM/yyyy")));
                listado.Add(ObtenerConfiguracionGlobal(ctrlFechaFin.PropiedadMapeo, ctrlFechaFin.Fecha.Value.ToString("dd/MM/yyyy")));

                listado.Add(ObtenerConfiguracionGlobal(txtRutaComercio.PropiedadMapeo, txtRutaComercio.Text));
                listado.Add(ObtenerConfiguracionGlobal(txtBdComercio.PropiedadMapeo, txtBdComercio.Text));

                listado.Add(ObtenerConfiguracionGlobal(chkSeparar.PropiedadMapeo, chkSeparar.IsChecked.ToString().ToLower()));

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Configuracion/GuardarDiversosSL";
                ajax.Params = new Dictionary<string, object>();
                // The settings travel as one JSON string, together with the connected company and
                // branch ids taken from the main page's connection data.
                ajax.Params.Add("diversos", JsonManager.ConvertObjectToJSON(listado));
                ajax.Params.Add("bGuardarEmpresaSucursal", false);
                ajax.Params.Add("idEmp", PaginaPrincipal.DatosConexion.idEmpresa);
                ajax.Params.Add("idSuc", PaginaPrincipal.DatosConexion.idSucursal);

                // A reply with a call error produces no message; otherwise a success or failure
                // notice is shown and focus returns to the frequency selector.
                ajax.AjaxResponse += new UploadStringCompletedEventHandler(
                    (s, a) =>
                    {
                        if (a.Error == null)
                        {
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                            if (result.success)
                            {
                                CajaAlerta.Mostrar("Se ha guardado la configuración para los respaldos automáticos.", enumTipoAlerta.Informacion, callback: (ss, aa) => { cboSucede.Foco(); });
                            }
                            else
                                CajaAlerta.Mostrar("No se ha podido guardar la configuración.", enumTipoAlerta.Ok, callback: (ss, aa) => { cboSucede.Foco(); });
                        }
                    }
                );

                ajax.Request();
            }
        }


        private ConfiguracionGlobal ObtenerConfiguracionGlobal(string campo, string valor)
        {
            ConfiguracionGlobal conf = new ConfiguracionGlobal() { Campo = campo, Valor = valor };
            return conf;
        }

        #endregion


        #region Metodos para realizar Recuperacion de informacion

        void btnRecuperar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MetodoRecuperar();
        }

        /// <summary>
        /// Nothing is uploaded until the server confirms that the database paths are configured;
        /// the upload's completion event then continues in ProcesoRecuperar.
        /// </summary>
        private void MetodoRecuperar()
        {
            if (!fileUploader.TieneArchivoSeleccionado)
            {
                CajaAlerta.Mostrar("Necesita seleccionar un archivo de respaldo.", enumTipoAlerta.Ok, callback: (s, a) => { fileUploader.Foco(); });
            }
            else
            {
                VerificarRutaFisicaLogica((sen, arg) => { fileUploader.SubirArchivos(); });
            }
        }

        /// <summary>
        /// Runs only after the upload has finished. The close-connections option is sent as the
        /// string "1" or "0", while the recover and replace options are sent as the checkbox
        /// values.
        /// </summary>
        private void ProcesoRecuperar()
        {
            busy_respaldo_recuperar.IsBusy = true;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Utilerias/RecuperarInformacion";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("CerrarConexiones", chkCerrarConexiones.IsChecked ? "1" : "0");
            ajax.Params.Add("recuperarArchivos", chkRecuperarArchivos.IsChecked);
            ajax.Params.Add("reemplazarArchivos", chkReemplazarArchivos.IsChecked);

            ajax.AjaxResponse += new UploadStringCompletedEventHandler(
                (s, a) =>
                {
                    busy_respaldo_recuperar.IsBusy = false;

                    if (a.Error == null)
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (result.success)
                        {
                            CajaAlerta.Mostrar("El proceso ha concluido satisfactoriamente.", enumTipoAlerta.Informacion);

                            // The server's detalles text is placed as HTML inside a Tahoma 11px
                            // div, and the results row is opened to 150 pixels to show it.
                            C1HtmlHost host = new C1HtmlHost();
                            host.SourceHtml = string.Format("<br><br><div style=\"font-family:'Tahoma';font-size:11px;\">{0}</div>", result.detalles);

                            contentResultadosRecuperar.Content = host;
                            rowResultadosRecuperar.Height = new GridLength(150);

                            // Clears the uploader and the restore options so another restore
                            // starts from defaults.
                            limpiarArchivo();
                        }
                        else
                        {
                            // On a failed restore only the uploader is reset, leaving the chosen
                            // options in place for a retry.
                            fileUploader.Resetear();

                            CajaAlerta.Mostrar(result.detalles, enumTipoAlerta.Ok);
                        }
                    }
                }
            );

            ajax.Request();
        }

        private void limpiarArchivo()
        {
            fileUploader.Resetear();
            chkCerrarConexiones.IsChecked = false;
            chkRecuperarArchivos.IsChecked = false;
            tooglechkRecuperarArchivos(false);
        }

        void chkRecuperarArchivos_Click(object sender, EventArgs e)
        {
            tooglechkRecuperarArchivos(chkRecuperarArchivos.IsChecked);
        }

        /// <summary>
        /// Unchecks "replace files" in every case, so hiding the option can never leave it silently
        /// active; showing it gives the row 36 pixels and enables the checkbox.
        /// </summary>
        private void tooglechkRecuperarArchivos(bool mostrar)
        {
            chkReemplazarArchivos.IsChecked = false;

            if (mostrar) { rowReemplazarArchivos.Height = new GridLength(36); chkReemplazarArchivos.IsEnabled = true; }
            else { rowReemplazarArchivos.Height = new GridLength(0); chkReemplazarArchivos.IsEnabled = false; }
        }

        /// <summary>
        /// Opens a single-file dialog limited to .zip files and keeps an open read stream and the
        /// file name; focus then moves to the close-connections option.
        /// </summary>
        void btnSeleccionarDirectorio_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Multiselect = false;
            fileDialog.Filter = "Archivos de Empaquetados ZIP(*.zip)|*.zip";

            // ShowDialog yields true only when a file was chosen, so a cancelled dialog changes
            // nothing.
            if (fileDialog.ShowDialog().Value)
            {
                _archivoRecuperar = fileDialog.File.OpenRead();
                _archivoRecuperarNombre = fileDialog.File.Name;

                chkCerrarConexiones.Foco();
             }
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Finds the nearest ancestor of type PaginaBase through AdministradorPersistencia each
        /// time it is read.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Finds the enclosing Principal page the same way; it provides navigation to other screens
        /// and the connection data.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        private Stream _archivoRecuperar;
        private string _archivoRecuperarNombre;

        /// <summary>
        /// Filled by ObtenerSessionesRespaldarInformacion and read by
        /// RestablecerSessionesRespaldarInformacion.
        /// </summary>
        private ListaSesionUsuario _listaUsuariosConectados;
        private bool _loaded;

        #endregion

        #region Efectos al seccionar Toolbar

        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }


        /// <summary>
        /// Assumes the button's Content is a StackPanel; the focused state uses the page resource
        /// "lgbBase_over" and the normal state uses "lgbBase".
        /// </summary>
        private void cambiarFondo(Boton btn, Boolean seleccionado)
        {            
            StackPanel contenido = (StackPanel)btn.Content;
            string colorBrush = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush bg;
            bg = (LinearGradientBrush)Resources[colorBrush];
            contenido.Background = bg;
        }
        #endregion

        #region Auxiliares

        /// <summary>
        /// Id and key are the same number, and the display text joins key and name, so (1, 1,
        /// "Diaria") shows as "1 Diaria".
        /// </summary>
        VelleLio.Silverlight.Controls.Core.ConsultaGenerica obtenerConsultaGenerica(int id, int clave, string nombre)
        {
            return new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Clave = clave.ToString(), ClaveNumero = clave, ClaveNombre = string.Format("{0} {1}", clave, nombre), Id = id, Nombre = nombre };
        }

        /// <summary>
        /// Runs the callback only when the server reports the physical and logical paths as
        /// configured; otherwise it explains the missing setup and opens the Diversos screen once
        /// the alert is closed.
        /// </summary>
        private void VerificarRutaFisicaLogica(EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Utilerias/VerificarRutaFisicaLogica";
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(
                (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (!result.success)
                    {
                        CajaAlerta.Mostrar("Necesita configurar la ruta física y lógica de la base de datos. Vea: Configuración - Diversos - Diversos", 
                                            enumTipoAlerta.Informacion,
                                            callback: (ss, aa) => { PaginaPrincipal.AbrirPantalla("Diversos"); });
                    }
                    else
                        callback(this, new EventArgs());
                }
            );

            ajax.Request();
        }
        #endregion
    }
}
