/*
 * Screen for recording the deposits sent on a given date for a company and branch, with their
 * detail rows, attached digital files and printing. Loading wires every event once, then the
 * request manager's form-complete callback selects the user's company and branch, reads the
 * branch's print option and asks the persistence control for the first record. Changing the date
 * looks up an existing record or starts a new one, and the persistence control's search and undo
 * results rebind the form through the DataContext of LayoutRoot_Fuente. Upload, download, camera
 * and zip actions share the _subiendo flag, so only one of them runs at a time.
 */
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Net;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class DEpositosEnviar : PaginaBase
    {
        #region 0. Propiedades del Formulario
        /// <summary>
        /// Set on the first Loaded so that later Loaded events do not wire the handlers a second
        /// time.
        /// </summary>
        private Boolean _cargo = false;
        /// <summary>
        /// Shared busy flag for the upload, download, camera and zip actions; each one returns at
        /// once while it is set, and each path that finishes clears it.
        /// </summary>
        private Boolean _subiendo = false;
        /// <summary>
        /// Print mode read from the server for the selected branch: false prints the current
        /// deposit directly, true opens the date-range print popup.
        /// </summary>
        private bool impresionRangoFechas = false;
        /// <summary>
        /// Blocks a second print request while the first is still waiting for its response.
        /// </summary>
        private Boolean _imprimiendo = false;

        /// <summary>
        /// Host page, found on every access through AdministradorPersistencia.ObtenerPadre; it
        /// supplies the button bar, the request manager and the help page.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Main application page, used to open other screens and to read the connection data
        /// (company, branch, file folder).
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "");
            }
        }
        #endregion

        #region 1. Eventos
        /// <summary>
        /// Constructor
        /// </summary>
        public DEpositosEnviar()
        {
            InitializeComponent();
            // Wiring waits for Loaded because the parent pages used below are resolved from this
            // control's ancestors.
            Loaded += new RoutedEventHandler(DiarioCobrador_Loaded);
        }

        private void BuscarOpcionesEspeciales(int idEmpresa, int idSucursal)
        {
            // Reads the branch's deposit settings; the response message is a '|' separated list
            // whose first field is a boolean, so a message of "true|..." sets impresionRangoFechas
            // to true.
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "CuentasPorCobrar/ObtenerConfiguracionesDepositosEnviar";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("iEmpresa", idEmpresa);
            peticion.Params.Add("iSucursal", idSucursal);
            peticion.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                string[] registros = result.message.Split('|');
                // bool.Parse throws unless the first field is "true" or "false"
                // (case-insensitive); any later fields are ignored here.
                impresionRangoFechas = bool.Parse(registros[0]);

            });
            peticion.Request(null);
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Direct printing needs a saved deposit, so an Id of 0 stops with an alert and clears
            // both the busy indicator and the print flag.
            if (impresionRangoFechas == false)
            {
                if (_imprimiendo)
                {
                    return;
                }
                busy_dc.IsBusy = true;
                _imprimiendo = true;
                DepositoEnviar entidad = (DepositoEnviar)LayoutRoot_Fuente.DataContext;
                if (entidad.Id == 0)
                {
                    _imprimiendo = false;
                    busy_dc.IsBusy = false;
                    CajaAlerta.Mostrar("Primero debe de grabar los Depósitos.");
                    return;
                }
                //Obtener el rango en letra del sistema
                ServiciosImpresionGenerica generadorRango = new ServiciosImpresionGenerica();
                // The same date is passed as both start and end, so the report title describes
                // that single day.
                string rangoFChasEnLetra = generadorRango.ObtenerRangoFechas(this.txtFecha.Fecha, this.txtFecha.Fecha);
                AjaxRequest peticion = new AjaxRequest();
                peticion.Uri = "CuentasPorCobrar/ImprimirDepositosEnviar";
                peticion.Params = new Dictionary<string, object>();
                peticion.Params.Add("id", entidad.Id);
                peticion.Params.Add("titulo", rangoFChasEnLetra);
                peticion.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_dc.IsBusy = false;
                    _imprimiendo = false;

                    // The response body is not read; once the server finishes, the report viewer
                    // is opened.
                    Tools.AbrirVisualizadorReporte(true);
                });
                peticion.Request();
            }
            else
            { 
                 // Range printing uses a popup that takes no deposit or branch arguments.
                 PopupImpresionDepositosEnviar popup = new PopupImpresionDepositosEnviar(null, null);
                    popup.Show();
            }
        }

        private void DiarioCobrador_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo) return;
            _cargo = true;

            // Cargar Combo Estado
            ListaConsultaGenerica listaCEstado = new ListaConsultaGenerica();
            // The status combo is filled locally with three fixed entries whose Id and Clave match
            // (1, 2, 3).
            listaCEstado.Add(new ConsultaGenerica() { Id = 1, Clave = "1", Nombre = "Enviado", ClaveNombre = "Enviado" });
            listaCEstado.Add(new ConsultaGenerica() { Id = 2, Clave = "2", Nombre = "Aceptado", ClaveNombre = "Aceptado" });
            listaCEstado.Add(new ConsultaGenerica() { Id = 3, Clave = "3", Nombre = "Rechazado", ClaveNombre = "Rechazado" });
            cboEstado.ItemsSource = listaCEstado;

            // Cargar Entidad
            InicializarAP();

            //GridDetalle
            gridDetalle.TipoEntidadCaptura = typeof(DepositoEnviarDetalle);
            // The detail grid builds rows of DepositoEnviarDetalle and keeps them in a
            // ListaDepositoEnviarDetalle.
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaDepositoEnviarDetalle);
            //eventos
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);

            // Controles - Eventos
            cboEmpresas.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Empresas"); };
            cboSucursales.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Sucursales"); };
            // Choosing a branch reloads its print option, so impresionRangoFechas follows the
            // branch on screen.
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            cboCobrador.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores"); };

            // Stays busy until RequestManager_FormComplete has loaded the first record.
            busy_dc.IsBusy = true;

            cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;

            // AP
            this.ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            // FormComplete drives the first load: company, branches, print option and initial
            // record.
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // Help page shown for this screen.
            PaginaBase.AyudaPagina = "Ayuda03-14-1CuentasPorCobrar-DepositosEnviados.htm";

            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

            // Botones
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Cancelar, false);
            // Only save-related and print buttons remain; cancel, modify and delete are hidden for
            // this screen.
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Modificar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);

            // Leaving the date field forward is what triggers the lookup by date.
            this.txtFecha.OnControlAdelante += new EventHandler(txtFecha_OnControlAdelante);

            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            //Configuracion
            PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(DEpositosEnviar_btnConfiguracion_onClick);

            //Eventos comprobantes digitales            
            this.imgSubir.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            this.imgSubir.MouseLeftButtonUp += new MouseButtonEventHandler(imgSubir_MouseLeftButtonUp);

            this.imgBajar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            this.imgBajar.MouseLeftButtonUp += new MouseButtonEventHandler(imgBajar_MouseLeftButtonUp);

            this.fileUpload.TerminoSeleccionarArchivo += new EventHandler(fileUpload_TerminoSeleccionarArchivo);
            // Upload is two steps: selecting a file starts the transfer, and finishing the
            // transfer registers the files against the deposit.
            this.fileUpload.TerminoSubirArchivos += new EventHandler(fileUpload_TerminoSubirArchivos);

            this.imgCamara.MouseLeftButtonDown += (S, a) => { a.Handled = true; };
            this.imgCamara.MouseLeftButtonUp += new MouseButtonEventHandler(imgCamara_MouseLeftButtonUp);

            this.imgZip.MouseLeftButtonDown += (S, a) => { a.Handled = true; };
            this.imgZip.MouseLeftButtonUp += new MouseButtonEventHandler(imgZip_MouseLeftButtonUp);
        }

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Passes the company currently selected together with the new branch.
            this.BuscarOpcionesEspeciales(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId);
        }

        private void DEpositosEnviar_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // Configuration popup is opened for the company and branch selected now.
            PopupConfiguracionDepositosEnviar popupConfig = new PopupConfiguracionDepositosEnviar(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            popupConfig.Show();
        }

        private void imgZip_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Downloads every file of the current deposit; the server answers with a path relative
            // to the server root, or an empty string when there are no files.
            if (this._subiendo)
            {
                return;
            }
            _subiendo = true;
            busy_dc.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "CuentasPorCobrar/DescargarArchivosDeposito";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("idDeposito", ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Id);
            peticion.Params.Add("idSucursal", this.cboSucursales.SelectedId);
            peticion.Params.Add("idEmpresa", this.cboEmpresas.SelectedId);
            peticion.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                _subiendo = false;
                busy_dc.IsBusy = false;
                if (string.IsNullOrEmpty(a.Result))
                {
                    CajaAlerta.Mostrar("No existem documentos relacionados.");
                    return;
                }
                else
                {
                    string uri = Tools.ServerUri() + a.Result;
                    // Opens the file in a new browser window through the page's JavaScript
                    // window.open.
                    HtmlPage.Window.Invoke("open", uri);
                }
            });
            peticion.Request();
        }

        private void imgCamara_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_subiendo)
            {
                return;
            }
            _subiendo = true;
            // The camera popup captures deposit slips for this company, branch and deposit and
            // stores them under the connection's file folder.
            Popup popup = new PopupCapturaFichasDeposito(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Id, this.PaginaPrincipal.DatosConexion.CarpetaArchivos);

            popup.Closed += (s, a) =>
            {
                // The flag is cleared only when the popup closes, so other file actions stay
                // blocked while it is open.
                _subiendo = false;
            };
            popup.Show();
        }

        private void fileUpload_TerminoSubirArchivos(object sender, EventArgs e)
        {
            // Runs after the upload control has sent the files; the server then links them to the
            // current deposit in this company and branch.
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "CuentasPorCobrar/AgregarArchivoDepositosEnviados";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("idDeposito", ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Id);
            peticion.Params.Add("idSucursal", this.cboSucursales.SelectedId);
            peticion.Params.Add("idEmpresa", this.cboEmpresas.SelectedId);
            peticion.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                _subiendo = false;
                busy_dc.IsBusy = false;
                // Clears the upload control so that the next selection starts empty.
                fileUpload.ResetearDatos();
                CajaAlerta.Mostrar("El archivo se subio correctamente.");
            });
            peticion.Request();
        }

        private void fileUpload_TerminoSeleccionarArchivo(object sender, EventArgs e)
        {
            // An empty selection means the dialog was cancelled, so the flag set in
            // imgSubir_MouseLeftButtonUp is released with no request made.
            if (this.fileUpload.TieneArchivoSeleccionado)
            {
                this.fileUpload.SubirArchivos();
                this.busy_dc.IsBusy = true;
            }
            else
            {
                this._subiendo = false;
            }
        }

        private void imgBajar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Same flow as the zip download, but the server returns the path of a single document.
            if (this._subiendo)
            {
                return;
            }
            this._subiendo = true;
            busy_dc.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "CuentasPorCobrar/ObtenerRutaDocumentoDepositosEnviados";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("idDeposito", ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Id);
            peticion.Params.Add("idSucursal", this.cboSucursales.SelectedId);
            peticion.Params.Add("idEmpresa", this.cboEmpresas.SelectedId);
            peticion.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                busy_dc.IsBusy = false;
                _subiendo = false;
                if (string.IsNullOrEmpty(a.Result))
                {
                    CajaAlerta.Mostrar("No existe un documento relacionado.");
                    return;
                }
                else
                {
                    string uri = Tools.ServerUri() + a.Result;
                    HtmlPage.Window.Invoke("open", uri);
                }
            });
            peticion.Request();
        }

        private void imgSubir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_subiendo)
            {
                return;
            }
            // The flag stays set until the selection ends empty or the upload finishes
            // registering.
            _subiendo = true;

            this.fileUpload.AbrirDialogoArchivo();
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads branches filtered by the chosen company, then moves focus to the branch
            // combo after a delay of 50.
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
            {
                cboSucursales.Foco(50);
            }, null, "0");
        }

        private void txtFecha_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFecha.Text))
            {
                // A lookup is sent only when the date has changed: if the user leaves the field
                // without editing it, the stored previous value and the current date formatted
                // dd/MM/yyyy match and no request is made.
                if (this.txtFecha.ValorAnterior.ToString() != this.txtFecha.Fecha.Value.ToString("dd/MM/yyyy"))
                {
                    this.BuscarDepositosEnviar();
                }
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;

            // Branches must be loaded before the user's branch can be selected, so the rest of the
            // start-up runs inside the reload callback.
            cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (s, a) =>
            {
                cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                this.BuscarOpcionesEspeciales(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId);
                // The company is set again after the branch has been chosen.
                this.cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                // Asks the persistence control for the record by key with 0 and the field "Fecha";
                // its callback ends the busy state set in the Loaded handler and focuses the date.
                ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.ByClave, 0, "Fecha", busy_dc, (s2, a2) =>
                {
                    busy_dc.IsBusy = false;
                    txtFecha.Foco(1);
                }, 0);
            }, null, "0");
        }
        #endregion

        #region 2. AP
        /// <summary>
        /// Manejo del Administrador de Persistencia
        /// </summary>
        private void InicializarAP()
        {
            // The persistence control shares this page's busy indicator and handles DepositoEnviar
            // records and their lists.
            this.ctrlAP.Busy = this.busy_dc;
            this.ctrlAP.TipoEntidad = typeof(DepositoEnviar);
            this.ctrlAP.TipoEntidadLista = typeof(ListaDepositoEnviar);
            this.ctrlAP.ControlFoco = "txtFecha";
            this.ctrlAP.ControlClave = "";
            // Company and branch combos are given as sub-keys in the "name,flag|name,flag" form
            // that the persistence control reads.
            this.ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            this.ctrlAP.PropiedadClave = "Clave";
            // After the next key is obtained, focus goes to the date field.
            this.ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) => { txtFecha.Foco(100); });
            this.ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            this.ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);
            this.ctrlAP.ControlValidarDuplicado = "";
        }

        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Column 3 of the detail grid holds the bank combo; after each row edit its selection
            // is copied into a new Banco object on the selected detail row.
            ComboText cboBancos = (ComboText)gridDetalle.ObtenerControlColumna(3);
            DepositoEnviarDetalle detalle = (DepositoEnviarDetalle)gridDetalle.ItemSeleccionado;

            Banco banco = new Banco();
            banco.Id = cboBancos.SelectedId;
            // Bank Clave comes from the combo text, which must parse as an integer or int.Parse
            // throws.
            banco.Clave = int.Parse(cboBancos.Text);
            banco.Nombre = cboBancos.SelectedItem.Nombre;

            detalle.Banco = banco;
        }

        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // With no detail rows the save is not run at all; the alert is the only result.
            if (gridDetalle.ObtenerTotalRegistros() == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar los Depósitos a enviar.");
                return;
            }
            DepositoEnviar entidad = (DepositoEnviar)LayoutRoot_Fuente.DataContext;
            // Copies the grid rows into the entity just before saving so that the saved record
            // holds the rows as edited.
            entidad.Detalle = gridDetalle.ObtenerListaDatos();
            ctrlAP.EjecutarGrabar();
        }

        private void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {
            // Rebinds the form to the entity restored by the persistence control.
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

            // An Id of 0 means a new record: file actions are hidden and the form is reset to the
            // current company, its branches and a default date.
            if (((DepositoEnviar)ctrlAP.Entidad).Id == 0)
            {
                this.bdrDigital.Visibility = this.imgCamara.Visibility = this.imgZip.Visibility = Visibility.Collapsed;
                cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (ss, aa) =>
                {
                    txtFecha.Foco(1);
                    if (string.IsNullOrEmpty(txtFecha.Text))
                    {
                        txtFecha.Fecha = DateTime.Today;
                    }
                    // A date that formats as 01/01/0001 is DateTime's default, that is, never set,
                    // so it is replaced by today.
                    if (((DepositoEnviar)ctrlAP.Entidad).Fecha.ToString("dd/MM/yyyy") == "01/01/0001")
                    {
                        ((DepositoEnviar)ctrlAP.Entidad).Fecha = DateTime.Today;
                    }
                    // A single available branch is selected automatically.
                    if (cboSucursales.NumeroRegistros == 1)
                    {
                        cboSucursales.SelectedId = (int)cboSucursales.ObtenerPrimerId();
                    }
                    ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Empresa.Id = cboEmpresas.SelectedId;
                    ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Sucursal.Id = cboSucursales.SelectedId;
                    ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Fecha = (DateTime)txtFecha.Fecha;
                    // Company, branch and date are written into the bound entity, then handed back
                    // to the persistence control, and the grid is cleared.
                    ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;
                    gridDetalle.FuenteDatos = new ListaDepositoEnviarDetalle();
                }, null, "0");
            }
            else
            {
                // Saved record: the file actions are shown.
                this.bdrDigital.Visibility = this.imgCamara.Visibility = this.imgZip.Visibility = Visibility.Visible;
            }
        }

        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Refreshes the record count, then binds the entity returned by the search.
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = (DepositoEnviar)ctrlAP.Entidad;

            // For a new record this follows the same reset as ctrlAP_ResultadoDeshacer, except
            // that company and branch are written from the connection data rather than from the
            // combos.
            if (((DepositoEnviar)ctrlAP.Entidad).Id == 0)
            {
                this.bdrDigital.Visibility = this.imgCamara.Visibility = this.imgZip.Visibility = Visibility.Collapsed;
                cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (ss, aa) =>
                {
                    txtFecha.Foco(1);
                    if (string.IsNullOrEmpty(txtFecha.Text))
                    {
                        txtFecha.Fecha = DateTime.Today;
                    }
                    // Default DateTime means the entity's date was never set; today is used.
                    if (((DepositoEnviar)ctrlAP.Entidad).Fecha.ToString("dd/MM/yyyy") == "01/01/0001")
                    {
                        ((DepositoEnviar)ctrlAP.Entidad).Fecha = DateTime.Today;
                    }
                    if (cboSucursales.NumeroRegistros == 1)
                    {
                        cboSucursales.SelectedId = (int)cboSucursales.ObtenerPrimerId();
                    }
                    ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Empresa.Id = PaginaPrincipal._datosConexion.idEmpresa;
                    ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Sucursal.Id = PaginaPrincipal._datosConexion.idSucursal;
                    ((DepositoEnviar)LayoutRoot_Fuente.DataContext).Fecha = (DateTime)txtFecha.Fecha;
                    // The entity goes back to the persistence control after the edits, and a new
                    // record starts with an empty detail list.
                    ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;
                    gridDetalle.FuenteDatos = new ListaDepositoEnviarDetalle();
                }, null, "0");
            }
            else
            {
                this.bdrDigital.Visibility = this.imgCamara.Visibility = this.imgZip.Visibility = Visibility.Visible;
                // For a found record the grid shows that record's own detail list.
                gridDetalle.FuenteDatos = ((DepositoEnviar)ctrlAP.Entidad).Detalle;
            }
        }
        #endregion

        #region 3. Métodos generales
        /// <summary>
        /// Looks up the deposits for the selected company, branch and date; the date is sent as
        /// yyyyMMdd, so the third day of the first month of a year is sent as that year followed by
        /// 0103.
        /// </summary>
        private void BuscarDepositosEnviar()
        {
            busy_dc.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "CuentasPorCobrar/BuscarDepositosEnviar";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("idEmpresa", this.cboEmpresas.SelectedId);
            peticion.Params.Add("idSucursal", this.cboSucursales.SelectedId);
            peticion.Params.Add("fecha", this.txtFecha.Fecha.Value.ToString("yyyyMMdd"));
            peticion.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                busy_dc.IsBusy = false;
                // An empty response means no record exists for that date: a new entity is created
                // with the date, company and branch, file actions are hidden, and focus goes to
                // the collector combo.
                if (string.IsNullOrEmpty(a.Result))
                {
                    this.bdrDigital.Visibility = this.imgCamara.Visibility = this.imgZip.Visibility = Visibility.Collapsed;
                    ctrlAP.MostrarNuevo();
                    LayoutRoot_Fuente.DataContext = new DepositoEnviar()
                    {
                        Fecha = txtFecha.Fecha.Value,
                        Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = cboEmpresas.SelectedId },
                        Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO() { Id = cboSucursales.SelectedId }
                    };
                    gridDetalle.FuenteDatos = new ListaDepositoEnviarDetalle();
                    // The DataContext is set first and then passed to the persistence control, so
                    // the form and the control work on the same entity.
                    ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;
                    cboCobrador.Foco(100);
                }
                else
                {
                    this.bdrDigital.Visibility = this.imgCamara.Visibility = this.imgZip.Visibility = Visibility.Visible;
                    ctrlAP.OcultarNuevo();
                    DepositoEnviar entidad = (DepositoEnviar)JsonManager.ConvertJsonToObject(typeof(DepositoEnviar), a.Result);
                    // For an existing record, the "new" option is hidden and IdAnterior is set to
                    // the loaded Id before the entity is bound to the form, the grid and the
                    // persistence control.
                    ctrlAP.IdAnterior = entidad.Id;
                    LayoutRoot_Fuente.DataContext = entidad;
                    gridDetalle.FuenteDatos = entidad.Detalle;
                    ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;
                    txtFecha.Foco(500);
                }
            });
            peticion.Request();
        }
        #endregion
    }
}
