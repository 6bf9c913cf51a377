/*
 * Runs the page for a daily express audit of physical inventory. For a chosen company, branch,
 * inventory account and date, it loads that day's capture from the server, lets the user type
 * physical counts per article into a grid, and sends the whole capture back as Base64-encoded
 * JSON. ctrlAP holds the current capture and the grid edits its detail list. Finishing a count
 * cell asks the server for system stock and pending quantity, fills the row's difference and marks
 * the page modified. While the button bar is in save mode, each totals pass also writes the
 * capture to isolated storage, and a later search result offers to restore that draft. Server
 * settings and permissions fetched at load or on search are kept in fields that later handlers
 * read, and flag fields stop saves, searches, prints and dialogs from overlapping across the
 * asynchronous callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Controles.Auxiliares;
using System.Windows.Browser;
using System.Text.RegularExpressions;
using System.IO;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Comun;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Core.Configuracion;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AuditoriaExpressInventarioFisico : PaginaBase
    {
        #region Variables
        /// <summary>
        /// While true, the save path runs ExisteCostoExistenciaRepetido before sending. Choosing
        /// the first button of its dialog sets this false so the retried save skips that check, and
        /// any other answer sets it back to true.
        /// </summary>
        private Boolean _validarCostoRepetido = true;
        /// <summary>
        /// Server text listing the branches whose pending-to-fill quantity is copied into counted
        /// rows. TerminaEdicionCelda tests the branch combo's text against it with IndexOf, so any
        /// substring hit counts. An empty branch text also counts as a hit, because IndexOf of an
        /// empty string returns 0.
        /// </summary>
        private string _sucursalesParaCapturaCantidadPendientedeSurtir = "";
        #region public 
        string _pNumero = "";
        private ListaArticuloServicio _listaArticulo = new ListaArticuloServicio();
        /// <summary>
        /// Isolated-storage file that holds the unsaved draft. CalcularTotales writes it and
        /// CargarUltimaCapturaNoGrabada reads it. It is deleted when an update reply succeeds, when
        /// the server answers that the capture is already saved, or when the user declines
        /// recovery.
        /// </summary>
        string _nombreArchivoUltimaCaptura = "02CapMovtosInvFis_is.txt";
        /// <summary>
        /// Set to true whenever the button bar reports modified rows at save time. An existing
        /// capture (Id not 0) is only sent while this is true, and sending resets it to false.
        /// </summary>
        private bool _modificaRegistros = true;
        /// <summary>
        /// Counts save attempts. It goes up by one for each attempt on a new capture, is set to 1
        /// for an existing one, and returns to 0 after an existing capture is saved.
        /// </summary>
        private int _contadorGuardadas = 0;
        /// <summary>
        /// _clave and _esFecha record whether the last search was triggered from the number box or
        /// the date box. BuscarNumeroFecha's reply starts editing grid row 1 when either is set and
        /// then clears both.
        /// </summary>
        private bool _clave = false;
        private bool _esFecha = false;

        #endregion
        #region Private
        /// <summary>
        /// Second re-entry guard of GuardarCapturasdeAuditoriaExpressdeInventarioFisico. It is
        /// cleared as soon as the request is sent, so while the reply is pending only
        /// _seEstaGuardando keeps a second save from starting.
        /// </summary>
        private bool _aplicandoAjustes;
        private bool _recalculandoDiferencias = false; 
        private bool _capturaCantidadPendientedeSurtir = false;
        private bool _noValidarSemejantes = false;
        /// <summary>
        /// Makes the Loaded handler's wiring run once, so event handlers are not attached again if
        /// the page raises Loaded more than once.
        /// </summary>
        private bool _cargoForma = false;
        private string _mascaraCapturaClave = string.Empty;
        private bool _existenciasFechaCaptura = false;
        /// <summary>
        /// _pidEmpresa, _pidSucursal, _pidCuentaInventario and _pfechas are snapshots of the combos
        /// and the date, taken by the search methods before their requests. BuscarNumeroFecha
        /// writes them back into the controls when its reply arrives.
        /// </summary>
        private int _pidEmpresa;
        private int _pidSucursal;
        private int _pidCuentaInventario;
        private long _folioAGrabar;
        private int idUsuario;
        private DateTime _pfechas;
        private string _contrasenaUsuarioAutoriza = string.Empty;
        private string _contrasenaUsuarioElabora = string.Empty;
        /// <summary>
        /// Set while the F2 article search is open so that a second F2 is ignored. The search
        /// callback clears it.
        /// </summary>
        private bool _buscandoArticulos = false;
        /// <summary>
        /// Company and branch whose article catalog the selected branch uses, filled by
        /// VerificarComparteCatalogos. While both stay 0, the F2 article search filters by the
        /// selected combos instead.
        /// </summary>
        private int _idEmpresaObtieneCatalogo = 0;
        private int _idSucursalObtieneCatalogo = 0;
        /// <summary>
        /// System stock from the last ObtenerExistenciayCostoFinal reply. TerminaEdicionCelda
        /// derives the row difference from it, and FinEdicionRenglon resets it to 0 after each row.
        /// </summary>
        private decimal _existeciaSistema = 0;
        private bool _manejaInfoAduanera = false;
        private bool _manejaSerie = false;
        private bool _manejaModuloInventario = false;
        private bool _manejaConversiones = false;
        private bool _otrasOpciones = false;
        private bool _noPuedeAplicarAjustes = false;
        /// <summary>
        /// Read from field 46 of the permissions reply. When true, AntesGrabarEntidad refuses to
        /// save an existing capture whose date is not today.
        /// </summary>
        private bool _noPuedeModificarCapturasdeFechasAnteriores = false;
        private bool _noMostrarCostosEnCaptura = false;
        /// <summary>
        /// Re-read from the server on every search result, and false when the setting comes back
        /// empty. While false, starting a new record asks the server for the next folio.
        /// </summary>
        private bool _permitirFolioManual = false;
        private int idUsuarioAutorizaElimina = 0;
        private bool _esDesdeCuentaInventario;
        private bool _saving = false;
        /// <summary>
        /// Set at the start of a save and cleared when the reply arrives or when validation stops
        /// the save. While it is true, further save calls do nothing.
        /// </summary>
        private bool _seEstaGuardando = false;
        /// <summary>
        /// Set when the number box loses focus. The grid's GotFocus then runs the date search once
        /// and clears the flag. txtNumero_OnControlAdelante and EsNuevoPredefinir also clear it, so
        /// focusing the grid afterwards does not search a second time.
        /// </summary>
        private bool _esLostFocus = false;
        /// <summary>
        /// Blocks a second print click until the delayed verifier screen has been opened.
        /// </summary>
        private bool imprimiendo = false;
        private bool _eliminando = false;
        /// <summary>
        /// Keeps at most one repeated-cost dialog open at a time. The dialog's callback clears it.
        /// </summary>
        private bool _mostrandoMensaje = false;
        #endregion
        #endregion

        #region Propiedades
        /// <summary>
        /// Resolved on every access through AdministradorPersistencia.ObtenerPadre and never
        /// cached. The property has the same name as its type: in expressions, PaginaBase refers to
        /// this property, while in declarations and casts it refers to the type.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// PaginaPrincipal and Principal make the same lookup for the same type, so either one can
        /// be used wherever the main window is needed.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
            }
        }

        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
            }
        }
        #endregion

        #region constructor,load,destructor
        /// <summary>
        /// Turns the busy indicator on until a form-complete or search reply clears it, then
        /// attaches the load and unload handlers and configures ctrlAP and the grid.
        /// </summary>
        public AuditoriaExpressInventarioFisico()
        {
            // Required to initialize variables
            
            InitializeComponent();

            busy_AuditoriaExpressInventarioFisico.IsBusy = true;
            this.Loaded += new RoutedEventHandler(AuditoriaExpressInventarioFisicos_Loaded);
            this.Unloaded += new RoutedEventHandler(AuditoriaExpressInventarioFisico_Unloaded);
            // Must come after InitializeComponent, because it sets properties and events on named
            // controls that InitializeComponent creates.
            InicializarAP();
        }

        /// <summary>
        /// The recalculation stops early when the button bar is in save mode, so unsaved edits have
        /// to be saved before differences can be recalculated.
        /// </summary>
        private void btnRecalculardiferencias_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CalcularDiferenciasEnMovimientodeInventarioFisico();
        }
       
        private void etiqueta6_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Cuentas de Inventarios");
        }

        private void AuditoriaExpressInventarioFisico_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// The grid passes an object array as sender: index 3 is the cell's TextBlock and index 4
        /// is the detail row being drawn.
        /// </summary>
        private void gridDetalleMID_AntesDibujarCelda(object sender, EventArgs e)
        {
            var txtb = (System.Windows.Controls.TextBlock)((object[])sender)[3];
            var data = (AuditoriasExpressInventarioFisicoDetalle)((object[])sender)[4];
        }
        /// <summary>
        /// Wires the toolbar, grid and label events, then starts several independent server reads
        /// whose callbacks fill setting fields. Those callbacks can finish in any order after this
        /// method returns.
        /// </summary>
        private void AuditoriaExpressInventarioFisicos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                _cargoForma = true;
                gridDetalleMID.AntesDibujarCelda += new EventHandler(gridDetalleMID_AntesDibujarCelda);
                // Stores in _manejaModuloInventario whether the company currently in cboEmpresa
                // has the Inventarios module.
                VerificarModulosEmpresa();
                // Same lookup as the PaginaBase property, but starting from the date control. The
                // button bar is taken from that page.
                PaginaBase _paginaBase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.dfFecha);
                BarraBotones barra = _paginaBase.ObtenerBarraBotones();
                
                // Tab-style focus chain: from the grid, backwards goes to the date and forwards
                // goes to the observations box, which leads back to the grid.
                gridDetalleMID.ControlAnterior = dfFecha; ;
                gridDetalleMID.ControlSiguiente = txtObservaciones;
                txtObservaciones.ControlAnterior = gridDetalleMID;
               
                // Hides the frequency, tool, review and other-options buttons and shows print.
                // Other options can be shown again once the permission reply allows it.
                barra.MostrarBoton(enumTipoBoton.FRECUENCIA, false);
                barra.MostrarBoton(enumTipoBoton.HERRAMIENTA, false);
                barra.MostrarBoton(enumTipoBoton.REVISION, false);
                barra.MostrarBoton(enumTipoBoton.IMPRIMIR, true);
                barra.MostrarBoton(enumTipoBoton.OTRASOPCIONES, false);

                // When the page's requests finish, RequestManager_FormComplete loads today's
                // capture for the user's company and branch.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
                barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
                gridDetalleMID.HipervinculoColumnaClic += new EventHandler(gridDetalleMID_HipervinculoColumnaClic);
                gridDetalleMID.DespuesEliminarRegistro += new EventHandler(gridDetalleMID_DespuesEliminarRegistro);

                ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);
                ctrlAP.ResultadoNuevoRegistro += new EventHandler(ctrlAP_ResultadoNuevoRegistro);
                lblEmpresa.Hipervinculo_onClick += new EventHandler(lblEmpresa_Hipervinculo_onClick);
                etiqueta5.Hipervinculo_onClick += new EventHandler(etiqueta5_Hipervinculo_onClick);

                // Obtener No Validar que artículos sean Semejantes en Entradas de Almacén
            ServiciosArticulo.ObtenerNoValidarSemejantes(delegate(object send, EventArgs args) 
                {
                    // The setting arrives as text in send. An empty value leaves the field at its
                    // default of false, and Convert.ToBoolean throws on any text other than true
                    // or false in any letter case.
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        this._noValidarSemejantes = Convert.ToBoolean(send.ToString());
                    }
                });

            // Obtener Capturar Cantidad Pendiente Por Surtir en Entradas de Almacén
            ServiciosArticulo.ObtenerCapturarCantidadPendiente(delegate(object send, EventArgs args)
                {
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        this._capturaCantidadPendientedeSurtir = Convert.ToBoolean(send.ToString());
                        // Hides the pending-to-fill column when the setting is off. When it is on,
                        // the column keeps the layout it was defined with.
                        this.OcultarColumnaCantidadPendientePorSurtir(!this._capturaCantidadPendientedeSurtir);
                    }
                });
            // De cuales sucursales en AIF se va a restar las "Existencias Pendientes por Surtir"
            ServiciosArticulo.ObtenerSucursalesqueAplicaExistenciaPendientePorSurtir(delegate(object send, EventArgs args)
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    this._sucursalesParaCapturaCantidadPendientedeSurtir = send.ToString();
                }
            });
            //Usar existencia de fecha captura
            ServiciosArticulo.ObtenerUsarExistenciadeFechaCaptura(delegate(object send, EventArgs args)
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                   this._existenciasFechaCaptura = Convert.ToBoolean(send.ToString());
                }
            });
            // The user id is read once at load from the connection data of the main window.
            idUsuario = Principal.DatosConexion.idUsuario;
            // Fills the permission fields. The callback runs only after they are parsed, so
            // _otrasOpciones is already current when it decides whether to show the Other Options
            // button.
            ObtenerPermisoUsuario(delegate(object aa, EventArgs rr)
            {
                if (_otrasOpciones)
                {
                    barra.MostrarBoton(enumTipoBoton.OTRASOPCIONES, this._otrasOpciones);                    
                }
            });
                
                 if (PaginaBase != null)
                  {
                    PaginaBase.AyudaPagina = "Ayuda04-07-5Inventarios-AuditoriaExpress.htm";
                  }

            }
        }
        /// <summary>
        /// Metodo que oculta o muestra la columna de cantidad pendiente por surtir
        /// </summary>
        /// <param name="ocultar"></param>
        private void OcultarColumnaCantidadPendientePorSurtir(bool ocultar)
        {
            // Column 6 is the seventh column, and grids with fewer columns are left alone. Hiding
            // sets both width and length to zero and turns the editor into a label so the cell
            // cannot be edited. Passing false leaves the column as it is.
            if (this.gridDetalleMID.Columnas.Count >= 7)
            {
                if (ocultar)
                {
                    this.gridDetalleMID.Columnas[6].Longitud = 0;
                    this.gridDetalleMID.Columnas[6].Width = 0;
                    this.gridDetalleMID.Columnas[6].TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.Numero;
                    this.gridDetalleMID.Columnas[6].TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Label;

                }
            }
        }
        private void chkSugerirConceptosPredefinidos_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region ctrlAP
        /// <summary>
        /// When manual folios are not allowed, the next folio is requested for the selected
        /// company, branch and account. LimpiarCombosConceptos runs at once, without waiting for
        /// that reply, and marks the bar as unmodified.
        /// </summary>
        void ctrlAP_ResultadoNuevoRegistro(object sender, EventArgs e)
        {
            if (!_permitirFolioManual)
            {
                AjaxRequest request = new AjaxRequest();
                request.Uri = "Inventarios/ObtenerFolioSiguienteInventarioFisico";
                request.Params.Add("idEmpresa", this.cboEmpresa.SelectedId);
                request.Params.Add("idSucursal", this.cboSucursal.SelectedId);
                request.Params.Add("idCuentaInventario", this.cboCuentaInventario.SelectedId);
                request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Result != null)
                    {
                        var folio = a.Result == "" ? "" : a.Result;
                    }
                };
                request.Request();
            }
            LimpiarCombosConceptos();
        }
        #endregion

        #region Eventos btnAplicarAjustes
        private void btnAplicarAjustes_Boton_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Eventos gridDetalleMID
        /// <summary>
        /// The grid passes the clicked column index as sender. Only column 0 opens the article
        /// catalog screen.
        /// </summary>
        private void gridDetalleMID_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            if ((int)sender == 0)
            {
                PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
            }
        }

        /// <summary>
        /// Opens the generic article search when F2 is pressed while the Clave column editor is
        /// active. The chosen article is written into that editor.
        /// </summary>
        private void gridDetalleMID_EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (((int)sender).Equals((int)VelleLio.Silverlight.Controls.enumDataGridColumns.Clave) && e.Key == Key.F2)
            {
                // Ignores F2 while a previous search is still open, so only one search window
                // exists at a time.
                if (_buscandoArticulos)
                {
                    return;
                }
                else
                {
                    _buscandoArticulos = true;
                    string filtro = "";
                    // Uses the selected combos unless VerificarComparteCatalogos has stored a
                    // catalog owner. For example, a reply of 3|7 makes the filter use company 3
                    // and branch 7 whatever the combos show.
                    if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                    {
                        filtro = string.Format("obj.Empresa.Id = {0} and obj.Sucursal.Id = {1}) ", this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
                    }
                    else
                    {
                        filtro = string.Format("obj.Empresa.Id = {0} and obj.Sucursal.Id = {1}) ", this._idEmpresaObtieneCatalogo, this._idSucursalObtieneCatalogo);
                    }
                    new Servicios.ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(ArticuloServicio), (CajaTexto)this.gridDetalleMID.ObtenerControlColumna(enumDataGridColumns.Clave),
                        false, delegate(object ss, EventArgs aa)
                        {
                            // Clears the guard first, so even a cancelled search allows the next
                            // F2.
                            this._buscandoArticulos = false;
                            if (ss != null)
                            {
                                if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(enumDataGridColumns.Clave)).Text))
                                {
                                }
                            }
                        }, "Clave", 0, filtro, false,"", "", null, "");
                }
            }
        }
        #endregion
        
        #region OnControlAdelante
        private void txtHoraAplicado_OnControlAdelante(object sender, EventArgs e)
        {
            // Waits 500 ms, then moves focus to the button bar.
            Tools.TimerUnaSolaVez(500, delegate(object s, EventArgs a)
            {
                PaginaBase.ObtenerBarraBotones().Focus();
                PaginaBase.ObtenerBarraBotones().EnviarFoco();
            });
        }
        #endregion

        #region Eventos btn en barra clic

        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            var model = (AuditoriasExpressInventarioFisico)ctrlAP.Entidad;
            // Opens the inventory settings popup for the company and branch currently selected.
            PopUpInventariosConfiguracion _popUpInventariosConfiguracion = new PopUpInventariosConfiguracion(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
            _popUpInventariosConfiguracion.Show();
        }
        /// <summary>
        /// Shows the authorization popup for the current capture, passing back the two values kept
        /// from the previous popup. When the popup returns a positive result, the optional callback
        /// runs.
        /// </summary>
        private void AbrirVetanaAutorizacion(bool enviarFocoUsuarioElabora, EventHandler callback = null)
        {
            AuditoriasExpressInventarioFisico auditoria = new AuditoriasExpressInventarioFisico();
            auditoria = (AuditoriasExpressInventarioFisico)ctrlAP.Entidad;
            // Index 0 is read here, so the capture needs at least one detail row before this popup
            // can open.
            UsuarioDTO ElaboraUs = auditoria.AuditoriasExpressInventarioFisicoDetalle[0].Usuario;
            PopupComprobanteAutorizacion popup = new PopupComprobanteAutorizacion(ctrlAP.Entidad, enviarFocoUsuarioElabora, _contrasenaUsuarioElabora, _contrasenaUsuarioAutoriza, false, "", Principal._datosConexion.idUsuario, false);
            popup.CerrarAutorizacion += new EventHandler(delegate(object s, EventArgs a)
            {
                int id = 0;
                // The bar goes into edit mode when the first row has a user whose Id is not 0.
                if (id != (ElaboraUs != null ? ElaboraUs.Id : 0))
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                // The popup returns an object array: [0] becomes the new data context, [1] and [2]
                // are kept for the next popup, and [3] tells whether to run the callback.
                this.LayoutRoot_Fuente.DataContext = ((object[])s)[0];
                this.idUsuarioAutorizaElimina = id;
                _contrasenaUsuarioElabora = ((object[])s)[1].ToString();
                _contrasenaUsuarioAutoriza = ((object[])s)[2].ToString();
                if ((bool)((object[])s)[3] && callback != null)
                {
                    callback(this, new EventArgs());
                }
            });
            popup.Show();
        }
        private void VerificarEliminarMovimiento()
        {
       }
        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            VerificarEliminarMovimiento();
        }
        private void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
        }
        #endregion

        #region MetodosAClasesCtrlAddJavaScript
        void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the audit verifier screen filtered by the current selection. When there are
        /// pending changes, a save is started first.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The flag is cleared inside the timer callback, so clicks made before the screen
            // opens are ignored.
            if (!imprimiendo)
            {
                imprimiendo = true;
                // In save mode the save request is only started. The screen opens after the fixed
                // 200 ms delay whether or not the save reply has arrived.
                if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
                {
                    this.GuardarCapturasdeAuditoriaExpressdeInventarioFisico();
                    int milliseconds = 200;

                    Tools.TimerUnaSolaVez(milliseconds, delegate(object dd, EventArgs gg) { 
                        // The filter is the display texts of company, branch and account plus the
                        // short date, joined with '|'. Fecha.Value throws when the date is empty.
                        string filtros = this.cboEmpresa.Text + "|" + this.cboSucursal.Text + "|" + this.cboCuentaInventario.Text + "|" + this.dfFecha.Fecha.Value.ToShortDateString();
                        PaginaPrincipal.AbrirPantalla("Verificador de Auditorias Express de Inventario Físico", null, null, filtros);
                        imprimiendo = false;
                    });                    
                }
                else
                {
                    int milliseconds = 200;

                    Tools.TimerUnaSolaVez(milliseconds, delegate(object dd, EventArgs gg)
                    {
                        string filtros = this.cboEmpresa.Text + "|" + this.cboSucursal.Text + "|" + this.cboCuentaInventario.Text + "|" + this.dfFecha.Fecha.Value.ToShortDateString();
                        PaginaPrincipal.AbrirPantalla("Verificador de Auditorias Express de Inventario Físico", null, null, filtros);
                        imprimiendo = false;
                    }); 
                }
            }
        }

        /// <summary>
        /// Runs once the page's initial requests finish: clears the busy state, sets today's date
        /// and loads today's capture for the user's own company and branch.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_AuditoriaExpressInventarioFisico.IsBusy = false;
            ctrlAP.TotalRegistros();
            int i = Principal.DatosConexion.idEmpresa;
            int j = Principal.DatosConexion.idSucursal;
            dfFecha.Fecha = DateTime.Today;
            DateTime f = DateTime.Today;
            // Gives the bindings an empty capture until InicializaMovimiento's reply replaces it.
            this.LayoutRoot_Fuente.DataContext = new SuperADMINISTRADOR.UI.Core.AuditoriasExpressInventarioFisico();
            InicializaMovimiento(i, j, f);
            // Refreshes the shared-catalog ids for whichever branch is selected now.
            // InicializaMovimiento's reply checks again once the branch is set.
            VerificarComparteCatalogos();
        }

        /// <summary>
        /// Runs after ctrlAP finds a capture by key. It binds the capture, fills the grid and
        /// leaves the bar out of edit mode before offering to restore a saved draft.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The grid may still be disabled when a search result arrives, so it is switched to
            // editing mode before the rows are loaded.
            if (gridDetalleMID.Habilitar != true)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
            }

            this.LayoutRoot_Fuente.DataContext = (AuditoriasExpressInventarioFisico)ctrlAP.Entidad;
               
            AsignarDatosaGridDetalle();
            QuienCapturoMovimiento();
            
            BarraBotones barra = PaginaBase.ObtenerBarraBotones();
            
            barra.ModificarBarra(false);
            //Cargar datos de ultima captura que no ha sido grabada
            CargarUltimaCapturaNoGrabada();
            if (gridDetalleMID.FuenteDatos != null)
                CalcularTotales();
            // An Id of 0 marks a capture the server has not stored yet. For it, EsNuevoPredefinir
            // clears the pending focus search.
            if (((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).Id == 0)
            {
                EsNuevoPredefinir();
            }

            // The key mask and the two settings below are re-read on every search. Their callbacks
            // may arrive after the grid is already editable.
            ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args)
            {
                this._mascaraCapturaClave = send.ToString();
            });

            ServiciosArticulo.ObtenerCapturarCantidadPendiente(delegate(object send, EventArgs args)
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    this._capturaCantidadPendientedeSurtir = Convert.ToBoolean(send.ToString());
                }
            });
            // An empty reply means manual folios are not allowed.
            ServiciosArticulo.PermitirFolioManualenCapturasdeInventarioFisico(delegate(object send, EventArgs args)
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    this._permitirFolioManual = Convert.ToBoolean(send.ToString());
                }
                else{ this._permitirFolioManual=false;}
            });           
        }
        #endregion
      
        #region Eventos cboClase
        private void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {
        }
        #endregion
        #region Eventos txtDecimalesRedondear
        private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            string s2 = sender.ToString();
        }

        private void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
        {
           
        }
        private void txtDecimalesRedondear_LostFocus(object sender, RoutedEventArgs e)
        {
                
        }
        #endregion

        private void cboClave_Loaded(object sender, RoutedEventArgs e)
        {
          
        }

        private void etiqueta5_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }

        private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        private void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Cuentas de Inventarios");
        }

        /// <summary>
        /// The count editor is enabled only while the capture's date is today. The dates are
        /// compared as yyyyMMdd strings, so the time of day does not matter.
        /// </summary>
        private void gridDetalleMID_InicioEdicion(object sender, EventArgs e)
        {
            string actual, horaSistema;
            actual = ((AuditoriasExpressInventarioFisico)this.ctrlAP.Entidad).Fecha.ToString("yyyyMMdd");
            horaSistema = DateTime.Now.ToString("yyyyMMdd");

            if (horaSistema != actual)
            {
                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(enumDataGridColumns.NumeroUnidades)).Habilitar = false;               
            }
            else
            {
                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(enumDataGridColumns.NumeroUnidades)).Habilitar = true;
                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(enumDataGridColumns.NumeroUnidades)).Foco(10);
            }
        }

        /// <summary>
        /// Waits 500 ms after a row is finished, then resets the per-row stock and handling flags
        /// and recalculates totals. That recalculation also saves the draft when in save mode.
        /// </summary>
        private void gridDetalleMID_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, delegate(object se, EventArgs ar)
            {
                _existeciaSistema = 0;
                _manejaInfoAduanera = false;
                _manejaSerie = false;
                CalcularTotales();
            });
        }

        /// <summary>
        /// Deleting a row marks the capture as modified and puts the bar in edit mode, so the
        /// deletion is sent on the next save and is included in the draft.
        /// </summary>
        private void gridDetalleMID_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ((PaginaBase)this.PaginaBase).ObtenerBarraBotones().ModificaRegistro = true;
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            CalcularTotales();
        }

        /// <summary>
        /// Leaving the date forward records the date as the trigger, makes sure the grid is
        /// editable and loads that date's capture.
        /// </summary>
        private void dfFecha_OnControlAdelante(object sender, EventArgs e)
        {
            _esFecha = true;
            _clave = false;
            if (gridDetalleMID.Habilitar != true)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
            }
            buscarMovimientoPorFecha();       
        }

        private void gridDetalleMID_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }

        /// <summary>
        /// Clears a pending lost-focus search, so that moving into the grid does not run the same
        /// search a second time.
        /// </summary>
        private void txtNumero_OnControlAdelante(object sender, EventArgs e)
        {
            _clave = true;
            _esFecha = false;
            
            if (_esLostFocus)
            {
                _esLostFocus = false;
            }
            buscarMovimientoPorFecha();
        }

        /// <summary>
        /// Reloads the branch list filtered by the selected company. The filter text is
        /// entidad.Empresa.Id= followed by the id.
        /// </summary>
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), delegate(object ss, EventArgs aa)
            {
                return;
            });
        }

        /// <summary>
        /// Checks run before ctrlAP saves. A new capture is saved only when it has detail rows. An
        /// existing one is saved unless the user lacks permission and the date is not today.
        /// Rejected saves leave edit mode and undo the changes.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (((AuditoriasExpressInventarioFisico)this.ctrlAP.Entidad).Id == 0)
            {
                ListaAuditoriasExpressInventarioFisicoDetalle Detalle = new ListaAuditoriasExpressInventarioFisicoDetalle();
                Detalle = gridDetalleMID.ObtenerListaDatos();
                // Uses the grid's list rather than the entity's list, because the entity gets the
                // grid rows only inside the save.
                if (Detalle.Count > 0)
                {
                    GuardarCapturasdeAuditoriaExpressdeInventarioFisico();
                }
                else
                {
                    string preguntarSalir2 = "No se puede Grabar Movimientos de Inventario Físico, sin registros en el detalle";
                    VelleLio.Silverlight.Controls.enumTipoAlerta tipoPreguntarSalir2 = enumTipoAlerta.Error;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones botonesPreguntarSalir2 = enumTipoSecuenciaBotones.ACEPTAR;
                    CajaAlerta.Mostrar(preguntarSalir2, tipoPreguntarSalir2, botonesPreguntarSalir2, delegate(object se, EventArgs ar)
                    {
                        
                        // After the alert, the bar leaves edit mode, ctrlAP undoes the changes and
                        // focus returns to the date.
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        this.ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                        dfFecha.Foco();
                    });
                  }
                }

            if (((AuditoriasExpressInventarioFisico)this.ctrlAP.Entidad).Id != 0)
            {
                if (((AuditoriasExpressInventarioFisico)this.ctrlAP.Entidad).AuditoriasExpressInventarioFisicoDetalle.Count > 0)
                {
                    // Applies only to users whose permission field 46 is true. For them, the
                    // capture's date must equal today's yyyyMMdd.
                    if (_noPuedeModificarCapturasdeFechasAnteriores == true)
                    {
                        string actual, horaSistema;
                        actual = dfFecha.Fecha.Value.ToString("yyyyMMdd");
                        horaSistema = DateTime.Now.ToString("yyyyMMdd");
                        //Mostrar Mensaje indicando que solo un supervisor de Inventarios puede modificar esta captura.
                        if (horaSistema != actual)
                        {
                            string preguntarSalir2 = "No esta autorizado para Modificar capturas con fecha distinta a la actual, Solo un usuario Supervisor de Inventarios podrá modificarla.";
                            VelleLio.Silverlight.Controls.enumTipoAlerta tipoPreguntarSalir2 = enumTipoAlerta.Error;
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones botonesPreguntarSalir2 = enumTipoSecuenciaBotones.ACEPTAR;
                            CajaAlerta.Mostrar(preguntarSalir2, tipoPreguntarSalir2, botonesPreguntarSalir2, delegate(object se, EventArgs ar)
                            {
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                this.ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                                dfFecha.Foco();
                            });
                        }
                        else
                        {
                            GuardarCapturasdeAuditoriaExpressdeInventarioFisico();
                        }
                    }
                    else
                    {
                        GuardarCapturasdeAuditoriaExpressdeInventarioFisico();
                    }

                    
                }
                else
                {
                    CajaAlerta.Mostrar("El Documento no tiene registros.");
                }

                // For an existing capture, the handler ends here after the save attempt, with an
                // extra alert when the entity has no rows.
                if (((AuditoriasExpressInventarioFisico)this.ctrlAP.Entidad).Id != 0)
                {
                    if (((AuditoriasExpressInventarioFisico)this.ctrlAP.Entidad).AuditoriasExpressInventarioFisicoDetalle.Count == 0)
                    {
                        CajaAlerta.Mostrar("El Documento no tiene registros.");
                        return;
                    }
                    return;
                }
                if (((AuditoriasExpressInventarioFisico)this.ctrlAP.Entidad).Id != 0)
                {
                    string preguntarSalir2 = "Las Capturas de Auditoria Express no son modificables.";
                    VelleLio.Silverlight.Controls.enumTipoAlerta tipoPreguntarSalir2 = enumTipoAlerta.Error;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones botonesPreguntarSalir2 = enumTipoSecuenciaBotones.ACEPTAR;
                    CajaAlerta.Mostrar(preguntarSalir2, tipoPreguntarSalir2, botonesPreguntarSalir2, delegate(object se, EventArgs ar)
                    {
                        
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        this.ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad);
                        dfFecha.Foco();
                    });
                }
            } 
        }

        /// <summary>
        /// Marks the account combo as the trigger, so BuscarNumeroFecha's reply puts focus back on
        /// the date.
        /// </summary>
        private void cboCuentaInventario_ElementoSeleccionado(object sender, EventArgs e)
        {
                _esDesdeCuentaInventario = true;
                BuscarNumeroFecha();
        }

        #region Ajustes de Inventario Físico
        #region Metodos de ctrlAP y MovimientoInventarioFisico
        /// <summary>
        /// Configures ctrlAP with the capture's entity and list types, its key property and
        /// sub-keys, and attaches the grid and combo events. The constructor calls it once.
        /// </summary>
        private void InicializarAP()
        {
            this.ctrlAP.Busy = busy_AuditoriaExpressInventarioFisico;
            this.ctrlAP.TipoEntidad = typeof(AuditoriasExpressInventarioFisico);
            this.ctrlAP.TipoEntidadLista = typeof(ListaAuditoriasExpressInventarioFisico);
            this.ctrlAP.ControlFoco = "txtNumero";
            // Records are keyed by Folio. The sub-keys below narrow the key by the named controls
            // and Anio.
            this.ctrlAP.PropiedadClave = "Folio";
            this.ctrlAP.AntesGrabarEntidad += new System.EventHandler(this.ctrlAP_AntesGrabarEntidad);
            // Sub-keys are listed as control-name,flag pairs separated by '|'.
            this.ctrlAP.SubClaves = "cboEmpresa,false|cboSucursal,true|cboCuentaInventario,false|Anio,false";
            this.ctrlAP.ControlClave = "txtNumero";
            // After a next-key lookup, focus goes straight to the date.
            this.ctrlAP.ResultadoClaveSiguiente += delegate(object s, EventArgs a) { this.dfFecha.Foco(); };
            this.ctrlAP.ResultadoBusqueda += new System.EventHandler(this.ctrlAP_ResultadoBusqueda);
            this.gridDetalleMID.TipoEntidadCaptura = typeof(AuditoriasExpressInventarioFisicoDetalle);
            this.gridDetalleMID.TipoEntidadCapturaLista = typeof(ListaAuditoriasExpressInventarioFisicoDetalle);
            this.gridDetalleMID.ControlAnterior = dfFecha;
            this.gridDetalleMID.EditorKeyDown += new System.Windows.Input.KeyEventHandler(this.gridDetalleMID_EditorKeyDown);
            this.gridDetalleMID.DespuesEliminarRegistro += new System.EventHandler(this.gridDetalleMID_DespuesEliminarRegistro);
            this.gridDetalleMID.FinEdicionCelda += new System.EventHandler(this.gridDetalleMID_FinEdicionCelda);
            this.gridDetalleMID.InicioEdicion += new System.EventHandler(this.gridDetalleMID_InicioEdicion);
            this.gridDetalleMID.GotFocus += new RoutedEventHandler(gridDetalleMID_GotFocus);
            this.gridDetalleMID.FinEdicionRenglon += new System.EventHandler(this.gridDetalleMID_FinEdicionRenglon);
            dfFecha.OnControlAdelante += new EventHandler(dfFecha_OnControlAdelante);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            this.cboCuentaInventario.ElementoSeleccionado += new EventHandler(cboCuentaInventario_ElementoSeleccionado);
            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
        }
        #endregion

        #region Verificador de Auditoria Express y su grabacion
        /// <summary>
        /// Changing the branch refreshes which company and branch supply the article catalog for
        /// the F2 search.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            VerificarComparteCatalogos();
        }

        /// <summary>
        /// Pairs with txtNumero_LostFocus: the first time the grid gets focus after the number box
        /// loses it, the date search runs once.
        /// </summary>
        private void gridDetalleMID_GotFocus(object sender, RoutedEventArgs e)
        {
            if (_esLostFocus)
            {
                buscarMovimientoPorFecha();
                _esLostFocus = false;
            }
        }

        private void txtNumero_LostFocus(object sender, RoutedEventArgs e)
        {
            _esLostFocus = true;
        }

        /// <summary>
        /// Validates the date text, snapshots the combos and date, then loads that day's capture
        /// through InicializaMovimiento.
        /// </summary>
        private void buscarMovimientoPorFecha()
        {
            // Stops with an alert when the date box is empty or shows exactly this text. After the
            // alert, focus returns to the date after 80 ms.
            if (this.dfFecha.Text == "01/01/1" || this.dfFecha.Text == "")
            {
                string preguntarBuscar = "Fecha Invalida.";
                enumTipoAlerta tipoPreguntarBuscar = enumTipoAlerta.Informativo;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones botonesPreguntarBuscar = enumTipoSecuenciaBotones.ACEPTAR;
                CajaAlerta.Mostrar(preguntarBuscar, tipoPreguntarBuscar, botonesPreguntarBuscar, delegate(object a, EventArgs s)
                    {
                        dfFecha.Foco(80);
                    });
                
                return;
            }
            _pidEmpresa = this.cboEmpresa.SelectedId;
            _pidSucursal = this.cboSucursal.SelectedId ;
           _pidCuentaInventario = (int)this.cboCuentaInventario.SelectedId;
            _pfechas = this.dfFecha.Fecha.Value;

            // The account is not passed on. InicializaMovimiento selects the first account, so the
            // capture is loaded for that account.
            InicializaMovimiento(_pidEmpresa, _pidSucursal , _pfechas);
        }
       
        /// <summary>
        /// Starts a new blank capture for the selected company, branch, account and date. A server
        /// request is made first, and the blank capture is built when its reply arrives.
        /// </summary>
        private void BuscarNumeroFecha()
        {
            if (this.dfFecha.Text == "01/01/1" || this.dfFecha.Text == "")
            {
                string preguntarBuscar = "Fecha Invalida.";
                enumTipoAlerta tipoPreguntarBuscar = enumTipoAlerta.Informativo;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones botonesPreguntarBuscar = enumTipoSecuenciaBotones.ACEPTAR;
                CajaAlerta.Mostrar(preguntarBuscar, tipoPreguntarBuscar, botonesPreguntarBuscar, delegate(object a, EventArgs s)
                {
                    dfFecha.Foco(80);
                });

                return;
            }
            _pidEmpresa = this.cboEmpresa.SelectedId;
            _pidSucursal = this.cboSucursal.SelectedId;

            _pidCuentaInventario = (int)this.cboCuentaInventario.SelectedId;
            // When the date has no value, _pfechas keeps its previous snapshot.
            if (this.dfFecha.Fecha.HasValue)
            {
                _pfechas = (DateTime)this.dfFecha.Fecha.Value;
            }


            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerFolioSiguienteMovimientoInventarioFisico";
            request.Params.Add("idEmpresa", this.cboEmpresa.SelectedId);
            request.Params.Add("idSucursal", this.cboSucursal.SelectedId);
            request.Params.Add("idCuentaInventario", this.cboCuentaInventario.SelectedId);
            // The date is sent as yyyy-MM-dd, unlike the yyyyMMdd format that InicializaMovimiento
            // uses.
            request.Params.Add("fecha", this.dfFecha.Fecha.Value.ToString("yyyy-MM-dd"));
            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                // The reply text is not read. The entity is replaced with a new empty capture, and
                // the grid is pointed at that capture's detail list.
                ctrlAP.Entidad = new AuditoriasExpressInventarioFisico();
                gridDetalleMID.FuenteDatos = ((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).AuditoriasExpressInventarioFisicoDetalle;
                ctrlAP.MostrarNuevo();
                // Writes the snapshots back after MostrarNuevo. The controls then show the
                // selection made when the search started, even if it changed while the request was
                // pending.
                cboEmpresa.SelectedId = this._pidEmpresa;
                cboSucursal.SelectedId = this._pidSucursal;
                cboCuentaInventario.SelectedId = this._pidCuentaInventario;
                dfFecha.Fecha = this._pfechas;
                LimpiarTotalesPantalla();
                LimpiarCombosConceptos();
                CalcularTotales();
                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                
                EsNuevoPredefinir();
                // When the search came from the number or date box, editing starts on grid row 1
                // and both flags are cleared.
                if (_clave || _esFecha)
                {
                    gridDetalleMID.IniciarEdicion(1);
                    _clave = false;
                    _esFecha = false;
                }
                if (_esDesdeCuentaInventario)
                {
                    dfFecha.Foco(100);
                    _esDesdeCuentaInventario = false;
                }
                busy_AuditoriaExpressInventarioFisico.IsBusy = false;
                
            };
            request.Request();
        }
        #endregion

        #region Grabar
        /// <summary>
        /// Returns whether a repeated cost and stock was found. When it was, a three-button dialog
        /// lets the user save anyway or go back and correct. While _validarCostoRepetido is false,
        /// the method returns false without checking.
        /// </summary>
        private bool ExisteCostoExistenciaRepetido()
        {
           bool esComponenteDiferente = false;
           if (_validarCostoRepetido)
           {
               // The list is captured before the dialog, so choosing to correct can put those same
               // rows back into the grid.
               ListaAuditoriasExpressInventarioFisicoDetalle movDetalleInvFisico = gridDetalleMID.ObtenerListaDatos();
               int count = movDetalleInvFisico.Count;
               for (int i = 0; i < count; i++)
               {
               }
               if (esComponenteDiferente && !_mostrandoMensaje)
               {
                   _mostrandoMensaje = true;
                   string p1 = " Grabar sin revisar ";
                   string p2 = " Corregir ";
                   string preguntarGuardar = "Se encontró algún registro con costos y existencia repetidos, se  marcarán en rojo en rojo.";
                   enumTipoAlerta tipoPreguntarGuardar = enumTipoAlerta.Confirmacion;
                   enumTipoSecuenciaBotones botonesPreguntarGuardar = enumTipoSecuenciaBotones.SI_NO_CANCELAR;
                   CajaAlerta.Mostrar(preguntarGuardar, tipoPreguntarGuardar, botonesPreguntarGuardar, delegate(object ss, EventArgs aa) 
                   { 
                       _mostrandoMensaje = false;
                       // Saving anyway turns the check off and forces _modificaRegistros, so the
                       // retried save passes its conditions and sends the capture.
                       if (ss.Equals(enumTipoBotonAlerta.SI))
                       {
                           this._validarCostoRepetido = false;
                           this._modificaRegistros = true;
                           this.GuardarCapturasdeAuditoriaExpressdeInventarioFisico();
                       }
                       else
                       {
                           // Any other answer puts the captured rows back, keeps the check on and
                           // marks the bar modified, so the next save validates again.
                           gridDetalleMID.FuenteDatos = movDetalleInvFisico;
                           this._validarCostoRepetido = true;
                           PaginaBase.ObtenerBarraBotones().ModificaRegistro = true;
                       }
                   }, "", p1, "_Si", "_No", p2, 270);
               }
           }
           return esComponenteDiferente;
        }

        /// <summary>
        /// Joins the grid rows into one string: each row has the eight '|' fields named below, and
        /// rows are separated by commas. For account 5 with two rows, the result is r1,r2 where
        /// each r starts with 5|. An empty grid gives an empty string.
        /// </summary>
        private string obtenerCadenaDetalle()
        {
            // idCuentaInventario | idArticulo | Existencia | UnidadMedida | ConteoFisico | Diferencia | detalleid | PendienteporSurtir
            string cadena = "";
            string numeroSerie = string.Empty;
            string infoAduanera = string.Empty;
            string articuloCosteos = string.Empty;
  
            ListaAuditoriasExpressInventarioFisicoDetalle movinvdet = new ListaAuditoriasExpressInventarioFisicoDetalle();
            movinvdet = gridDetalleMID.ObtenerListaDatos();
            List<ArticuloServicio> articulos = new List<ArticuloServicio>();
            for (int i = 0; i < movinvdet.Count; i++)
            {
                    cadena += cboCuentaInventario.SelectedId + "|" +
                            movinvdet[i].ArticuloServicio.Id + "|" +
                            movinvdet[i].ExistenciaSistema + "|" +
                            movinvdet[i].NombreUnidad + "|" +
                            movinvdet[i].ConteoFisico + "|" +
                            movinvdet[i].Diferencia + "|" +
                            movinvdet[i].Id + "|" +
                            movinvdet[i].PendienteporSurtir;

                    // The comma goes only between rows, so a single row produces no separator.
                    if (i + 1 < movinvdet.Count)
                    {
                        cadena += ",";
                    }
                }
            return cadena;
        }

        /// <summary>
        /// Serializes identified articles: each item has ten fields separated by '¬', and items are
        /// separated by '~'. Dates use the yyyy/MM/dd HH:mm:ss pattern. Exit records (esSalida)
        /// leave all customs fields empty.
        /// </summary>
        private string ObtenerCadenaArticuloIdentificado(ListaArticuloIdentificado lista, bool esSalida = false)
        {
            StringBuilder cadena = new StringBuilder();
            string cadenaGrabar = string.Empty;
            foreach (ArticuloIdentificado item in lista)
            {
                string fechaEntrada = "";
                string fechaSalida = "";
                string serie = "";
                string pedimento = "";
                string aduana = "";
                string agenciaAduanal = "";
                string fechaPedimento = "";
                string articuloCosteoId = string.Empty;
                string informacionAduaneraId = string.Empty;

                // A costing id of 0 is written as an empty field rather than as 0.
                if (item.IdArticuloCosteoId != 0)
                {
                    long a = item.IdArticuloCosteoId;
                    articuloCosteoId = a.ToString();
                }

                // Customs data (pedimento, customs office, agency, date) is filled only for entry
                // records that carry customs information.
                if (!esSalida && item.IdInformacionAduanera != null)
                {
                    long c = item.IdInformacionAduanera.Id;
                    informacionAduaneraId = c.ToString();
                    pedimento = item.IdInformacionAduanera.NumeroPedimento.ToString();
                    aduana = item.IdInformacionAduanera.Aduana;
                    agenciaAduanal = item.IdInformacionAduanera.AgenciaAduanal;
                    if (item.IdInformacionAduanera.FechaPedimento.HasValue)
                    {
                        // In .NET custom formats, '/' is replaced by the current culture's date
                        // separator, so the text depends on culture settings.
                        DateTime fp = Convert.ToDateTime(item.IdInformacionAduanera.FechaPedimento);
                        fechaPedimento = fp.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                }

                // The entry date is always converted. The exit date is converted only when present
                // and is otherwise left empty.
                DateTime fechaE = Convert.ToDateTime(item.FechaEntrada);
                fechaEntrada = fechaE.ToString("yyyy/MM/dd HH:mm:ss");
                if (item.FechaSalida != null)
                {
                    DateTime fechaS = Convert.ToDateTime(item.FechaSalida);
                    fechaSalida = fechaS.ToString("yyyy/MM/dd HH:mm:ss");
                }

                cadena.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}~",                   
                    item.Id.ToString(), articuloCosteoId, fechaEntrada,
                    fechaSalida, item.Serie, informacionAduaneraId,
                    pedimento, fechaPedimento,
                    aduana, agenciaAduanal));
            }

            cadenaGrabar = cadena.ToString();
            if (!string.IsNullOrEmpty(cadenaGrabar))
            {
                // Removes the trailing '~'. An empty list returns an empty string.
                cadenaGrabar = cadenaGrabar.Substring(0, cadenaGrabar.Length - 1);
            }
            return string.Format("{0}", cadenaGrabar);
        }

        /// <summary>
        /// Serializes customs entries as Id¬units, with entries joined by '~'. Units are left empty
        /// when the current quantity is 0. For Id 3 with 5 units and Id 4 with 0 units, the result
        /// is 3¬5~4¬.
        /// </summary>
        private string ObtenerCadenaPedimentos(ListaInformacionAduanera lista)
        {
            StringBuilder cadena = new StringBuilder();
            string cadenaGrabar = string.Empty;
            foreach (InformacionAduanera item in lista)
            {
                string unidadesACalcular = "";
                string articuloCosteoId = string.Empty;
                string informacionAduaneraId = string.Empty;

                if (item.IdArticuloCosteoId != 0)
                {
                    long a = item.IdArticuloCosteoId;
                    articuloCosteoId = a.ToString();
                }

                if (item.Id != 0)
                {
                    long c = item.Id;
                    informacionAduaneraId = c.ToString();
                }

                if (item.CantidadMovimientoActual != 0)
                {
                    unidadesACalcular = item.CantidadMovimientoActual.ToString();
                }

                cadena.Append(string.Format("{0}¬{1}~",
                    item.Id.ToString(), unidadesACalcular));
            }

            cadenaGrabar = cadena.ToString();
            if (!string.IsNullOrEmpty(cadenaGrabar))
            {
                cadenaGrabar = cadenaGrabar.Substring(0, cadenaGrabar.Length - 1);
            }
            return string.Format("{0}", cadenaGrabar);
        }
        #endregion

        #region Recalcular Diferencias
        /// <summary>
        /// Selects the company and the first account, reloads the company's branches, and then,
        /// inside the reload callback, requests that date's daily capture. The reply becomes both
        /// the ctrlAP entity and the data context.
        /// </summary>
        private void InicializaMovimiento(int Empresa, int Sucursal ,DateTime Fecha )
        {

            cboEmpresa.SelectedId = Empresa;
            cboCuentaInventario.SeleccionarPrimerItem();
            // When the company id does not match any combo item, nothing is loaded and the busy
            // state stays as it was.
            if (cboEmpresa.SelectedItem != null)
            {
                // The branch is chosen inside the reload callback, so the request is built only
                // after the branch list for this company exists.
                cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), delegate(object sss, EventArgs aaa)
                {
                    cboSucursal.SelectedId = Sucursal;
                    AjaxRequest ajaxrequest = new AjaxRequest();
                    ajaxrequest.Uri = "Inventarios/ObtenerCapturaDiariaAuditoriaExpress";
                    ajaxrequest.Params.Add("idEmpresa", this.cboEmpresa.SelectedId);
                    ajaxrequest.Params.Add("idSucursal", this.cboSucursal.SelectedId);
                    ajaxrequest.Params.Add("idCuentaInventario", this.cboCuentaInventario.SelectedId);
                    // Sent as yyyyMMdd, for example four year digits, then two month digits, then
                    // two day digits.
                    ajaxrequest.Params.Add("fechaProceso", Fecha.ToString("yyyyMMdd"));
                    ajaxrequest.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        AuditoriasExpressInventarioFisico ma = (AuditoriasExpressInventarioFisico)JsonManager.ConvertJsonToObject(typeof(AuditoriasExpressInventarioFisico), a.Result);
                        ctrlAP.Entidad = ma;
                        this.LayoutRoot_Fuente.DataContext = (AuditoriasExpressInventarioFisico)ctrlAP.Entidad;
                        // The grid works on the detail list of the received capture, so grid edits
                        // go into the same object that ctrlAP holds.
                        gridDetalleMID.FuenteDatos = ma.AuditoriasExpressInventarioFisicoDetalle;
                        CalcularTotales();
                        busy_AuditoriaExpressInventarioFisico.IsBusy = false;
                        // The date box gets focus after 700 ms, ready for the next search.
                        dfFecha.Foco(700);
                        VerificarComparteCatalogos();
                    };
                    ajaxrequest.Request();
                });
            }
        }

        /// <summary>
        /// Requests an article's stock for a company, branch and account, with
        /// consultarCantidadProceso set to false.
        /// </summary>
        private void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerExistenciaArticulo";
            request.Params.Add("idEmpresa", idEmpresa);
            request.Params.Add("idSucursal", idSucursal);
            request.Params.Add("idCuentaInventario", idCuentaInventario);
            request.Params.Add("idArticulo", idArticulo);
            request.Params.Add("consultarCantidadProceso", false);
            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
            };
            request.Request();
        }

        /// <summary>
        /// Requests an article's costing type. The reply is turned into enumTipoCosteoArticulo only
        /// when the call reports no error.
        /// </summary>
        private void CargarTipoCosteo(long idArticulo)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            request.Params.Add("idArticulo", idArticulo);
            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    var tipoCosteo = (enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(enumTipoCosteoArticulo), a.Result);
                }
            };
            request.Request();
        }

        /// <summary>
        /// Requests the final cost of an article for a company, branch and account.
        /// </summary>
        private void ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerCostoFinal";
            request.Params.Add("idEmpresa", idEmpresa);
            request.Params.Add("idSucursal", idSucursal);
            request.Params.Add("idCuentaInventario", idCuentaInventario);
            request.Params.Add("idArticulo", idArticulo);
            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
            };
            request.Request();
        }

        private void CargarDatosdeInventarios()
        {
        }
        /// <summary>
        /// When the count cell (column "3") is finished, asks the server for the article's stock,
        /// cost and pending quantity as of the day after the capture date. It then stores the
        /// count, the stock and the difference on the selected row and puts the bar in edit mode.
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            // The grid passes an object array as sender: [0] is the editor and [1] is the column
            // index as text.
            if (((object[])sender)[1].ToString() == "3")//input numero Unidades 
            {
                decimal _cantidadconteo = 0;
                UIElement cajaTextoConteo = (UIElement)((object[])sender)[0];
                // GetType().Equals matches CajaTexto exactly, so an editor of a type derived from
                // it is skipped.
                if (cajaTextoConteo.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)cajaTextoConteo;
                    decimal d;
                    if (!string.IsNullOrEmpty(txt.Text))
                    {
                        // decimal.Parse uses the current culture and throws on non-numeric text.
                        // An empty box keeps the count at 0.
                        d = decimal.Parse(txt.Text);
                        _cantidadconteo = d;
                    }
                    decimal dPendientePorSurtir=0;                  

                        int empresa = this.cboEmpresa.SelectedId;
                        int sucursal = this.cboSucursal.SelectedId;
                        int cuentainventario = this.cboCuentaInventario.SelectedId;
                        // The article id is read from the row selected when the request is sent.
                        long articulo = ObtenerItemSeleccionado().ArticuloServicio.Id; ;
                        string FechaCapt = "";
                        // The query date is the capture date plus one day, as yyyyMMdd, so the
                        // figures returned are those in effect after the capture day.
                        FechaCapt = this.dfFecha.Fecha.Value.AddDays(1).ToString("yyyyMMdd");
                        AjaxRequest request = new AjaxRequest();
                        request.Uri = "Inventarios/ObtenerExistenciayCostoFinal";
                        request.Params.Add("idEmpresa", empresa);
                        request.Params.Add("idSucursal", sucursal);
                        request.Params.Add("idCuentaInventario", cuentainventario);
                        request.Params.Add("idArticulo", articulo);
                        request.Params.Add("consultarCantidadProceso", false);
                        request.Params.Add("fechaCaptura",  FechaCapt );
                        request.AjaxResponse += delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            if (aa.Error == null)
                            {
                                // The reply is a list of strings: [0] final cost, [1] system stock
                                // and [2] pending-to-fill quantity, each parsed with
                                // decimal.Parse. An empty list leaves the row unchanged.
                                var respuesta = (IList<string>)JsonManager.ConvertJsonToObject(typeof(List<string>), aa.Result);
                                if (respuesta.Count > 0)
                                {
                                    this.busy_AuditoriaExpressInventarioFisico.IsBusy = false;
                                    decimal costoFinal = decimal.Parse(respuesta[0]);
                                    this._existeciaSistema = decimal.Parse(respuesta[1]);
                                    decimal pendientePorSurtir = decimal.Parse(respuesta[2]);
                                    // Only branches whose combo text is found in the configured
                                    // list get the server's pending quantity copied onto the row.
                                    bool siExisteenSucursal = _sucursalesParaCapturaCantidadPendientedeSurtir.IndexOf(this.cboSucursal.Text) !=-1;
                                    if (siExisteenSucursal)
                                    { 
                                        ObtenerItemSeleccionado().PendienteporSurtir = pendientePorSurtir;
                                    }
                                    // The row is looked up again when the reply arrives, so the
                                    // values go onto whichever row is selected at that moment.
                                    ObtenerItemSeleccionado().ExistenciaSistema = this._existeciaSistema;
                                    ObtenerItemSeleccionado().ConteoFisico = _cantidadconteo;
                                    var iItem = gridDetalleMID.IndiceSeleccionado;
                                    if (string.IsNullOrEmpty(txt.Text))
                                    {
                                        // A count box left blank is shown as 0, matching the count
                                        // of 0 stored on the row.
                                        txt.Text = "0";
                                    }
                                    if (!string.IsNullOrEmpty(_cantidadconteo.ToString()))
                                    {
                                        // dPendientePorSurtir is 0 here, so the difference is
                                        // stock minus count. For example, stock 10 and count 7
                                        // give 3, and stock 4 and count 6 give -2.
                                        ObtenerItemSeleccionado().Diferencia = this._existeciaSistema - (_cantidadconteo - dPendientePorSurtir);
                                    }
                                    else
                                    { ObtenerItemSeleccionado().Diferencia = this._existeciaSistema - (_cantidadconteo- dPendientePorSurtir); }
                                    // The row is stamped with the time of the reply, not with the
                                    // time the cell was edited.
                                    ObtenerItemSeleccionado().Hora = DateTime.Now;
                                    PaginaBase _paginaBase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.dfFecha);
                                    BarraBotones barra = _paginaBase.ObtenerBarraBotones();
                                    // Edit mode makes the next CalcularTotales save the draft and
                                    // allows saving.
                                    barra.ModificarBarra(true);
                                }
                            }

                        };
                        request.Request();
                    
                }
            }
        }
        #endregion
#endregion
        #region Limpiar Datos
        private void LimpiarTotalesPantalla()
        {
            // Clears the two total boxes. CalcularTotales fills them again only when the grid has
            // rows.
            txtNumRegistros.Text = string.Empty;
            txtConteoFisico.Text = string.Empty;
        }
        #endregion
       
        #region Ayuda Grid Detalle
        private AuditoriasExpressInventarioFisicoDetalle ObtenerItemSeleccionado()
        {
            return (AuditoriasExpressInventarioFisicoDetalle)gridDetalleMID.ItemSeleccionado;
        }

        #endregion

        #region VerificarModulosEnEmpresa
        /// <summary>
        /// The answer comes back as sender and is cast straight to bool.
        /// </summary>
        public void VerificarModulosEmpresa()
        {
        ServiciosEmpresa.VerificarModuloEmpresa(this.cboEmpresa.SelectedId, enumModulosEmpresa.Inventarios, delegate(object ss, EventArgs aa)
            {
                _manejaModuloInventario = (bool)ss;
            });
        }
        #endregion

       

        #region GuardarMovimientoInventario
        /// <summary>
        /// Sends the whole capture to the server. Two guard flags stop overlapping calls. The grid
        /// rows are copied into the entity first. An existing capture is sent only when it was
        /// modified, and the repeated-cost check can stop the save before it is sent.
        /// </summary>
        private void GuardarCapturasdeAuditoriaExpressdeInventarioFisico()
        {
            if (_seEstaGuardando == false)
            {
                _seEstaGuardando = true;
                // EsGuardar is switched off while the save runs. The repeated-cost exit switches
                // it back on.
                PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                // Must run before serializing, because the rows and their user and order stamps
                // are put on the entity here.
                ColocarDatosIdenDetalle();
                if (!_aplicandoAjustes)
                {
                    this._aplicandoAjustes = true;
                    bool modificoRegistros = PaginaBase.ObtenerBarraBotones().ModificaRegistro;
                    if (modificoRegistros)
                    {
                        _modificaRegistros = true;
                    }

                    // New captures are always sent. Existing ones are sent only after a
                    // modification. When neither holds, the method falls through to the flag reset
                    // at the end.
                    if (((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).Id == 0 || (((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).Id != 0 && _modificaRegistros == true))
                    {
                        _modificaRegistros = false;
                        obtenerCadenaDetalle();
                        // Skipped when the similar-articles setting turns validation off. When
                        // repeats are reported, all guards are cleared and save is re-enabled
                        // before returning.
                        if (!_noValidarSemejantes)
                        {
                            if (ExisteCostoExistenciaRepetido())
                            {
                                this._seEstaGuardando = false;
                                this._aplicandoAjustes = false;
                                PaginaBase.ObtenerBarraBotones().EsGuardar = true;
                                return;
                            }
                        }

                        if (((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).Id == 0)
                        {
                            this._contadorGuardadas = this._contadorGuardadas + 1;
                        }
                        else
                        {
                            this._contadorGuardadas = 1;
                        }
                        this.busy_AuditoriaExpressInventarioFisico.IsBusy = true;
                        AjaxRequest request = new AjaxRequest();
                        request.Uri = "Inventarios/SaveAuditoriasExpressInventarioFisicoSL";
                        // The entity is serialized to JSON and then Base64-encoded into the
                        // auditoria parameter.
                        request.Params.Add("auditoria", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON((AuditoriasExpressInventarioFisico)ctrlAP.Entidad)));
                        request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            // Cleared as soon as any reply arrives, whether the save succeeded or
                            // failed.
                            _seEstaGuardando = false;
                            bool guardarOActualizarFolio = true;
                            // A reply counts as an error when it contains ERROR in any letter
                            // case, or contains the already-saved message. Any other reply is
                            // treated as the saved capture in JSON.
                            bool mostrarError = a.Result.ToUpper().IndexOf("ERROR") != -1 || a.Result.IndexOf("La Captura ya esta Grabada con  el Folio") != -1;
                            if (!mostrarError)
                            {
                                AuditoriasExpressInventarioFisico vm = new AuditoriasExpressInventarioFisico();
                                vm=(AuditoriasExpressInventarioFisico)JsonManager.ConvertJsonToObject(typeof(AuditoriasExpressInventarioFisico), a.Result);
                                // Only existing captures get the post-save steps: leaving edit
                                // mode, hiding New, deleting the draft and showing an alert. New
                                // captures just refresh totals and flags.
                                if (((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).Id != 0)
                                {
                                    _contadorGuardadas = 0;
                                    this.ctrlAP.IdAnterior = ((AuditoriasExpressInventarioFisico)this.ctrlAP.Entidad).Id;
                                    PaginaBase _paginaBase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.dfFecha);
                                    BarraBotones barra = _paginaBase.ObtenerBarraBotones();
                                    barra.ModificarBarra(false);
                                    ctrlAP.OcultarNuevo();
                                    IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);                                    
                                    // guardarOActualizarFolio is set to true above, so the update
                                    // message is the one shown.
                                    if (guardarOActualizarFolio)
                                    { CajaAlerta.Mostrar("Se actualizo correctamente la captura", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.ACEPTAR, null, ""); }
                                    else
                                    { CajaAlerta.Mostrar("Se guardo correctamente la captura", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.ACEPTAR, null, ""); }
                                }
                                CalcularTotales();
                                QuienCapturoMovimiento();
                                _seEstaGuardando = false;
                                busy_AuditoriaExpressInventarioFisico.IsBusy = false;
                                _seEstaGuardando = false;
                                _aplicandoAjustes = false;
                                ctrlAP.TotalRegistros();
                                return;
                            }
                            else
                            {
                                // For the already-saved message, the reply is Base64-decoded into
                                // a ServerResult and its message is shown. The page then leaves
                                // edit mode and the draft is deleted.
                                if (a.Result.IndexOf("La Captura ya esta Grabada con  el Folio") != -1)
                                {
                                    ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), Security.Base64Decode(a.Result));
                                    CajaAlerta.Mostrar(rs.message+ " Favor de consultarlo", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.ACEPTAR, null, ""); 
                                    PaginaBase _paginaBase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.dfFecha);
                                    BarraBotones barra = _paginaBase.ObtenerBarraBotones();
                                    barra.ModificarBarra(false);
                                    ctrlAP.OcultarNuevo();
                                    IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);                                    
                                }
                                // For other errors, only the guard and the busy state are cleared,
                                // and no message is shown.
                                _aplicandoAjustes = false;
                                busy_AuditoriaExpressInventarioFisico.IsBusy = false;
                                
                            }
                        };
                        request.Request();
                        // Runs right after sending, before the reply arrives. The busy state stays
                        // on until the reply clears it.
                        _aplicandoAjustes = false;
                        ctrlAP.TotalRegistros();
                        return;
                    }
                    // Path taken when there was nothing to send: all guards and the busy state are
                    // reset.
                    PaginaBase.ObtenerBarraBotones();
                    _aplicandoAjustes = false;
                    _seEstaGuardando = false;
                    busy_AuditoriaExpressInventarioFisico.IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Copies the grid rows into the data-context capture and stamps each row with the current
        /// user's id and with Orden equal to its position. Where ctrlAP.Entidad is the same object
        /// as the data context, as after a search or InicializaMovimiento, these are the rows that
        /// get serialized.
        /// </summary>
        private void ColocarDatosIdenDetalle()
        {
            ((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).AuditoriasExpressInventarioFisicoDetalle = new ListaAuditoriasExpressInventarioFisicoDetalle();
            AuditoriasExpressInventarioFisico vm = (AuditoriasExpressInventarioFisico)(((FrameworkElement)LayoutRoot_Fuente).DataContext);
            vm.AuditoriasExpressInventarioFisicoDetalle = gridDetalleMID.ObtenerListaDatos();
            // Rows without a user get a new UsuarioDTO before the id is set, so every row carries
            // the current user.
            for (int i = 0; i < ((AuditoriasExpressInventarioFisico)((FrameworkElement)LayoutRoot_Fuente).DataContext).AuditoriasExpressInventarioFisicoDetalle.Count; i++)
            {
                if (((AuditoriasExpressInventarioFisico)((FrameworkElement)LayoutRoot_Fuente).DataContext).AuditoriasExpressInventarioFisicoDetalle[i].Usuario == null)
                    ((AuditoriasExpressInventarioFisico)((FrameworkElement)LayoutRoot_Fuente).DataContext).AuditoriasExpressInventarioFisicoDetalle[i].Usuario = new UsuarioDTO();
                ((AuditoriasExpressInventarioFisico)((FrameworkElement)LayoutRoot_Fuente).DataContext).AuditoriasExpressInventarioFisicoDetalle[i].Usuario.Id = Principal.DatosConexion.idUsuario;
                ((AuditoriasExpressInventarioFisico)((FrameworkElement)LayoutRoot_Fuente).DataContext).AuditoriasExpressInventarioFisicoDetalle[i].Orden = i;
            }
        }
        /// <summary>
        /// Checks for hh:mm in 24-hour form. Match searches the whole string, not only its start,
        /// so 09:45 and text containing 23:59 pass, while 9:45 and 24:00 fail.
        /// </summary>
        public static bool esHoraValida(string hora)
        {
            Regex patterFecha = new Regex(@"([0-1][0-9]|2[0-3]):[0-5][0-9]");
            Match resultado = patterFecha.Match(hora);
            return resultado.Success;
        }
        #endregion

        #region Recalcular Diferencias
        /// <summary>
        /// Refuses with an alert while there are unsaved changes, and returns when a recalculation
        /// is already running.
        /// </summary>
        private void CalcularDiferenciasEnMovimientodeInventarioFisico()
        {
            if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
            {
                CajaAlerta.Mostrar("Hay cambios pendientes por guardar, primero debe guardar los cambios y despues Recalcular diferencias.");
                return;
            }
            if (this._recalculandoDiferencias)
            {
                return;
            }
        }
        #endregion

       
        #region Metodos Limpiar Datos
        /// <summary>
        /// Besides clearing the observations, marks the bar as unmodified. GuardarCapturas reads
        /// that flag to decide whether an existing capture is sent.
        /// </summary>
        private void LimpiarCombosConceptos()
        {
            txtObservaciones.Text = string.Empty;
            ((PaginaBase)this.PaginaBase).ObtenerBarraBotones().ModificaRegistro = false;
        }
        #endregion

        /// <summary>
        /// Points the grid at the ctrlAP entity's own detail list, so edits in the grid change that
        /// entity directly.
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            ListaAuditoriasExpressInventarioFisicoDetalle auditoriaexpressinvfisdet = ((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).AuditoriasExpressInventarioFisicoDetalle;
            gridDetalleMID.FuenteDatos = auditoriaexpressinvfisdet;
        }

        /// <summary>
        /// Refreshes the row count and the total count, renumbers Orden on every row, and in save
        /// mode writes the capture with its current rows to the draft file.
        /// </summary>
        private void CalcularTotales()
        {
            LimpiarTotalesPantalla();
            if (gridDetalleMID.FuenteDatos != null)
            {
                if (((ListaAuditoriasExpressInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Count > 0)
                {
                    decimal existencia = 0;
                    int registrossinexitencia = 0;
                    // Stock, pending and difference are summed along with the count, but only the
                    // row count and the count total are displayed.
                    existencia = ((ListaAuditoriasExpressInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.ExistenciaSistema);
                    decimal conteo = ((ListaAuditoriasExpressInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.ConteoFisico);
                    decimal pendientesSurtir = ((ListaAuditoriasExpressInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.PendienteporSurtir);
                    decimal diferencias = ((ListaAuditoriasExpressInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.Diferencia);
                    registrossinexitencia = ((ListaAuditoriasExpressInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Count;

                    // The row count shows 1234 as 1,234 with a comma group separator. The count
                    // total uses two decimals, so 0 shows 0.00 and 1234.5 shows 1,234.50.
                    this.txtNumRegistros.Text = registrossinexitencia.ToString("###,###");
                    this.txtConteoFisico.Text = conteo.ToString("###,##0.00");
                }
                // Orden follows the current grid order, from 0 up to the row count minus one, so
                // deletions leave no gaps.
                int i = 0;
                foreach (var item in (ListaAuditoriasExpressInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos())
                {
                    item.Orden = i;
                    i += 1;
                }
            }
            // Only while the bar is in save mode and the grid has rows is the whole data-context
            // capture saved as JSON in the draft file.
            if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
            {
                if (gridDetalleMID.FuenteDatos != null)
                {
                    ListaAuditoriasExpressInventarioFisicoDetalle Detalle = new ListaAuditoriasExpressInventarioFisicoDetalle();
                    Detalle = gridDetalleMID.ObtenerListaDatos();
                    if (Detalle.Count > 0)
                    {
                        AuditoriasExpressInventarioFisico vm = (AuditoriasExpressInventarioFisico)((FrameworkElement)LayoutRoot_Fuente).DataContext;
                        vm.AuditoriasExpressInventarioFisicoDetalle = Detalle;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(vm), _nombreArchivoUltimaCaptura);
                    }
                }
            }
        }

        #region MetodosIsolatedStorage
        /// <summary>
        /// UTF8Encoding(true) enables the byte-order mark only for GetPreamble. GetBytes returns
        /// just the text's bytes, so no mark is written.
        /// </summary>
        private static void AddText(FileStream fs, string value)
        {
            byte[] info = new UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }

        /// <summary>
        /// When the draft file has any content, asks whether to restore it. Yes rebinds the stored
        /// capture and puts the bar in edit mode. No deletes the file.
        /// </summary>
        private void CargarUltimaCapturaNoGrabada()
        {
            string ultimacapturaAuditoriaExpress = IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura);
            AuditoriasExpressInventarioFisico ultimaCapturaAIF = new AuditoriasExpressInventarioFisico();

            if (ultimacapturaAuditoriaExpress != "")
            {
                string preguntarcapturasnotificadas = "Hay una captura previa sin guardar, desea recuperarla?";
                VelleLio.Silverlight.Controls.enumTipoAlerta tipoPreguntarcapturasnotificadas = enumTipoAlerta.Informativo;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones botonescapturasnotificadas = enumTipoSecuenciaBotones.SI_NO;
                CajaAlerta.Mostrar(preguntarcapturasnotificadas, tipoPreguntarcapturasnotificadas, botonescapturasnotificadas, delegate(object aa, EventArgs jj)
                {
                    // The dialog's answer is compared as upper-case text with SI.
                    if (aa.ToString().ToUpper() == "SI")
                    {
                        // The file is read again inside the callback and deserialized as the
                        // capture.
                        ultimaCapturaAIF = (AuditoriasExpressInventarioFisico)JsonManager.ConvertJsonToObject(typeof(AuditoriasExpressInventarioFisico), IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura));
                        ctrlAP.Entidad = ultimaCapturaAIF;
                        this.LayoutRoot_Fuente.DataContext = (AuditoriasExpressInventarioFisico)ultimaCapturaAIF;
                        AsignarDatosaGridDetalle();
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                    else
                    {
                        IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                    }
                });
            }
        }
        #endregion
      
        #region Metodo EsNuevoPredefinir
        /// <summary>
        /// Clears the lost-focus flag so that focusing the grid of a new capture does not run a
        /// date search.
        /// </summary>
        private void EsNuevoPredefinir()
       {
        _esLostFocus = false;
        }
        #endregion

        /// <summary>
        /// Reads the user's permission flags from a '|'-separated reply. Fields 0 and 7 are always
        /// parsed, and fields 42 and 46 only when not empty, so the reply needs at least 47 fields.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            AjaxRequest ajaxrequest = new AjaxRequest();
            ajaxrequest.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";
            ajaxrequest.Params.Add("idUsuario", (int)this.PaginaPrincipal.DatosConexion.idUsuario);
            ajaxrequest.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                string[] resultado = a.Result.Split('|');
                _otrasOpciones = bool.Parse(resultado[0]);
                _noPuedeAplicarAjustes = bool.Parse(resultado[7]);
                if (!string.IsNullOrEmpty(resultado[42]))
                {_noMostrarCostosEnCaptura = bool.Parse(resultado[42]);}
                if (!string.IsNullOrEmpty(resultado[46]))
                {_noPuedeModificarCapturasdeFechasAnteriores  = bool.Parse(resultado[46]);}
                // The callback runs only after all fields parse. A bool.Parse failure stops it
                // from running.
                callback(null, new EventArgs());
            };
            ajaxrequest.Request();
        }

        /// <summary>
        /// Shows the name of the user on the first detail row as the person who captured the
        /// movement. The box is empty when there are no rows or no user.
        /// </summary>
        private void QuienCapturoMovimiento()
        {
            if (((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).AuditoriasExpressInventarioFisicoDetalle != null)
            {
                if (((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).AuditoriasExpressInventarioFisicoDetalle.Count > 0)
                {
                    if (((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).AuditoriasExpressInventarioFisicoDetalle[0].Usuario != null)
                        txtCapturoMovimiento.Text = ((AuditoriasExpressInventarioFisico)ctrlAP.Entidad).AuditoriasExpressInventarioFisicoDetalle[0].Usuario.Nombre;
                    else
                        txtCapturoMovimiento.Text = "";
                }
                else
                {
                    txtCapturoMovimiento.Text = "";
                }
            }
            else
            {
                txtCapturoMovimiento.Text = "";
            }
        }

        /// <summary>
        /// Asks which company and branch supply the article catalog for the selected branch. It
        /// runs only when a branch is selected (id greater than 0).
        /// </summary>
        private void VerificarComparteCatalogos()
        {
            if (this.cboSucursal.SelectedId > 0)
            {
                AjaxRequest request = new AjaxRequest();
                request.Uri = "Configuracion/VerificarComparteCatalogos";
                request.Params.Add("idSucursal", this.cboSucursal.SelectedId);
                request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    string[] resultado = a.Result.Split('|');
                    // The reply is company|branch as integers. int.Parse throws when either part
                    // is not numeric.
                    _idEmpresaObtieneCatalogo = int.Parse(resultado[0]);
                    _idSucursalObtieneCatalogo = int.Parse(resultado[1]);
                };
                request.Request();
            }
        }

        private void lblImportarDesdeArchivo_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

    }
}
