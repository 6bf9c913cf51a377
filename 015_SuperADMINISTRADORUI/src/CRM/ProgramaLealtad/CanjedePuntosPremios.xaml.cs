/*
 * Drives a Silverlight page that records a loyalty card movement in which card points are
 * exchanged for articles, and that cancels or deletes such movements. The persistence control
 * ctrlAP holds the current MovimientoTarjeta, keyed by Folio, and gridDetalleMID edits its detail
 * rows. Company, branch, date and folio locate a movement on the server through
 * buscarMovimientoPorFolio; when none exists, a next-folio request starts a new one. Each row gets
 * its article from BuscarArticuloCapturado and its unit points from a second request, and
 * CalcularTotales sums the rows and keeps an unsaved draft in isolated storage. On save,
 * ctrlAP_AntesGrabarEntidad validates the card balance and detail, then calls
 * GuardarMovimientodeTarjeta or CancelarMovimientode, with the _saving flag blocking overlapping
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Collections;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Compras;
using System.Text;
using System.Text.RegularExpressions;

namespace SuperADMINISTRADOR.UI.CRM.ProgramaLealtad
{
    public partial class CanjedePuntosPremios : PaginaBase
    {
        /// <summary>
        /// _clave and _esFecha record whether the last folio search started from the folio box or
        /// the date box; buscarMovimientoPorFolio and InicarNuevoRegistro read them to decide where
        /// focus goes and whether grid editing starts. _saving stops a second save, cancel or
        /// delete while one request is pending. _buscandoArticulo stops TerminaEdicionCelda from
        /// starting another article lookup while one is running.
        /// </summary>
        bool _clave, _esFecha, _saving, _buscandoArticulo;
        /// <summary>
        /// Card code written back into the card box when a folio search finds no saved movement;
        /// buscarMovimientoPorFolio resets it to empty after each response that carries a movement.
        /// </summary>
        string _pCodigoTarjeta = "";
        /// <summary>
        /// Holds the last article that ObtenerArcticulo resolved from a key.
        /// </summary>
        ArticuloDTO _cambioArticulo = new ArticuloDTO();
        /// <summary>
        /// Card in use, set by the card search popup in the constructor or by
        /// BuscarDatosTarjetaPuntos. An Id of 0 means no card is chosen, and
        /// ctrlAP_AntesGrabarEntidad then asks for one unless a cancellation date is present.
        /// </summary>
        TarjetaDePuntos _tarjetaActual = new TarjetaDePuntos();
        /// <summary>
        /// _pidEmpresa and _pidSucursal store the company and branch chosen before a folio or
        /// next-folio request. Binding the response entity can reset the combos, and these stored
        /// values are used to restore them afterward.
        /// </summary>
        int _pidEmpresa = 0;
        int _pidSucursal = 0;
        /// <summary>
        /// Company and branch whose article catalog the current branch uses, filled by
        /// VerificarComparteCatalogos. When both are 0, the F2 article search filters by the
        /// selected combos instead.
        /// </summary>
        int _idEmpresaObtieneCatalogo = 0;
        int _idSucursalObtieneCatalogo = 0;
        /// <summary>
        /// When false, the next CeldaLostFocus skips TerminaEdicionCelda. FinEdicionCelda or Escape
        /// on column 0 sets it false, and gridDetalleMID_CeldaLostFocus sets it back to true, so
        /// only one lost-focus event is skipped.
        /// </summary>
        bool _EsBuscarArticuloLostFocus = true;
        /// <summary>
        /// Authorizing user id that EliminarMovimiento passes on to ProcesodeEliminarMovimiento.
        /// </summary>
        int idUsuarioAutorizaElimina = 0;
        /// <summary>
        /// First field of the VerificarPermisoOtrasOpcionesUsuario response; when true, the
        /// ImportarColumnas button is shown.
        /// </summary>
        bool _otrasOpciones = false;
        /// <summary>
        /// Filled on every Loaded from the DiversosTarjetaPuedeVerOtrasOpciones setting through
        /// Convert.ToBoolean.
        /// </summary>
        bool _verOpcionesEspeciales = false;
        string _contrasenaUsuarioAutoriza = string.Empty;
        string _contrasenaUsuarioElabora = string.Empty;
        /// <summary>
        /// Trimmed eleventh pipe-separated field of the permission response.
        /// </summary>
        string _conceptosPermitidos = string.Empty;
        string _conceptosParaOrigenesyDestinos = string.Empty;
        /// <summary>
        /// Folio text copied with the company and branch snapshot; restored into txtFolio when a
        /// search finds no saved movement.
        /// </summary>
        string _pFolio = "";
        ListaArticuloServicio _listaArticulo = new ListaArticuloServicio();
        /// <summary>
        /// Folio typed in the box when a new movement is saved. After the save,
        /// GuardarMovimientodeTarjeta compares it with the folio the server assigned and warns the
        /// user when they differ.
        /// </summary>
        long _folioAGrabar = 0;
        int idUsuario;
        /// <summary>
        /// Date snapshot restored into dfFecha when a new movement is prepared from a search or
        /// next-folio response.
        /// </summary>
        DateTime _pfechas;
        /// <summary>
        /// Isolated storage file that holds the unsaved draft as JSON. CalcularTotales writes it
        /// for new records, CargarUltimaCapturaNoGrabada offers to restore it, and it is deleted
        /// after a successful save or when the user declines recovery.
        /// </summary>
        string _nombreArchivoUltimaCaptura = "01CapMovtosTarjeta_is.txt";
        /// <summary>
        /// Key mask that BuscarArticuloCapturado passes to ServiciosArticulo.ArmarClaveFromMascara
        /// before looking an article up; empty until the asynchronous request returns.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        string _conceptosNoPermitidos = string.Empty;
        string _cuentasPermitidas = string.Empty;
        /// <summary>
        /// Decimal places read from the DiversosInventarioDecimales setting; the value stays 2
        /// until the request returns a non-empty value.
        /// </summary>
        int _numeroDecimalesUsar = 2;

        /// <summary>
        /// When true, GuardarMovimientodeTarjeta posts a movement that already has an Id; it is set
        /// back to false before the request is sent.
        /// </summary>
        bool _modificaRegistros = false;
        /// <summary>
        /// When true, the folio-changed warning after a save is skipped; reset to false after each
        /// save response.
        /// </summary>
        bool _esSoloModificacion = false;
        bool _manejaModuloCRM = false;
        /// <summary>
        /// Last article found by BuscarArticuloCapturado.
        /// </summary>
        ArticuloDTO _articuloConversion;
        /// <summary>
        /// Set when the card box is confirmed, so that InicarNuevoRegistro moves focus to the folio
        /// box once and then clears it.
        /// </summary>
        bool _seleccionoCodigoTarjeta;
        /// <summary>
        /// Guards the one-time setup in the Loaded handler, which can run again each time the page
        /// re-enters the visual tree.
        /// </summary>
        bool _isLoaded;

        /// <summary>
        /// Nearest PaginaBase ancestor in the visual tree, looked up again on each access; it
        /// supplies the button bar, RequestManager and the EsNuevoRegistro flag.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Principal and PaginaPrincipal perform the same ancestor lookup; both are used to open
        /// other screens and read the connection data.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        /// <summary>
        /// Shows the busy indicator until RequestManager_FormComplete clears it, wires the card
        /// link and card box events, and attaches an incremental card search to the card box.
        /// </summary>
        public CanjedePuntosPremios()
        {
            InitializeComponent();

            busy_CanjePuntos.IsBusy = true;
            this.Loaded += new RoutedEventHandler(CanjedePuntosPremioss_Loaded);
            this.Unloaded += new RoutedEventHandler(CanjedePuntosPremios_Unloaded);
            lnkTarjetadePuntos.Hipervinculo_onClick += new EventHandler(lnkTarjetadePuntos_Hipervinculo_onClick);
            txtTarjetadePuntos.OnControlAdelante += new EventHandler(txtTarjetadePuntos_OnControlAdelante);

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Each key press in the card box goes to FiltrarBusqueda for TarjetaDePuntos matched
            // on CodigoTarjeta. When the user picks an item (non-null), it becomes _tarjetaActual
            // and the card's holder and balance are fetched.
            this.txtTarjetadePuntos.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TarjetaDePuntos), this.txtTarjetadePuntos, false, (ss, aa) =>
                {
                    if (ss != null)
                    {
                        this._tarjetaActual = (TarjetaDePuntos)ss;
                        this.BuscarDatosTarjetaPuntos();
                    }
                }, "CodigoTarjeta", 0, "", false, "", "", null, "");
            };
        }

        /// <summary>
        /// Confirming the card box selects grid row 1 and opens it for editing, so capture
        /// continues in the detail.
        /// </summary>
        void txtTarjetadePuntos_OnControlAdelante(object sender, EventArgs e)
        {
            this.gridDetalleMID.SeleccionarRenglon(1);
            this.gridDetalleMID.IniciarEdicion((1));

        }

        /// <summary>
        /// Opens the card registration screen through the main page.
        /// </summary>
        void lnkTarjetadePuntos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Registro de tarjetas");
        }

        void lblEditar_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        void CanjedePuntosPremios_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The special-options setting is re-read on every Loaded. Everything else runs only on the
        /// first load: persistence and grid wiring, button bar setup, event hookups and the capture
        /// settings.
        /// </summary>
        void CanjedePuntosPremioss_Loaded(object sender, RoutedEventArgs e)
        {
            ServiciosArticulo.ObtenerValorXCampo("DiversosTarjetaPuedeVerOtrasOpciones", new EventHandler(
                (send, args) =>
                {
                    // The setting text goes through Convert.ToBoolean, so only text such as True
                    // or False is accepted once it is non-empty.
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        this._verOpcionesEspeciales = (send.ToString() != null) ? Convert.ToBoolean(send.ToString()) : false;
                    }
                }));

            if (!_isLoaded)
            {
                _isLoaded = true;
                // Must run before anything else, because it sets ctrlAP's entity types, key and
                // grid handlers that later events depend on.
                InicializarAP();

                /*Modificaciones CRM*/
                VerificarModulosEmpresa();

                // Finds the button bar through the page that hosts the folio box; the permission
                // callback and the button setup below use it.
                PaginaBase BarraProspectos = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtFolio);
                BarraBotones barra = BarraProspectos.ObtenerBarraBotones();
                // The ImportarColumnas button is only turned on here, and only after the
                // permission request reports _otrasOpciones as true.
                ObtenerPermisoUsuario(
                    (aa, rr) =>
                    {
                        if (this._otrasOpciones)
                        {
                            barra.MostrarBoton(enumTipoBoton.ImportarColumnas, this._otrasOpciones);
                        }
                    });

                // Links keyboard navigation so focus moves folio, then grid, then observations,
                // and back from observations to the grid.
                this.gridDetalleMID.ControlAnterior = txtFolio;
                this.gridDetalleMID.ControlSiguiente = txtObservaciones;
                this.txtObservaciones.ControlAnterior = gridDetalleMID;

                // Hides ConversionControles and shows Eliminar and Imprimir; each button's click
                // is then routed to this page's handlers.
                barra.MostrarBoton(enumTipoBoton.ConversionControles, false);
                barra.MostrarBoton(enumTipoBoton.Eliminar, true);
                barra.MostrarBoton(enumTipoBoton.Imprimir, true);
                // FormComplete fires after the page's requests finish and is where the first blank
                // movement is prepared.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
                barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
                barra.btnNuevo_onClickNormal += new EventHandler(barra_btnNuevo_onClickNormal);
                txtHoraCancelacion.OnControlAdelante += new EventHandler(txtHoraCancelacion_OnControlAdelante);
                txtHoraCancelacion.GotFocus += new RoutedEventHandler(txtHoraCancelacion_GotFocus);
                gridDetalleMID.HipervinculoColumnaClic += new EventHandler(gridDetalleMID_HipervinculoColumnaClic);
                ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);
                this.txtObservaciones.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtObservaciones_CajaTexto_KeyDown);
                // Keeps the connected user's id for later use.
                this.idUsuario = Principal.DatosConexion.idUsuario;

                if (PaginaBase != null)
                {
                    // Help page shown for this screen.
                    PaginaBase.AyudaPagina = "Ayuda02-26-4Ventas-CanjearPuntos.htm";
                }

                //Obtenemos la mascara de captura
                ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler
                (
                (send, args) =>
                {
                    // These configuration calls are asynchronous. Until each callback runs, the
                    // mask, excluded concepts and allowed accounts stay empty strings.
                    this._mascaraCapturaClave = send.ToString();
                }
                ));

                //Obtine sconceptos no permitidos
                ServiciosArticulo.ObtenerConceptosnoPermitidosenCaptura(new EventHandler
                (
                (send, args) =>
                {
                    this._conceptosNoPermitidos = send.ToString();
                }
                ));

                ServiciosArticulo.ObtenerCuentasPermitidas(new EventHandler
                (
                (send, args) =>
                {
                    this._cuentasPermitidas = send.ToString();
                }
                ));
                // Uses the company and branch selected at this moment. The result is parsed with
                // int.Parse, and an empty value leaves the default of 2.
                ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventarioDecimales", new EventHandler((send, args) =>
                {
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        this._numeroDecimalesUsar = int.Parse(send.ToString());
                    }
                }), false);
            }
        }

        void ObtenerConfiguraciones()
        {
        }

        /// <summary>
        /// When the page is not yet in new-record mode, ctrlAP starts a new record and then asks
        /// for the next folio with esNuevoManual true, which sets the date to now. When it already
        /// is, the grid is re-enabled and row 1 opened for editing.
        /// </summary>
        void barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            if (!PaginaBase.EsNuevoRegistro)
            {
                ctrlAP.NuevoRegistro(true, (aa, bb) =>
                {
                    BuscarSiguienteFolio(true);
                });
            }
            else
            {
                gridDetalleMID.IsEnabled = true;
                gridDetalleMID.Habilitar = true;
                gridDetalleMID.IniciarEdicion(1);
            }
        }

        /// <summary>
        /// The grid passes the clicked column index as sender; only column 1 has a link, and it
        /// opens the article catalog screen.
        /// </summary>
        void gridDetalleMID_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            int columna = (int)sender;
            switch (columna)
            {
                case 1:
                    PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
                    break;
            }
        }

        void txtObservaciones_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Pre-fills the cancellation hour with the current time only when a cancellation date is
        /// set and the hour is still blank.
        /// </summary>
        void txtHoraCancelacion_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(dfFechaCancelado.Text) && string.IsNullOrEmpty(txtHoraCancelacion.Text))
            {
                txtHoraCancelacion.Text = DateTime.Now.ToString("HH:mm:ss");
            }
        }

        /// <summary>
        /// Waits 500 ms before moving focus to the button bar, so the time box finishes its own
        /// focus handling first.
        /// </summary>
        void txtHoraCancelacion_OnControlAdelante(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                PaginaBase.ObtenerBarraBotones().Focus();
                this.PaginaBase.ObtenerBarraBotones().EnviarFoco();
            });
        }

        /// <summary>
        /// The bar's delete button only starts the confirmation in VerificarEliminarMovimiento.
        /// </summary>
        void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            VerificarEliminarMovimiento();
        }

        /// <summary>
        /// Builds a pipe-separated selection for the movement verifier: movement date twice, folio,
        /// company text, branch text and card text. dfFecha.Fecha.Value requires a date to be set.
        /// </summary>
        void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            string seleccion = dfFecha.Fecha.Value.ToShortDateString() + "|" + dfFecha.Fecha.Value.ToShortDateString() + "|" + txtFolio.Text + "|" + cboEmpresa.Text + "|" + cboSucursal.Text + "|" + txtTarjetadePuntos.Text;
            PaginaPrincipal.AbrirPantalla("Verificador de Movimientos de Tarjeta", null, null, seleccion, false, true, null, 0, 1, false, 0, null, null, null, false);
        }

        void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same verifier screen as barra_btnImprimir_onClick, but the fields come in a different
        /// order: company, branch, card, date and folio.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            string seleccion = cboEmpresa.Text + "|" + cboSucursal.Text + "|" + txtTarjetadePuntos.Text + "|" + dfFecha.Fecha.Value.ToShortDateString() + "|" + txtFolio.Text;
            PaginaPrincipal.AbrirPantalla("Verificador de Movimientos de Tarjeta", null, null, seleccion, false, true, null, 0, 1, false, 0, null, null, null, false);
        }

        /// <summary>
        /// Runs once the page's initial requests finish. It clears the busy indicator, counts
        /// records, binds an empty movement and prepares a new movement for the connected company
        /// and branch with today's date.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_CanjePuntos.IsBusy = false;
            ctrlAP.TotalRegistros();

            int id_Empresa = Principal.DatosConexion.idEmpresa;
            int id_Sucursal = Principal.DatosConexion.idSucursal;
            DateTime fecha_Hoy = DateTime.Today;
            this.LayoutRoot_Fuente.DataContext = new MovimientoTarjeta();
            InicializaMovimiento(id_Empresa, id_Sucursal, fecha_Hoy);


            // The combos are set again after InicializaMovimiento because that method finishes its
            // branch setup inside an asynchronous callback.
            cboEmpresa.SelectedId = id_Empresa;
            cboSucursal.SelectedId = id_Sucursal;

            VerificarComparteCatalogos();
        }

        /// <summary>
        /// Runs after ctrlAP finds an entity by key. It enables editing, rechecks catalog sharing
        /// and reuses the new-button logic. It then puts the bar in view mode, offers any unsaved
        /// draft, and re-reads the capture settings because the company or branch may have changed.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            if (!gridDetalleMID.Habilitar)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
                this.txtObservaciones.EsSoloLectura = false;
            }
            VerificarComparteCatalogos();
            // The new-button handler either starts a new record or, if one is already active, only
            // re-enables the grid.
            this.barra_btnNuevo_onClickNormal(new MovimientoTarjeta(), new EventArgs());
            BarraBotones barra = this.PaginaBase.ObtenerBarraBotones();
            barra.ModificarBarra(false);
            this.CargarUltimaCapturaNoGrabada();
            ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler
            (
            (send, args) =>
            {
                this._mascaraCapturaClave = send.ToString();
            }
            ));
            ServiciosArticulo.ObtenerConceptosnoPermitidosenCaptura(new EventHandler
            (
            (send, args) =>
            {
                this._conceptosNoPermitidos = send.ToString();
            }
            ));
            ServiciosArticulo.ObtenerCuentasPermitidas(new EventHandler
            (
            (send, args) =>
            {
                this._cuentasPermitidas = send.ToString();
            }
            ));
            ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventarioDecimales", new EventHandler((send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    this._numeroDecimalesUsar = int.Parse(send.ToString());
                }
            }), false);
        }

        /// <summary>
        /// Shows the name of the user who processed the movement, or an empty box when there is no
        /// entity or no process user.
        /// </summary>
        void QuienCapturoMovimiento()
        {
            if ((MovimientoTarjeta)ctrlAP.Entidad != null)
            {
                if (((MovimientoTarjeta)ctrlAP.Entidad).UsuarioProceso != null)
                    this.txtCapturoMovimiento.Text = ((MovimientoTarjeta)ctrlAP.Entidad).UsuarioProceso.Nombre;
                else
                    this.txtCapturoMovimiento.Text = "";
            }
            else
                this.txtCapturoMovimiento.Text = "";
        }

        /// <summary>
        /// Adds up the points of the detail rows into txtTotalPuntos and copies each row's
        /// TotalPuntos into its CantidadAbono. It locks the grid for saved movements or when called
        /// after a save. While a new record is being captured, it stores the movement as a JSON
        /// draft so the capture can be recovered.
        /// </summary>
        void CalcularTotales(bool esDesdeGrabar = false)
        {
            if (!gridDetalleMID.Habilitar)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
                this.txtObservaciones.EsSoloLectura = false;
            }
            if (gridDetalleMID.FuenteDatos != null)
            {
                ListaMovimientosTarjetaDetalle listaTemporal = gridDetalleMID.ObtenerListaDatos();
                if (listaTemporal.Count > 0)
                {
                    decimal decTotalPuntos = 0;
                    // Saved detail rows have a non-zero Id, so a saved first row means the
                    // movement is already recorded; the grid and observations become read-only.
                    if (listaTemporal.Count > 0 && ((MovimientosTarjetaDetalle)listaTemporal[0]).Id != 0)
                    {
                        gridDetalleMID.EsEdicion = false;
                        gridDetalleMID.Habilitar = false;
                        this.txtObservaciones.EsSoloLectura = true;
                    }
                    // Example: rows with TotalPuntos 150 and 200 set CantidadAbono to 150 and 200
                    // and leave decTotalPuntos at 350.
                    for (int x = 0; x < listaTemporal.Count; x++)
                    {
                        decimal decCantidadPuntos = ((MovimientosTarjetaDetalle)listaTemporal[x]).TotalPuntos;
                        ((MovimientosTarjetaDetalle)listaTemporal[x]).CantidadAbono = decCantidadPuntos;
                        decTotalPuntos = decTotalPuntos + decCantidadPuntos;
                    }

                    // After a save, the grid is locked even when the returned rows have no Id.
                    if (esDesdeGrabar)
                    {
                        gridDetalleMID.EsEdicion = false;
                        gridDetalleMID.Habilitar = false;
                    }
                    // Format ###,##0 shows whole points with group separators, for example 1234 as
                    // 1,234. ctrlAP_AntesGrabarEntidad strips the commas and parses this text with
                    // int.Parse, so it must stay an integer format.
                    txtTotalPuntos.Text = decTotalPuntos.ToString("###,##0");
                }

                // The draft is only written while the page is in new-record mode and the grid has
                // at least one row.
                if (gridDetalleMID.FuenteDatos != null && PaginaBase.EsNuevoRegistro)
                {
                    ListaMovimientosTarjetaDetalle lista = new ListaMovimientosTarjetaDetalle();
                    lista = gridDetalleMID.ObtenerListaDatos();
                    if (lista.Count > 0)
                    {
                        // The draft takes the header from the bound movement and the rows from the
                        // grid, with Id set to 0.
                        MovimientoTarjeta miAux = (MovimientoTarjeta)this.LayoutRoot_Fuente.DataContext;
                        miAux.Id = 0;
                        miAux.MovimientosDetalle = lista;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(miAux), this._nombreArchivoUltimaCaptura);
                    }
                }
            }
        }

        void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {
        }

        void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
        {
        }

        void txtDecimalesRedondear_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        void cboClave_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The company and branch links open their catalog screens.
        /// </summary>
        void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }

        void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        void gridDetalleMID_InicioEdicion(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Totals are recalculated one second after a row finishes editing, not at once.
        /// </summary>
        void gridDetalleMID_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(1000, (se, ar) =>
            {
                this.CalcularTotales();
            });
        }

        /// <summary>
        /// Deleting a row recalculates the total at once.
        /// </summary>
        void gridDetalleMID_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            CalcularTotales();
        }

        /// <summary>
        /// Marks the date box as the origin of the search, so the response moves focus to the
        /// button bar; then the grid is enabled and the movement searched.
        /// </summary>
        void dfFecha_OnControlAdelante(object sender, EventArgs e)
        {
            this._esFecha = true;
            this._clave = false;
            if (!gridDetalleMID.Habilitar)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
                this.txtObservaciones.EsSoloLectura = false;
            }

            buscarMovimientoPorFolio();
        }

        /// <summary>
        /// The grid passes an object array whose second element is the column index. Ending column
        /// 0 suppresses the next lost-focus check, so the article is looked up only through this
        /// path.
        /// </summary>
        void gridDetalleMID_FinEdicionCelda(object sender, EventArgs e)
        {
            int columna = int.Parse(((object[])sender)[1].ToString());
            if (columna == 0)
            {
                this._EsBuscarArticuloLostFocus = false;
            }

            TerminaEdicionCelda(sender);
        }

        /// <summary>
        /// The grid passes the column index as sender. F2 on column 0 opens the article search; F2
        /// on column 3 shows stock by branch for the selected row's article.
        /// </summary>
        void gridDetalleMID_EditorKeyDown(object sender, KeyEventArgs e)
        {
            int columna = (int)sender;

            if (e.Key.Equals(Key.F2))
            {
                switch (columna)
                {
                    case 0:
                        string condiciones = "";
                        // When the branch shares another branch's catalog, the search is limited
                        // to articles of the owning company and branch; otherwise it uses the
                        // selected combos.
                        if (this._idEmpresaObtieneCatalogo == 0 && this._idSucursalObtieneCatalogo == 0)
                        {
                            condiciones = string.Format(" and ( pcp.id is not null )  and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", cboEmpresa.SelectedId, cboSucursal.SelectedId);
                        }
                        else
                        {
                            condiciones = string.Format(" and ( pcp.id is not null )  and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", this._idEmpresaObtieneCatalogo, this._idSucursalObtieneCatalogo);
                        }
                        // A chosen article writes its key into column 0 and runs the same lookup
                        // as typing it; closing the search returns focus to column 0.
                        ServiciosArticulo.BusquedaGenericaSQL(new EventHandler((s, a) =>
                        {
                            var result = (ArticuloServicio)s;
                            if (!string.IsNullOrEmpty(result.Clave))
                            {
                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text = result.Clave;
                                if (!string.IsNullOrEmpty(((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(0)).Text.Trim()))
                                    BuscarArticuloCapturado();
                            }
                        }), new EventHandler((s, a) =>
                        {
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(1);
                        }), cboEmpresa.SelectedId + "|" + cboSucursal.SelectedId + "|0|false|" + condiciones, false, ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Valor, false, cboEmpresa.SelectedId, cboSucursal.SelectedId, 0);
                        break;
                    case 3:
                        // Needs an article already assigned to the selected row, because it reads
                        // Articulo.Clave from it.
                        PopupExistenciaSucursales popUp = new PopupExistenciaSucursales(((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboEmpresa.SelectedItem).Id, ObtenerItemSeleccionado().Articulo.Clave);

                        popUp.Closed += new EventHandler((s, a) =>
                        {
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(3)).Foco(0);
                        });
                        popUp.Show();
                        break;
                }
            }
            // Escape in column 0 also skips the next lost-focus lookup.
            if (e.Key.Equals(Key.Escape))
            {
                if (columna == 0)
                {
                    this._EsBuscarArticuloLostFocus = false;
                }
            }
        }

        /// <summary>
        /// The lost-focus path runs only for column 1 and only while the flag is true; the flag is
        /// then set back to true for the next event.
        /// </summary>
        void gridDetalleMID_CeldaLostFocus(object sender, EventArgs e)
        {
            int columna = int.Parse(((object[])sender)[1].ToString());
            if (columna == 1 && this._EsBuscarArticuloLostFocus)
            {
                TerminaEdicionCelda(sender);
            }
            this._EsBuscarArticuloLostFocus = true;
        }

        /// <summary>
        /// Hides the conversions panel when the row's editing ends.
        /// </summary>
        void gridDetalleMID_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            panelConversiones.OcultarConversiones();
        }

        /// <summary>
        /// Marks the folio box as the search origin. If the folio is found, grid row 1 opens for
        /// editing; if not, focus moves to the date.
        /// </summary>
        void txtFolio_OnControlAdelante(object sender, EventArgs e)
        {
            this._clave = true;
            this._esFecha = false;

            buscarMovimientoPorFolio();
        }

        /// <summary>
        /// Reloads the branches filtered to the chosen company, then rechecks catalog sharing once
        /// the list has arrived.
        /// </summary>
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), new EventHandler((ss, aa) =>
            {
                this.VerificarComparteCatalogos();
            }), null, "0");


        }

        /// <summary>
        /// Validates and completes ctrlAP.Entidad before persisting. It then picks one path from
        /// Id, stored cancellation date and the cancellation date box: save a new movement, resave
        /// an existing one, cancel it, or refuse because it is already cancelled.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {

            txtCapturoMovimiento.Foco(1);
            // A new entity has Folio 0, so the folio is taken from the box; int.Parse requires
            // that text to be numeric. An empty box stops the save with a message.
            if (((MovimientoTarjeta)ctrlAP.Entidad).Folio == 0)
            {
                if (txtFolio.Text != "")
                {
                    ((MovimientoTarjeta)ctrlAP.Entidad).Folio = int.Parse(txtFolio.Text);
                }
                else
                {

                    CajaAlerta.Mostrar("El Folio indicado no es correcto, favor de vericar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtFolio.Foco(10);
                    });
                    return;
                }
            }

            // An entity without rows takes the grid's list when the grid has rows.
            if (((MovimientoTarjeta)ctrlAP.Entidad).MovimientosDetalle.Count == 0)
            {
                if (gridDetalleMID.ObtenerTotalRegistros() > 0)
                {
                    List<MovimientosTarjetaDetalle> listaDetalle = new List<MovimientosTarjetaDetalle>();
                    ((MovimientoTarjeta)ctrlAP.Entidad).MovimientosDetalle = gridDetalleMID.ObtenerListaDatos();
                }
                else
                {
                    CajaAlerta.Mostrar("No se han capturado detalles este movimiento no se puede grabar, favor de vericar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        this.gridDetalleMID.Foco(10);
                    });
                }
            }

            // Company and branch Ids still at 0 are filled from the combos.
            if (((MovimientoTarjeta)ctrlAP.Entidad).Empresa != null)
            {
                if (((MovimientoTarjeta)ctrlAP.Entidad).Empresa.Id == 0)
                {
                    ((MovimientoTarjeta)ctrlAP.Entidad).Empresa.Id = cboEmpresa.SelectedId;
                }
            }

            if (((MovimientoTarjeta)ctrlAP.Entidad).Sucursal != null)
            {
                if (((MovimientoTarjeta)ctrlAP.Entidad).Sucursal.Id == 0)
                {
                    ((MovimientoTarjeta)ctrlAP.Entidad).Sucursal.Id = cboSucursal.SelectedId;
                }
            }

            // The card Id is copied only when the entity has a Tarjeta object and a card was
            // found. Without a card, the message appears only when no cancellation date is typed,
            // since cancelling does not need a card.
            if (((MovimientoTarjeta)ctrlAP.Entidad).Tarjeta != null && _tarjetaActual.Id != 0)
            {
                if (((MovimientoTarjeta)ctrlAP.Entidad).Tarjeta.Id == 0)
                {
                    ((MovimientoTarjeta)ctrlAP.Entidad).Tarjeta.Id = _tarjetaActual.Id;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(dfFechaCancelado.Text))
                {
                    CajaAlerta.Mostrar("no se ha seleccionado Tarjeta de Puntos", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        this.txtTarjetadePuntos.Foco(10);
                    });
                }
            }

            // The process user defaults to the connected user, creating the user object when it is
            // missing.
            if (((MovimientoTarjeta)ctrlAP.Entidad).UsuarioProceso != null)
            {
                if (((MovimientoTarjeta)ctrlAP.Entidad).UsuarioProceso.Id == 0)
                {
                    ((MovimientoTarjeta)ctrlAP.Entidad).UsuarioProceso.Id = this.Principal._datosConexion.idUsuario;
                }
            }
            else
            {
                ((MovimientoTarjeta)ctrlAP.Entidad).UsuarioProceso = new UsuarioDTO()
                {
                    Id = this.Principal._datosConexion.idUsuario
                };
            }

            if (!string.IsNullOrEmpty(txtObservaciones.Text))
            {
                ((MovimientoTarjeta)ctrlAP.Entidad).Observaciones = txtObservaciones.Text;
            }

            // Both boxes hold whole numbers with group separators, so commas are removed before
            // int.Parse; for example 1,250 becomes 1250. Empty boxes count as 0.
            int decSaldoEnPuntosdeTarjeta = (string.IsNullOrEmpty(txtSaldoEnPuntosdeTarjeta.Text) ? 0 : int.Parse(txtSaldoEnPuntosdeTarjeta.Text.Replace(",", "")));
            int decTotalPuntos = (string.IsNullOrEmpty(txtTotalPuntos.Text) ? 0 : int.Parse(txtTotalPuntos.Text.Replace(",", "")));


            if (decSaldoEnPuntosdeTarjeta == 0)
            {
                CajaAlerta.Mostrar("La tarjeta indicada no tiene puntos disponibles", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (se, arg) =>
                {
                    this.txtTarjetadePuntos.Foco(10);
                });
            }


            if (decTotalPuntos == 0)
            {
                CajaAlerta.Mostrar("Aun no captura Articulos para canjear por puntos", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (se, arg) =>
                {
                    this.gridDetalleMID.Foco(10);
                });
            }

            // New movement: it is saved only when there are rows and the total does not exceed the
            // balance. For example, a balance of 1,000 with a total of 1,200 shows the
            // insufficient-points message, while a total of 800 calls GuardarMovimientodeTarjeta.
            if (((MovimientoTarjeta)ctrlAP.Entidad).Id == 0)
            {
                ListaMovimientosTarjetaDetalle lista = new ListaMovimientosTarjetaDetalle();
                lista = gridDetalleMID.ObtenerListaDatos();
                if (lista.Count > 0)
                {
                    // The typed folio is kept so the post-save check can tell whether the server
                    // assigned a different one.
                    this._folioAGrabar = int.Parse(((CajaTexto)txtFolio).Text);
                    if (decTotalPuntos > decSaldoEnPuntosdeTarjeta)
                    {
                        CajaAlerta.Mostrar("Los Puntos disponibles no son suficientes para canjear los productos indicados, favor de revisar", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (se, arg) =>
                        {
                            this.gridDetalleMID.Foco(10);
                        });
                    }
                    else
                    {
                        GuardarMovimientodeTarjeta();

                    }
                }
                else
                {
                    // With no rows, closing the message undoes the capture, restores the
                    // cancellation fields from the entity and returns to the folio box.
                    CajaAlerta.Mostrar("No se puede Grabar Movimientos, sin registros en el detalle", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        this.ctrlAP.LanzarEventoDeshacer(this.ctrlAP.Entidad);
                        this.PonerFechayHoradeCancelacion();
                        this.txtFolio.Foco(0);
                    });
                    return;
                }
            }
            // Existing movement, not cancelled and no cancellation date typed: it goes through
            // GuardarMovimientodeTarjeta, which only posts when _modificaRegistros is set.
            if (((MovimientoTarjeta)ctrlAP.Entidad).Id != 0)
            {
                if (!((MovimientoTarjeta)ctrlAP.Entidad).FechaCancelado.HasValue && string.IsNullOrEmpty(dfFechaCancelado.Text))
                {
                    if (((MovimientoTarjeta)ctrlAP.Entidad).MovimientosDetalle.Count > 0)
                    {
                        GuardarMovimientodeTarjeta();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El Documento no tiene registros.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);

                    }
                }
            }

            // Existing movement with a cancellation date typed but not yet stored: the movement is
            // cancelled, and the method stops here.
            if (((MovimientoTarjeta)ctrlAP.Entidad).Id != 0)
            {
                if (!((MovimientoTarjeta)ctrlAP.Entidad).FechaCancelado.HasValue && !string.IsNullOrEmpty(this.dfFechaCancelado.Text))
                {
                    if (((MovimientoTarjeta)ctrlAP.Entidad).MovimientosDetalle.Count > 0)
                    {
                        CancelarMovimientode();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El Documento no tiene registros.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
                        
                    }
                    return;
                }
            }

            // A movement that already has a stored cancellation date cannot be changed. Closing
            // the message undoes the edit and returns to the folio box.
            if (((MovimientoTarjeta)ctrlAP.Entidad).Id != 0)
            {
                if (((MovimientoTarjeta)ctrlAP.Entidad).FechaCancelado.HasValue && !string.IsNullOrEmpty(this.dfFechaCancelado.Text))
                {
                    CajaAlerta.Mostrar("No se puede modificar Movimientos que estan Cancelados.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        this.ctrlAP.LanzarEventoDeshacer(this.ctrlAP.Entidad);
                        this.PonerFechayHoradeCancelacion();
                        this.txtFolio.Foco(0);
                    });
                }
            }
        }

        /// <summary>
        /// Sets _seleccionoCodigoTarjeta before fetching the card, so a following
        /// InicarNuevoRegistro moves focus to the folio box.
        /// </summary>
        void txtTarjeta_OnControlAdelante(object sender, EventArgs e)
        {
            this._seleccionoCodigoTarjeta = true;
            this.BuscarDatosTarjetaPuntos();
        }

        /// <summary>
        /// Opens the generic article search for the given box. A chosen article writes its key into
        /// the box, and closing the window refocuses the box and clears _buscandoArticulo, which
        /// lets the next cell edit start another lookup.
        /// </summary>
        void ObtenerBusquedaArticulos(CajaTexto txtArticulo)
        {
            string filtroTipo = "";

            AdministradorPersistencia ApArticulo = new AdministradorPersistencia()
            {
                TipoEntidad = typeof(ArticuloServicio),
                TipoEntidadLista = typeof(ListaArticuloServicio),
                PropiedadClave = "Clave"
            };

            ApArticulo.ResultadoBusqueda += new EventHandler((s, a) =>
            {
                ArticuloServicio result = (ArticuloServicio)ApArticulo.Entidad;

                txtArticulo.Text = result.Clave;
            });
            BusquedaGenerica b = new BusquedaGenerica(ApArticulo, txtArticulo.Valor);
            b.Closed += new EventHandler((s, a) =>
            {
                txtArticulo.Foco(250);
                _buscandoArticulo = false;
            });
            b.FiltroTipo = filtroTipo;
            b.Icono = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute)) };
            b.NombreArchivoExcel = "Articulos/Servicios";
            ListaColumnaBusqueda lista = new ListaColumnaBusqueda();
            // The Id column is mapped with width 0, so it is available to the search without
            // taking space; the other columns show key, name, unit, class, account, type, line and
            // extra codes.
            lista.Add(new ColumnaBusqueda() { PropiedadMapeo = "Id", Alineacion = TextAlignment.Center, Ancho = 0 , Encabezado = "Id" });
            lista.Add(new ColumnaBusqueda() { PropiedadMapeo = "Clave", Alineacion = TextAlignment.Left, Encabezado = "Artículo/Servicio", Ancho = 65 });
            lista.Add(new ColumnaBusqueda() { PropiedadMapeo = "Nombre", Alineacion = TextAlignment.Left, Encabezado = "Nombre", Ancho = 300 });
            lista.Add(new ColumnaBusqueda() { PropiedadMapeo = "UnidadMedidaCompra.Abreviacion", Alineacion = TextAlignment.Left, Encabezado = "U.M.", Ancho = 50 });
            lista.Add(new ColumnaBusqueda() { PropiedadMapeo = "ClaseArticulo.Nombre", Alineacion = TextAlignment.Left, Encabezado = "Clase", Ancho = 80 });
            lista.Add(new ColumnaBusqueda() { PropiedadMapeo = "CuentaSAInventario.Nombre", Alineacion = TextAlignment.Left, Encabezado = "Cuenta SA de Inventario", Ancho = 80 });
            lista.Add(new ColumnaBusqueda() { PropiedadMapeo = "TipoArticulo.Nombre", Alineacion = TextAlignment.Left, Encabezado = "Tipo", Ancho = 80 });
            lista.Add(new ColumnaBusqueda() { PropiedadMapeo = "Linea.LineaImpresion", Alineacion = TextAlignment.Left, Encabezado = "Línea", Ancho = 120 });
            lista.Add(new ColumnaBusqueda() { PropiedadMapeo = "CodigosExtras", Alineacion = TextAlignment.Left, Encabezado = "Códigos Extras", Ancho = 100 });
            b.Columnas = lista;

            b.Show();
        }

        /// <summary>
        /// Sets ctrlAP to manage MovimientoTarjeta entities keyed by Folio from txtFolio and
        /// attaches the save and search events. It also sets the grid's row types and wires the
        /// grid, date, folio, combo and card events. Must run before the grid is used, because the
        /// grid needs its row types.
        /// </summary>
        void InicializarAP()
        {
            this.ctrlAP.Busy = busy_CanjePuntos;
            this.ctrlAP.TipoEntidad = typeof(MovimientoTarjeta);
            this.ctrlAP.TipoEntidadLista = typeof(ListaMovimientoTarjeta);
            this.ctrlAP.PropiedadClave = "Folio";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            // Lists the controls that form the key together with the folio, each with a flag;
            // InicializaMovimiento later replaces this list with one without the card box.
            this.ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|txtTarjetadePuntos,false";
            this.ctrlAP.ControlClave = "txtFolio";
            ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) =>
            {
            });
            // The handler for the next-key result is empty, so only ResultadoBusqueda reacts to
            // ctrlAP lookups.
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            //******************************************************************************
            gridDetalleMID.TipoEntidadCaptura = typeof(MovimientosTarjetaDetalle);
            gridDetalleMID.TipoEntidadCapturaLista = typeof(ListaMovimientosTarjetaDetalle);
            this.gridDetalleMID.ControlAnterior = this.txtFolio;
            gridDetalleMID.EditorKeyDown += new KeyEventHandler(gridDetalleMID_EditorKeyDown);
            gridDetalleMID.DespuesEliminarRegistro += new EventHandler(gridDetalleMID_DespuesEliminarRegistro);
            gridDetalleMID.FinEdicionCelda += new EventHandler(gridDetalleMID_FinEdicionCelda);
            gridDetalleMID.InicioEdicion += new EventHandler(gridDetalleMID_InicioEdicion);
            gridDetalleMID.FinEdicionRenglon += new EventHandler(gridDetalleMID_FinEdicionRenglon);
            gridDetalleMID.CeldaLostFocus += new EventHandler(gridDetalleMID_CeldaLostFocus);
            this.dfFecha.OnControlAdelante += new EventHandler(dfFecha_OnControlAdelante);
            this.txtFolio.OnControlAdelante += new EventHandler(txtFolio_OnControlAdelante);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
            txtTarjetadePuntos.OnControlAdelante += new EventHandler(txtTarjeta_OnControlAdelante);
        }

        void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            VerificarComparteCatalogos();
        }

        /// <summary>
        /// Looks up the movement for company, branch, date and folio. It validates the inputs,
        /// stores a snapshot of them and posts the request. A response without a message is bound
        /// as the current movement; a response with a message leads to the date box or to a
        /// next-folio request, depending on where the search started.
        /// </summary>
        void buscarMovimientoPorFolio()
        {

            // Rejects an empty date box and the specific date text compared here before reading
            // the date value.
            if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    dfFecha.Foco(80);
                });
                return;
            }

            ///****VARIABLES HCER GLOBREALES PARA LA BUSQUEDA DEL MOVIMIENTO*/
            this._pidEmpresa = cboEmpresa.SelectedId;
            // The snapshot is taken before the request because binding the response entity can
            // overwrite the controls; the new-movement branch restores them from these fields.
            this._pidSucursal = cboSucursal.SelectedId;
            this._pfechas = this.dfFecha.Fecha.Value;
            _pFolio = this.txtFolio.Text;
            /***********************************************************/


            DateTime fecha = System.DateTime.Now;
            // Uses the box's date when present; otherwise it writes the current time back into the
            // box.
            if (dfFecha.Fecha.HasValue)
            {
                fecha = dfFecha.Fecha.Value;
            }
            else
            {
                dfFecha.Fecha = System.DateTime.Now;
            }

            // Checks run in this order: company, branch, folio (empty or "0"), date. Each failure
            // shows a message, focuses the control and stops.
            if (_pidEmpresa == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboEmpresa.Foco(10);
                });
                return;
            }
            if (_pidSucursal == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboSucursal.Foco(10);
                });
                return;
            }
            if (string.IsNullOrEmpty(_pFolio) || _pFolio == "0")
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtFolio.Foco(10);
                });
                return;
            }
            if (string.IsNullOrEmpty(dfFecha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Fecha", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.dfFecha.Foco(10);
                });
                return;
            }

            busy_CanjePuntos.IsBusy = true;
            // The folio goes through int.Parse, so it must be numeric; the date is sent as
            // yyyy-MM-dd.
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Crm/ObtenerMovimientoTarjetaPorPropiedades",
                Params = new Dictionary<string, object>() { 
                { "idEmpresa", cboEmpresa.SelectedId }, 
                { "idSucursal", cboSucursal.SelectedId }, 
                { "fecha", fecha.ToString("yyyy-MM-dd") }, 
                { "folio", int.Parse(txtFolio.Text) } },


                AjaxResponse = (s, a) =>
                {
                    // The body is first read as a ServerResult; an empty message means the same
                    // body is a MovimientoTarjeta.
                    ServerResult rr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (string.IsNullOrEmpty(rr.message))
                    {
                        MovimientoTarjeta mi = (MovimientoTarjeta)JsonManager.ConvertJsonToObject(typeof(MovimientoTarjeta), a.Result);
                        if (mi.Observaciones != null)
                        {
                            // The server writes double quotes in observations as the token
                            // _comilla_, which is turned back into a quote here.
                            mi.Observaciones = mi.Observaciones.Replace("_comilla_", "\"");
                        }

                        ctrlAP.Entidad = mi;
                        // IdAnterior keeps the loaded Id for ctrlAP's navigation.
                        if (((MovimientoTarjeta)ctrlAP.Entidad).Id != 0)
                        {
                            ctrlAP.IdAnterior = ((MovimientoTarjeta)ctrlAP.Entidad).Id;
                        }
                        this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        // A missing detail list is replaced with an empty one so the grid always
                        // has a source bound to the entity.
                        if (mi.MovimientosDetalle == null)
                        {
                            mi.MovimientosDetalle = new ListaMovimientosTarjetaDetalle();
                        }
                        this.gridDetalleMID.FuenteDatos = mi.MovimientosDetalle;
                        this.QuienCapturoMovimiento();
                        this.PonerFechayHoradeCancelacion();
                        // Id not 0 means a saved movement: the page shows its hour, hides the new
                        // button, shows the cancelled marker if needed and recomputes totals,
                        // which locks the grid.
                        if (mi.Id != 0)
                        {
                            PonerlaHoraMovimiento();
                            ctrlAP.OcultarNuevo();
                            MostrarOcultarTextoCancelado(mi);
                            CalcularTotales();
                        }
                        else
                        {
                            // Id 0 means the folio is free: the snapshot goes back into the
                            // controls, totals are cleared and focus moves to the card box to
                            // start capturing.
                            PonerlaHoraMovimiento();
                            this.PonerFechayHoradeCancelacion();
                            ctrlAP.MostrarNuevo();
                            cboEmpresa.SelectedId = _pidEmpresa;
                            cboSucursal.SelectedId = _pidSucursal;
                            txtTarjetadePuntos.Text = _pCodigoTarjeta;
                            dfFecha.Fecha = _pfechas;
                            txtFolio.Text = _pFolio;
                            this.LimpiarTotalesPantalla();

                            this.txtTarjetadePuntos.Foco(10);
                        }
                        // A search started from the folio box opens grid row 1 for editing once.
                        if (_clave)
                        {
                            gridDetalleMID.IniciarEdicion(1);
                            _clave = false;
                        }
                        // The snapshot is cleared after use, so later requests take a fresh one.
                        this._pidEmpresa = 0;
                        this._pidSucursal = 0;
                        this._pCodigoTarjeta = "";
                        this._pfechas = System.DateTime.Now;
                        this._pFolio = "";
                        busy_CanjePuntos.IsBusy = false;
                        // A search started from the date box moves focus to the button bar after
                        // 500 ms; any other search moves it to the date box.
                        if (_esFecha)
                        {
                            int tiempoPromedio = 500;
                            Tools.TimerUnaSolaVez(tiempoPromedio, (sas, asa) =>
                            {
                                this.PaginaBase.ObtenerBarraBotones().Focus();
                                this.PaginaBase.ObtenerBarraBotones().EnviarFoco();
                            });
                        }
                        else
                        {
                            this.dfFecha.Foco(20);
                        }
                    }
                    else
                    {
                        // The server returned a message. From the folio box, the user is sent to
                        // the date; from the date box, a new movement is prepared with the next
                        // free folio.
                        if (_clave && !_esFecha)
                        {
                            dfFecha.Foco(30);
                            busy_CanjePuntos.IsBusy = false;
                        }
                        else
                        {
                            BuscarSiguienteFolio();
                            busy_CanjePuntos.IsBusy = false;
                        }
                    }
                }
            };
            request.Request();
        }

        /// <summary>
        /// Asks the server for the next folio for company, branch and date, writes it into the
        /// folio box and starts a new record. esNuevoManual true makes InicarNuevoRegistro use the
        /// current time instead of the snapshot date.
        /// </summary>
        void BuscarSiguienteFolio(bool esNuevoManual = false)
        {
            if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    dfFecha.Foco(80);
                });
                return;
            }

            ///****VARIABLES HCER GLOBREALES PARA LA BUSQUEDA DEL MOVIMIENTO*/
            this._pidEmpresa = cboEmpresa.SelectedId;
            this._pidSucursal = cboSucursal.SelectedId;
            // Without a date in the box, _pfechas keeps its earlier value; the request below still
            // reads dfFecha.Fecha.Value.
            if (dfFecha.Fecha.HasValue)
            {
                this._pfechas = this.dfFecha.Fecha.Value;
            }
            _pFolio = this.txtFolio.Text;
            /***********************************************************/

            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Crm/ObtenerSiguienteFolioMovimientoTarjetasSL",
                Params = new Dictionary<string, object>() { 
                { "idEmpresa", cboEmpresa.SelectedId }, 
                { "idSucursal", cboSucursal.SelectedId }, 
                { "fecha", dfFecha.Fecha.Value.ToString("yyyy-MM-dd") }},
                AjaxResponse = (s, a) =>
                {
                    // The response text is written into the box as it arrives, unlike
                    // InicializaMovimiento, which first deserializes it as a JSON string.
                    txtFolio.Text = a.Result;
                    this.InicarNuevoRegistro(esNuevoManual);
                    busy_CanjePuntos.IsBusy = false;
                    this.QuienCapturoMovimiento();
                }
            };
            request.Request();
        }

        /// <summary>
        /// Replaces the entity with a blank movement bound to the grid and switches the page to
        /// new-record mode. It restores the snapshot or sets today's date, clears observations,
        /// hour, totals and cancellation fields, and then chooses the next focus target.
        /// </summary>
        void InicarNuevoRegistro(bool esNuevoManual = false)
        {
            ctrlAP.Entidad = new MovimientoTarjeta();
            // The grid edits the entity's own detail list, so captured rows end up in
            // MovimientosDetalle.
            this.gridDetalleMID.FuenteDatos = ((MovimientoTarjeta)ctrlAP.Entidad).MovimientosDetalle;
            ctrlAP.MostrarNuevo();
            PaginaBase.EsNuevoRegistro = true;
            // Automatic starts put back the company, branch, card and date saved before the
            // request; a manual new record only resets the date to now.
            if (!esNuevoManual)
            {
                cboEmpresa.SelectedId = _pidEmpresa;
                cboSucursal.SelectedId = _pidSucursal;
                 txtTarjetadePuntos.Text = _pCodigoTarjeta;
                dfFecha.Fecha = _pfechas;
            }
            else {
                dfFecha.Fecha = System.DateTime.Now;
            }
            txtObservaciones.Text = string.Empty;
            txtHora.Hora = null;
            this.LimpiarTotalesPantalla();
            this.PonerFechayHoradeCancelacion();
            MostrarOcultarTextoCancelado((MovimientoTarjeta)ctrlAP.Entidad);

            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            // When the new record comes from a folio or date search or from the new button, the
            // grid opens row 1 and the origin flags are cleared. Otherwise only a confirmed card
            // box moves focus to the folio box.
            if (_clave || _esFecha || esNuevoManual)
            {
                this.gridDetalleMID.IsEnabled = true;
                gridDetalleMID.Habilitar = true;
                gridDetalleMID.Foco(100);
                gridDetalleMID.IniciarEdicion(1);
                this.txtObservaciones.EsSoloLectura = false;
                _clave = false;
                _esFecha = false;
            }
            else
            {
                if (_seleccionoCodigoTarjeta)
                {
                    _seleccionoCodigoTarjeta = false;
                    this.txtFolio.Foco(100);
                }
            }
        }

        /// <summary>
        /// Prepares the first blank movement: it sets the company and today's date and, when the
        /// company resolves to an item, reloads its branches. Inside that callback it sets the
        /// branch, makes the bound movement the ctrlAP entity and asks for the next folio.
        /// </summary>
        private void InicializaMovimiento(int Empresa, int Sucursal, DateTime Fecha)
        {
            cboEmpresa.SelectedId = Empresa;
            DateTime fechaActual = System.DateTime.Now;
            dfFecha.Fecha = System.DateTime.Now;
            if (cboEmpresa.SelectedItem != null)
            {
                cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), new EventHandler((sss, aaa) =>
                {
                    cboSucursal.SelectedId = Sucursal;
                    // From here the key is company and branch only, without the card box.
                    ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true";
                    ctrlAP.Entidad = this.LayoutRoot_Fuente.DataContext;
                    busy_CanjePuntos.IsBusy = true;
                    ctrlAP.IdAnterior = 0;
                    ((MovimientoTarjeta)this.LayoutRoot_Fuente.DataContext).Fecha = System.DateTime.Now;
                    AjaxRequest request = new AjaxRequest()
                    {
                        Uri = "Crm/ObtenerSiguienteFolioMovimientoTarjetasSL",
                        Params = new Dictionary<string, object>() { 
                { "idEmpresa", cboEmpresa.SelectedId }, 
                { "idSucursal", cboSucursal.SelectedId }, 
                { "fecha", dfFecha.Fecha.Value.ToString("yyyy-MM-dd") }},
                        AjaxResponse = (s, a) =>
                        {
                            busy_CanjePuntos.IsBusy = false;
                            // The folio arrives as a JSON string; a null result starts numbering
                            // at 1.
                            if (a.Result != null)
                            {
                                txtFolio.Text = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);
                            }
                            else
                            {
                                txtFolio.Text = "1";
                            }
                        }
                    };
                    request.Request();
                    // Focus and totals run right after the request is sent, without waiting for
                    // the folio to arrive.
                    txtFolio.Foco(700);
                    this.CalcularTotales();
                    txtFolio.Foco(700);
                }), null, "0");
            }
        }

        private void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Tarjeta/ObtenerExistenciaArticulo",
                Params = new Dictionary<string, object>() { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "idCuentaInventario", idCuentaInventario }, { "idArticulo", idArticulo }, { "consultarCantidadProceso", false } }
            };

            request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
              {
                  if (a.Error == null)
                  {
                  }
              });
            request.Request();
        }

        private void CargarTipoCosteo(long idArticulo)
        {
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Tarjeta/ObtenerTipoCostoArticulo",
                Params = new Dictionary<string, object>() { { "idArticulo", idArticulo } }
            };

            request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                if (a.Error == null)
                {
                    var maneja = (Enumeraciones.enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(Enumeraciones.enumTipoCosteoArticulo), a.Result);
                    if (maneja != Enumeraciones.enumTipoCosteoArticulo.Estandar)
                    {

                    }
                }
            });
            request.Request();
        }

        private void ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Tarjeta/ObtenerCostoFinal",
                Params = new Dictionary<string, object>() { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "idCuentaInventario", idCuentaInventario }, { "idArticulo", idArticulo } }
            };

            request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                if (a.Error == null)
                {
                }
            });
            request.Request();
        }

        /// <summary>
        /// Shows the movement's date as its hour. When the entity's short date text equals the
        /// literal checked here, the current time is shown instead.
        /// </summary>
        void PonerlaHoraMovimiento()
        {
            if (((MovimientoTarjeta)ctrlAP.Entidad).Fecha.ToShortDateString() != "01/01/0001")
            {
                txtHora.Hora = ((MovimientoTarjeta)ctrlAP.Entidad).Fecha;
            }
            else
            {
                txtHora.Hora = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Copies the stored cancellation date and time into the cancellation boxes. A missing
        /// value, or one whose short date equals the checked literal, clears both boxes.
        /// </summary>
        void PonerFechayHoradeCancelacion()
        {
            if (((MovimientoTarjeta)ctrlAP.Entidad).FechaCancelado.HasValue)
            {
                if (((MovimientoTarjeta)ctrlAP.Entidad).FechaCancelado.Value.ToShortDateString() != "01/01/0001")
                {
                    dfFechaCancelado.Fecha = ((MovimientoTarjeta)ctrlAP.Entidad).FechaCancelado.Value;
                    txtHoraCancelacion.Hora = ((MovimientoTarjeta)ctrlAP.Entidad).FechaCancelado.Value;
                }
                else
                {
                    txtHoraCancelacion.Hora = null;
                    dfFechaCancelado.Fecha = null;
                }
            }
            else
            {
                txtHoraCancelacion.Hora = null;
                dfFechaCancelado.Fecha = null;
            }
        }

        /// <summary>
        /// Handles the end of a cell edit. Column 0 starts the article lookup unless one is already
        /// running; column 3 takes the typed quantity, stores it on the selected row and, when it
        /// is above 0, sets the row's total points to unit points times quantity.
        /// </summary>
        void TerminaEdicionCelda(object sender)
        {
            if (((object[])sender)[1].ToString() == "0" && !_buscandoArticulo)
            {

                BuscarArticuloCapturado();
            }
            if (((object[])sender)[1].ToString() == "3")
            {
                object obj = ((object[])sender)[0];
                Type t = obj.GetType();
                if (t.Equals(typeof(CajaTexto)))
                {
                    CajaTexto txtCompraMultiple = (CajaTexto)obj;

                    //valPuntos
                    string txtValorPuntos = ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text;
                    // Unit points are read from the label in column 4 after removing group
                    // separators, so 1,500 becomes 1500; an empty label counts as 0.
                    int ValorPuntos = 0;
                    txtValorPuntos = txtValorPuntos.Replace(",", "");
                    if (!string.IsNullOrEmpty(txtValorPuntos))
                    {
                        ValorPuntos = int.Parse(txtValorPuntos);
                    }
                    //txtCantidadPremio
                    string txtCantidadPremio = txtCompraMultiple.Text;
                    int CantidadPremio = 0;
                    if (!string.IsNullOrEmpty(txtCantidadPremio))
                    {
                        CantidadPremio = int.Parse(txtCantidadPremio);
                    }

                    this.ObtenerItemSeleccionado().Cantidad = CantidadPremio;
                    busy_CanjePuntos.IsBusy = false;
                    this.HabilitadesHabilitaColumnasGrid(true);
                    // Example: 1500 unit points and quantity 3 give TotalPuntos 4500, shown as
                    // 4,500.00. A quantity of 0 leaves the row's earlier total unchanged.
                    if (CantidadPremio > 0)
                    {
                        decimal totalPuntosenGrid = (decimal)(ValorPuntos * CantidadPremio);
                        this.ObtenerItemSeleccionado().TotalPuntos = totalPuntosenGrid;
                        ((Etiqueta)gridDetalleMID.ObtenerControlColumna(5)).Text = totalPuntosenGrid.ToString("#,##0.00");
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the key typed in column 0. It applies the capture mask, fetches the article for
        /// the company and branch, fills the row's name, key and article, then asks for the
        /// article's points and fills unit and total points. An unknown key opens the article
        /// search, and the key "0" or an empty one shows a message instead.
        /// </summary>
        void BuscarArticuloCapturado()
        {
            // Marks a lookup as running so TerminaEdicionCelda does not start another one.
            this._buscandoArticulo = true;
            this.HabilitadesHabilitaColumnasGrid(false);
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text.Trim();
            if (((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text != "")
            {
                // The key "0" is rejected here along with empty text and goes to the messages
                // below.
                if (((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text != "0" && ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text != "")
                {

                    ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(0)).Text = ServiciosArticulo.ArmarClaveFromMascara(((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(0)).Text, this._mascaraCapturaClave);

                    busy_CanjePuntos.IsBusy = true;
                    AjaxRequest request = new AjaxRequest()
                    {
                        Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                        Params = new Dictionary<string, object>() { 
                        { "clave", ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text }, 
                        { "empresa", cboEmpresa.SelectedId },
                        { "sucursal", cboSucursal.SelectedId },
                        { "idCliente", 0 },
                        { "esTraspaso", false } }
                    };
                    request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            ArticuloDTO articuloDTO = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);
                            if (articuloDTO != null)
                            {
                                // A non-null Baja marks the article as withdrawn. A message is
                                // shown, and column 1 is re-enabled and focused when it closes.
                                if (articuloDTO.InformacionGenerica.Baja != null)
                                {
                                    busy_CanjePuntos.IsBusy = false;
                                    this.HabilitadesHabilitaColumnasGrid(true);
                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = false;
                                    ////Mostrar mensaje
                                    CajaAlerta.Mostrar("El Artículo/Servicio [" + articuloDTO.Clave + "] capturado esta dado de BAJA y no puede ser utilizado en esta captura.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ar, sw) =>
                                    {
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = true;
                                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Foco(100);
                                        this._buscandoArticulo = false;
                                    });
                                }
                                ((Etiqueta)gridDetalleMID.ObtenerControlColumna(1)).Text = articuloDTO.Nombre;
                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Text = articuloDTO.Clave;
                                // The article is stored on the page and on the selected row, so
                                // the stock popup and the save use it.
                                this._articuloConversion = articuloDTO;
                                this.ObtenerItemSeleccionado().Articulo = articuloDTO;
                                int id_Empresa = cboEmpresa.SelectedId;
                                int id_Sucursal = cboSucursal.SelectedId;

                                // The second request returns the article's points for the selected
                                // company and branch.
                                AjaxRequest request2 = new AjaxRequest()
                                {
                                    Uri = "Crm/ObtenerPuntosPorArticulo",
                                    Params = new Dictionary<string, object>() {{ "idEmpresa", id_Empresa },{ "idSucursal", id_Sucursal },{"idArticulo", articuloDTO.Id }}
                                };
                                request2.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((ss, aa) =>
                                {
                                    // The text Error means the article cannot be exchanged for
                                    // points. Any other body is read as an int, and only a
                                    // positive value is applied to the row.
                                    if (aa.Result != "Error")
                                    {
                                        int valPuntos = (int)JsonManager.ConvertJsonToObject(typeof(int), aa.Result);
                                        if (valPuntos > 0)
                                        {
                                            this.ObtenerItemSeleccionado().PuntosUnitario = (decimal)valPuntos;
                                            ((Etiqueta)gridDetalleMID.ObtenerControlColumna(4)).Text = valPuntos.ToString("#,##0");


                                            string txtCantidadPremio = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(3)).Text;
                                            int CantidadPremio = 0;
                                            if (!string.IsNullOrEmpty(txtCantidadPremio))
                                            {
                                                CantidadPremio = int.Parse(txtCantidadPremio);
                                            }

                                            this.ObtenerItemSeleccionado().Cantidad = CantidadPremio;
                                            busy_CanjePuntos.IsBusy = false;
                                            this.HabilitadesHabilitaColumnasGrid(true);
                                            // Same product as TerminaEdicionCelda: 200 points with
                                            // quantity 2 give 400, shown as 400.00. The focus then
                                            // moves to column 2.
                                            if (CantidadPremio > 0)
                                            {
                                                decimal totalPuntosenGrid = (decimal)(valPuntos * CantidadPremio);
                                                this.ObtenerItemSeleccionado().TotalPuntos = totalPuntosenGrid;
                                                ((Etiqueta)gridDetalleMID.ObtenerControlColumna(5)).Text = totalPuntosenGrid.ToString("#,##0.00");
                                            }


                                           

                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(2)).Foco(100);
                                        }
                                    }
                                    else
                                    {
                                        string txtMensaje = "El Articulo no esta en la lista de Articulos Canjeables por puntos o no tiene asignado puntos";
                                        CajaAlerta.Mostrar(txtMensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                        {
                                            busy_CanjePuntos.IsBusy = false;
                                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(10);
                                        });
                                    }

                                });
                                request2.Request();

                            }

                            this._buscandoArticulo = false;
                        }
                        else
                        {
                            // An empty response means the key was not found; the article search
                            // opens on column 0 so the user can pick one.
                            busy_CanjePuntos.IsBusy = false;
                            this.ObtenerBusquedaArticulos((CajaTexto)gridDetalleMID.ObtenerControlColumna(0));
                        }
                    });
                    request.Request();
                    // _buscandoArticulo is also cleared one second after the request is sent,
                    // whether or not a response has arrived.
                    int tiempoPromedio = 1000;
                    Tools.TimerUnaSolaVez(tiempoPromedio, (snd, argu) =>
                    {
                        this._buscandoArticulo = false;
                    });
                }
                else
                {
                    // For the key "0", the message depends on column 1: with text there the key is
                    // called invalid, and without text a key is requested. The flag is cleared
                    // when the message closes.
                    if (((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text != "")
                    {
                        busy_CanjePuntos.IsBusy = false;
                        this.HabilitadesHabilitaColumnasGrid(true);
                        CajaAlerta.Mostrar("La Clave capturada del Artículo/Servicio no es válida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ar, sw) =>
                        {
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Foco(100);
                            this._buscandoArticulo = false;
                        });
                    }
                    else
                    {
                        busy_CanjePuntos.IsBusy = false;
                        this.HabilitadesHabilitaColumnasGrid(true);
                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = false;
                        CajaAlerta.Mostrar("Debe capturar una clave de Artículo/Servicio.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ar, sw) =>
                        {
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = true;
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Foco(100);
                            this._buscandoArticulo = false;
                        });
                    }
                }
            }
            else
            {
                this._buscandoArticulo = false;
            }
        }

        /// <summary>
        /// Only the points total is cleared; rows and card boxes are left as they are.
        /// </summary>
        private void LimpiarTotalesPantalla()
        {
            txtTotalPuntos.Text = String.Empty;
        }

        /// <summary>
        /// Returns the grid's selected item cast to a detail row.
        /// </summary>
        private MovimientosTarjetaDetalle ObtenerItemSeleccionado()
        {
            return (MovimientosTarjetaDetalle)gridDetalleMID.ItemSeleccionado;
        }

        /// <summary>
        /// Serializes identified articles into one string. Records are separated by ~ and fields by
        /// ¬: Id, costing id, entry date, exit date, serial, customs id, customs document number,
        /// customs document date, customs office and customs agency. With esSalida true, the
        /// customs fields stay empty. Example: one item with Id 5 and no other data gives 5
        /// followed by nine ¬ separators. An empty list gives an empty string.
        /// </summary>
        private string ObtenerCadenaArticuloIdentificado(ListaArticuloIdentificado lista, bool esSalida = false)
        {
            StringBuilder sb = new StringBuilder();
            string cadenaArticulos = string.Empty;
            foreach (ArticuloIdentificado item in lista)
            {
                string facheEntrada = "";
                string fecheSalida = "";
                string NoPedimento = "";
                string aduana = "";
                string agenciaAduanal = "";
                string fechaPedimento = "";
                string idArticuloCosteo = string.Empty;
                string idInformacionAduanera = string.Empty;
                if (item.IdArticuloCosteoId != 0)
                    idArticuloCosteo = item.IdArticuloCosteoId.ToString();
                if (!esSalida)
                {
                    if (item.IdInformacionAduanera != null)
                    {
                        idInformacionAduanera = item.IdInformacionAduanera.Id.ToString();
                        NoPedimento = item.IdInformacionAduanera.NumeroPedimento.ToString();
                        aduana = item.IdInformacionAduanera.Aduana;
                        agenciaAduanal = item.IdInformacionAduanera.AgenciaAduanal;
                        if (item.IdInformacionAduanera.FechaPedimento != null)
                        {
                            // Dates are written as yyyy/MM/dd HH:mm:ss.
                            fechaPedimento = Convert.ToDateTime(item.IdInformacionAduanera.FechaPedimento).ToString("yyyy/MM/dd HH:mm:ss");
                        }
                    }
                }
                if (item.FechaEntrada != null)
                {
                    facheEntrada = Convert.ToDateTime(item.FechaEntrada).ToString("yyyy/MM/dd HH:mm:ss");
                }
                if (item.FechaSalida != null)
                {
                    fecheSalida = Convert.ToDateTime(item.FechaSalida).ToString("yyyy/MM/dd HH:mm:ss");
                }

                sb.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}~", item.Id.ToString(), idArticuloCosteo, facheEntrada, fecheSalida, item.Serie, idInformacionAduanera, NoPedimento, fechaPedimento, aduana, agenciaAduanal));

            }
            cadenaArticulos = sb.ToString();
            if (!string.IsNullOrEmpty(cadenaArticulos))
            {
                // Removes the trailing record separator left by the last item.
                cadenaArticulos = cadenaArticulos.Substring(0, cadenaArticulos.Length - 1);
            }
            return string.Format("{0}", cadenaArticulos);
        }

        /// <summary>
        /// Serializes customs records as Id¬quantity joined by ~, with an empty quantity when it is
        /// 0. Example: Id 3 with quantity 2 and Id 4 with quantity 0 give 3¬2~4¬. An empty list
        /// gives an empty string.
        /// </summary>
        private string ObtenerCadenaPedimentos(ListaInformacionAduanera lista)
        {
            StringBuilder sb = new StringBuilder();
            string cadenaArticulos = string.Empty;
            foreach (InformacionAduanera item in lista)
            {
                string cantidad = "";
                string idArticuloCosteo = string.Empty;
                string idInformacionAduanera = string.Empty;
                if (item.IdArticuloCosteoId != 0)
                    idArticuloCosteo = item.IdArticuloCosteoId.ToString();
                if (item.Id != 0)
                    idInformacionAduanera = item.Id.ToString();
                if (item.CantidadMovimientoActual != 0)
                {
                    cantidad = item.CantidadMovimientoActual.ToString();
                }
                sb.Append(string.Format("{0}¬{1}~", item.Id.ToString(), cantidad));

            }
            cadenaArticulos = sb.ToString();
            if (!string.IsNullOrEmpty(cadenaArticulos))
            {
                cadenaArticulos = cadenaArticulos.Substring(0, cadenaArticulos.Length - 1);
            }
            return string.Format("{0}", cadenaArticulos);
        }

        #region Verificar si comparten catalagos, empresa y sucursal
        /*Modificaciones CRM*/
        public void VerificarModulosEmpresa()
        {
            // Sets _manejaModuloCRM asynchronously according to whether the selected company has
            // the CRM module.
            ServiciosEmpresa.VerificarModuloEmpresa(cboEmpresa.SelectedId, Enumeraciones.enumModulosEmpresa.CRM, (s, a) => { this._manejaModuloCRM = (bool)s; });
        }
        #endregion

        /// <summary>
        /// Called with false before an article lookup and with true after it.
        /// </summary>
        void HabilitadesHabilitaColumnasGrid(bool habilitar)
        {
        }

        /// <summary>
        /// Sends the movement to the server. The bar, grid and observations are locked while the
        /// save runs. A movement dated before the user's minimum process date is rejected.
        /// Otherwise a new movement, or one flagged for modification, is serialized and posted, and
        /// the response replaces the bound entity. Other movements only get the bar and grid back.
        /// </summary>
        void GuardarMovimientodeTarjeta()
        {
            ((Control)PaginaBase.ObtenerBarraBotones()).IsEnabled = false;
            ((Control)this.gridDetalleMID).IsEnabled = false;
            txtObservaciones.EsSoloLectura = true;
            // _saving prevents a second post while one is pending; it is cleared in each response
            // branch.
            if (!_saving)
            {

                //Verificar fecha mínima de proceso
                if (Principal.PermisosUsuario.FechaMinimaProceso != null)
                {
                    //Verificar que no sea un movimiento anterior a la fecha mínima de proceso
                    if (dfFecha.Fecha < Principal.PermisosUsuario.FechaMinimaProceso)
                    {
                        CajaAlerta.Mostrar("La Fecha del movimiento es menor que la fecha mínima de proceso :[" + Principal.PermisosUsuario.FechaMinimaProceso.Value.ToShortDateString() + "]", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (aa, gg) =>
                        {
                            this.dfFecha.Foco(100);
                            ((Control)this.PaginaBase.ObtenerBarraBotones()).IsEnabled = true;
                            ((Control)this.gridDetalleMID).IsEnabled = true;
                            txtObservaciones.EsSoloLectura = false;
                        });
                        return;
                    }
                }
                // Set only after the minimum-date check passes, so a rejected date does not leave
                // the flag on.
                this._saving = true;

                //Verificar si es nuevo registro o se desea ALTARARLO
                if (((MovimientoTarjeta)ctrlAP.Entidad).Id == 0 ||
                    (((MovimientoTarjeta)ctrlAP.Entidad).Id != 0 && this._modificaRegistros == true))
                {
                    this._modificaRegistros = false;
                    // The whole entity, header and rows, is sent as one JSON parameter.
                    string request = JsonManager.ConvertObjectToJSON((MovimientoTarjeta)ctrlAP.Entidad);
                    busy_CanjePuntos.IsBusy = true;
                    AjaxRequest ajaxRequest = new AjaxRequest();

                    ajaxRequest.Uri = "Crm/SaveMovimientoTarjetaSL";
                    ajaxRequest.Params = new Dictionary<string, object>() { { "entidad", request } };
                    ajaxRequest.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(
                        (s, a) =>
                        {
                            var resp = new MovimientoTarjeta();
                            // Only a body that is exactly Error counts as a failure; any other
                            // body is read as the saved movement.
                            if (((string)a.Result).ToString() != "Error")
                            {
                                MovimientoTarjeta Entrada = (MovimientoTarjeta)JsonManager.ConvertJsonToObject(typeof(MovimientoTarjeta), ((string)a.Result).ToString());
                                if (Entrada.Observaciones != null)
                                {
                                    Entrada.Observaciones = Entrada.Observaciones.Replace("_comilla_", "\"");
                                }
                                this.ctrlAP.Entidad = Entrada;
                                if (((MovimientoTarjeta)ctrlAP.Entidad).Id != 0)
                                {
                                    this.ctrlAP.IdAnterior = ((MovimientoTarjeta)ctrlAP.Entidad).Id;
                                }

                                this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;
                                this.PonerlaHoraMovimiento();
                                PaginaBase BarraProspectos = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtFolio);
                                this.PonerFechayHoradeCancelacion();
                                BarraBotones barra = BarraProspectos.ObtenerBarraBotones();
                                barra.ModificarBarra(false);
                                this.ctrlAP.OcultarNuevo();
                                this._clave = false;
                                this._esFecha = false;

                                this._seleccionoCodigoTarjeta = false;
                                // The card is fetched again so the balance shown is the server's
                                // balance after the exchange.
                                this.BuscarDatosTarjetaPuntos();
                                // The draft is deleted once the movement is stored on the server.
                                IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);

                                busy_CanjePuntos.IsBusy = false;
                                this.MostrarOcultarTextoCancelado((MovimientoTarjeta)this.ctrlAP.Entidad);
                                if (!this._esSoloModificacion)
                                {
                                    // Example: the user saved with folio 15 but the server stored
                                    // folio 16; the message reports 16 and says 15 was already
                                    // used.
                                    if (this._folioAGrabar != 0 && this._folioAGrabar != ((MovimientoTarjeta)this.ctrlAP.Entidad).Folio)
                                    {
                                        string mensaje = "El Folio con el que se grabó el Movimiento es [ " + ((MovimientoTarjeta)this.ctrlAP.Entidad).Folio.ToString() + " ] \nDebido a que el Folio anterior [" + this._folioAGrabar.ToString() + "] ya fue utilizado";
                                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, null);
                                        this._folioAGrabar = 0;
                                    }
                                    this._esSoloModificacion = false;
                                }

                                // When the response has no rows, the entity gets an empty list and
                                // the bound movement keeps the rows shown in the grid.
                                if (((MovimientoTarjeta)ctrlAP.Entidad).MovimientosDetalle == null ||
                                    ((MovimientoTarjeta)ctrlAP.Entidad).MovimientosDetalle.Count == 0)
                                {
                                    ((MovimientoTarjeta)ctrlAP.Entidad).MovimientosDetalle = new ListaMovimientosTarjetaDetalle();
                                    ((MovimientoTarjeta)this.LayoutRoot_Fuente.DataContext).MovimientosDetalle = gridDetalleMID.ObtenerListaDatos();

                                    for (int entrada = 0; entrada < ((MovimientoTarjeta)this.LayoutRoot_Fuente.DataContext).MovimientosDetalle.Count; entrada++)
                                    {
                                        if (((MovimientoTarjeta)this.LayoutRoot_Fuente.DataContext).UsuarioProceso == null)
                                        {
                                            ((MovimientoTarjeta)this.LayoutRoot_Fuente.DataContext).UsuarioProceso = new UsuarioDTO();
                                            ((MovimientoTarjeta)this.LayoutRoot_Fuente.DataContext).UsuarioProceso.Id = this.Principal.DatosConexion.idUsuario;
                                        }
                                    }
                                }
                                this._saving = false;
                                this._esSoloModificacion = false;
                                ((Control)this.gridDetalleMID).IsEnabled = true;
                                ((Control)this.PaginaBase.ObtenerBarraBotones()).IsEnabled = true;
                                this.ctrlAP.TotalRegistros();
                                // Passing true locks the grid, since the movement is now saved.
                                CalcularTotales(true);
                                this.QuienCapturoMovimiento();


                            }
                            else
                            {
                                busy_CanjePuntos.IsBusy = false;
                                this._saving = false;
                                this._esSoloModificacion = false;
                                ((Control)this.gridDetalleMID).IsEnabled = true;
                                ((Control)this.PaginaBase.ObtenerBarraBotones()).IsEnabled = true;
                                CajaAlerta.Mostrar(((string)a.Result).ToString(), enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);

                            }
                        });
                    ajaxRequest.Request();
                }
                else
                {
                    // Existing movement not flagged for modification: nothing is posted; the grid
                    // is re-enabled and the bar returned to view mode.
                    BarraBotones barra = PaginaBase.ObtenerBarraBotones();
                    ((Control)this.gridDetalleMID).IsEnabled = true;
                    barra.ModificarBarra(false);
                    this._saving = false;
                    busy_CanjePuntos.IsBusy = false;
                }
            }
            ((Control)this.gridDetalleMID).IsEnabled = true;
        }

        /// <summary>
        /// Cancels a saved, not yet cancelled movement using the date and hour typed in the
        /// cancellation boxes. The server's updated movement replaces the entity and shows the
        /// cancelled marker. A movement without an Id, or one already cancelled, gets a message and
        /// the bar returns to view mode.
        /// </summary>
        void CancelarMovimientode()
        {
            if (!_saving)
            {
                if (((MovimientoTarjeta)ctrlAP.Entidad).Id != 0 && !((MovimientoTarjeta)ctrlAP.Entidad).FechaCancelado.HasValue)
                {
                    if (esHoraValida(this.txtHoraCancelacion.Text) != true)
                    {
                        this.txtHoraCancelacion.Text = this.txtHoraCancelacion.Text;
                    }
                    _saving = true;
                    AjaxRequest request = new AjaxRequest()
                    {
                        Uri = "Crm/CancelMovimientoTarjetaSL",
                        Params = new Dictionary<string, object>() { 
                        { "IdMovimientoTarjeta", ((MovimientoTarjeta)ctrlAP.Entidad).Id }, 
                        { "fechaCancelado", dfFechaCancelado.Fecha.Value.ToString("yyyy-MM-dd") }, 
                        { "horaCancelado", txtHoraCancelacion.Text}}
                    };

                    request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        var resp = new MovimientoTarjeta();
                        // Any response containing Error anywhere is shown as a message, and the
                        // page state is left unchanged.
                        if (a.Result.IndexOf("Error") == -1)
                        {
                            MovimientoTarjeta mi = (MovimientoTarjeta)JsonManager.ConvertJsonToObject(typeof(MovimientoTarjeta), ((string)a.Result).ToString());
                            if (resp != null)
                            {
                                this.ctrlAP.Entidad = mi;
                                this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;
                                this.PonerlaHoraMovimiento();
                                this.PonerFechayHoradeCancelacion();
                                this.MostrarOcultarTextoCancelado((MovimientoTarjeta)this.ctrlAP.Entidad);
                                this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                _saving = false;
                            }
                        }
                        else
                        {
                            _saving = false;
                            CajaAlerta.Mostrar(((string)a.Result).ToString(), enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
                        }
                    });
                    request.Request();
                }
                else
                {
                    CajaAlerta.Mostrar("No se puede modificar Movimientos que estan Cancelados", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.txtFolio.Foco(0);
                    });
                    this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                }
            }
        }

        /// <summary>
        /// Tests for an HH:mm time anywhere in the text, since the pattern is not anchored.
        /// Examples: 23:59 matches; 12:345 matches through 12:34; 24:00 and 7:05 do not match,
        /// because the hour needs two digits from 00 to 23.
        /// </summary>
        public static bool esHoraValida(string hora)
        {
            Regex formato = new Regex(@"([0-1][0-9]|2[0-3]):[0-5][0-9]");
            Match match = formato.Match(hora);
            return match.Success;
        }

        /// <summary>
        /// Runs the cancelled marker's animation when the movement has a cancellation date and
        /// stops it otherwise.
        /// </summary>
        void MostrarOcultarTextoCancelado(MovimientoTarjeta mi)
        {
            if (mi.FechaCancelado.HasValue)
                this.txtCancelado.IniciarAnimacion();
            else
                this.txtCancelado.FinalizarAnimacion();
        }

        /// <summary>
        /// Offers to recover the JSON draft when the storage file has content. SI, in any case,
        /// reloads the draft as a new movement without a cancellation date, binds its rows, puts
        /// the bar in edit mode and recomputes totals. Any other answer deletes the file.
        /// </summary>
        void CargarUltimaCapturaNoGrabada()
        {
            string ultimaCaptura = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimaCaptura);
            MovimientoTarjeta ultimaCapturaMI = new MovimientoTarjeta();
            if (ultimaCaptura != "")
            {
                CajaAlerta.Mostrar("Hay una captura previa sin guardar, desea recuperarla?", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SiNo, (aa, jj) =>
                {
                    if (aa.ToString().ToUpper()=="SI")
                    {
                        // The file is read again inside the callback instead of reusing the text
                        // read above.
                        ultimaCapturaMI = (MovimientoTarjeta)JsonManager.ConvertJsonToObject(typeof(MovimientoTarjeta), IsolatedStorage.LeerArchivo(this._nombreArchivoUltimaCaptura));
                        this.ctrlAP.MostrarNuevo();
                        this.ctrlAP.Entidad = new MovimientoTarjeta();
                        this.ctrlAP.Entidad = ultimaCapturaMI;
                        this.LayoutRoot_Fuente.DataContext = (MovimientoTarjeta)this.ctrlAP.Entidad;
                        ((MovimientoTarjeta)ctrlAP.Entidad).FechaCancelado = null;
                        this.AsignarDatosaGridDetalle();
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        this.CalcularTotales();
                        this.PonerFechayHoradeCancelacion();
                        this.MostrarOcultarTextoCancelado((MovimientoTarjeta)this.ctrlAP.Entidad);
                    }
                    else
                    {
                        IsolatedStorage.BorrarArchivo(this._nombreArchivoUltimaCaptura);
                    }
                });
            }
        }

        /// <summary>
        /// Binds the grid to the entity's own detail list, so edits go straight into the movement.
        /// </summary>
        void AsignarDatosaGridDetalle()
        {
            ListaMovimientosTarjetaDetalle lista = ((MovimientoTarjeta)ctrlAP.Entidad).MovimientosDetalle;
            this.gridDetalleMID.FuenteDatos = (IEnumerable)lista;
        }

        /// <summary>
        /// Asks for confirmation only for a saved movement (Id above 0), whether or not it is
        /// cancelled; an answer other than Si returns focus to the folio box.
        /// </summary>
        void VerificarEliminarMovimiento()
        {
            MovimientoTarjeta objAuxiliar = new MovimientoTarjeta();
            objAuxiliar = new MovimientoTarjeta();
            objAuxiliar = (MovimientoTarjeta)ctrlAP.Entidad;
            if (objAuxiliar != null)
            {
                if (objAuxiliar.Id > 0)
                {
                    if (!objAuxiliar.FechaCancelado.HasValue)
                    {
                        CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                        {
                            if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                            {
                                return;
                            }
                            this.txtFolio.Foco(0);
                        });
                    }
                    else
                    {
                        CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                        {
                            if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                            {
                                return;
                            }
                            this.txtFolio.Foco(0);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// For a saved movement, shows a warning about the product stock history and, on Aceptar,
        /// runs the delete with the idUsuarioAutorizaElimina field and the given password. An
        /// unsaved movement gets a message and the bar returns to view mode.
        /// </summary>
        void EliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {
            if (this._contrasenaUsuarioAutoriza != "")
            {
                MD5.GetMd5String(this._contrasenaUsuarioAutoriza);
            }

            if (!_saving)
            {
                //Verificar si es nuevo registro o se desea ALTARARLO
                if (((MovimientoTarjeta)ctrlAP.Entidad).Id != 0)
                {
                    CajaAlerta.Mostrar("Se eliminará el Movimiento actual,se recomienda imprimirlo antes de proceder y despues de eliminarlo, deberá verificar el Kardex de los productos incluidos y determinar si es necesaria una Regeneración de Kardex", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                    {
                        if (s.ToString() == "Aceptar")
                        {
                            ProcesodeEliminarMovimiento(idUsuarioAutorizaElimina, usuarioContrasena);
                        }
                    });
                }
                else
                {
                    CajaAlerta.Mostrar("El movimiento actual no se a guardado, no se puede eliminar", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                    {
                        this.txtFolio.Foco(0);
                    });
                    this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    _saving = false;
                }
            }
        }

        /// <summary>
        /// Deletes through the cancel endpoint with EliminarMovimiento true, the authorizing user
        /// and the password. Without a cancellation date it sends the movement date with time; with
        /// one it sends that date only. The hour is always sent empty.
        /// </summary>
        void ProcesodeEliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {
            _saving = true;
            string fechaGrabar = "";
            string horaGrabar = "";
            if (dfFechaCancelado.Fecha == null)
            {
                fechaGrabar = ((MovimientoTarjeta)ctrlAP.Entidad).Fecha.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                fechaGrabar = dfFechaCancelado.Fecha.Value.ToString("yyyy-MM-dd");
            }

            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Crm/CancelMovimientoTarjetaSL",
                Params = new Dictionary<string, object>() { { "IdMovimientoTarjeta", ((MovimientoTarjeta)ctrlAP.Entidad).Id }, { "fechaCancelado", fechaGrabar }, { "horaCancelado", horaGrabar },
                    { "EliminarMovimiento", true }, { "iUsuarioAutoriza", idUsuarioAutoriza }, { "strContrasenaUsuarioAutoriza", usuarioContrasena } }
            };

            request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((ss, aa) =>
            {
                var respe = new MovimientoTarjeta();
                ServerResult rr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                // success false shows the server message and releases _saving. On success, closing
                // the message reloads the entity by key 0 and rebinds the page before releasing
                // _saving.
                if (rr.success == false)
                {
                    _saving = false;

                    CajaAlerta.Mostrar(rr.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (syu, ayu) =>
                    {
                    });
                }
                else
                {

                    CajaAlerta.Mostrar("Movimiento Eliminado correctamente", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                    {
                        ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "", busy_CanjePuntos, (u, o) =>
                        {
                            this.LayoutRoot_Fuente.DataContext = (MovimientoTarjeta)ctrlAP.Entidad;
                            _saving = false;
                            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        }, 0);
                    });
                }
            });
            request.Request();
        }

        /// <summary>
        /// Reads the user's permissions from a pipe-separated response. The first field is parsed
        /// as a bool into _otrasOpciones, and the eleventh field, index 10, becomes
        /// _conceptosPermitidos, so the response needs at least eleven fields. The callback runs
        /// after both are set.
        /// </summary>
        void ObtenerPermisoUsuario(EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>() { { "idUsuario", PaginaPrincipal.DatosConexion.idUsuario } }
            };

            request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                string[] result = a.Result.Split('|');
                this._otrasOpciones = bool.Parse(result[0]);
                if (result[0] != null)
                {
                    this._conceptosPermitidos = result[10].ToString().Trim();
                }
                else
                {
                    this._conceptosPermitidos = string.Empty;
                }
                callback.Invoke(null, new EventArgs());
            });
            request.Request();
        }

        /// <summary>
        /// Looks up an article by key for the selected company and branch and assigns it to the
        /// selected row. An empty response shows that the key does not exist.
        /// </summary>
        void ObtenerArcticulo(string clave)
        {
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                Params = new Dictionary<string, object>() { 
                { "clave", clave }, 
                { "empresa", cboEmpresa.SelectedId },
                { "sucursal", cboSucursal.SelectedId },
                { "idCliente", 0 },
                { "esTraspaso", false } }
            };
            request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                if (!string.IsNullOrEmpty(a.Result))
                {
                    ArticuloDTO articuloDTO = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);
                    if (articuloDTO != null)
                    {
                        this._cambioArticulo = articuloDTO;
                        this.ObtenerItemSeleccionado().Articulo = articuloDTO;
                    }
                }
                else
                {
                    busy_CanjePuntos.IsBusy = false;
                    CajaAlerta.Mostrar("La Clave del Artículo/Servicio no existe o no es válida..", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ar, sw) =>
                    {
                    });
                }

            });
            request.Request();
        }

        /// <summary>
        /// Switches the editors in columns 0, 1, 3, 7, 8, 9 and 11 on or off together.
        /// </summary>
        void HabilitarEditores(bool habilitar)
        {
            ((ComboText)gridDetalleMID.ObtenerControlColumna(0)).Habilitar = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Habilitar = habilitar;
            ((ComboText)gridDetalleMID.ObtenerControlColumna(3)).Habilitar = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).Habilitar = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Habilitar = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(9)).Habilitar = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(11)).Habilitar = habilitar;
        }

        void txtObservaciones_GotFocus(object sender, RoutedEventArgs e)
        {
        }


        /// <summary>
        /// Loads the card's holder and point balance for the selected company and branch. When the
        /// box's value is empty, the code of the card chosen in the popup is written into the box
        /// first; an empty box after that stops with a message.
        /// </summary>
        private void BuscarDatosTarjetaPuntos()
        {
            if (string.IsNullOrEmpty(txtTarjetadePuntos.Valor.ToString()) && this._tarjetaActual != null)
            {
                if (!string.IsNullOrEmpty(this._tarjetaActual.CodigoTarjeta))
                    txtTarjetadePuntos.Text = this._tarjetaActual.CodigoTarjeta;
            }

            if (string.IsNullOrEmpty(txtTarjetadePuntos.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una Tarjeta de Puntos.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    txtTarjetadePuntos.Foco(10);
                });
                return;
            }

            this._pidEmpresa = cboEmpresa.SelectedId;
            this._pidSucursal = cboSucursal.SelectedId;

            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Crm/BuscarDatosTarjetaPuntos",
                Params = new Dictionary<string, object>() { 
                    { "idEmpresa", cboEmpresa.SelectedId }, 
                    { "idSucursal", cboSucursal.SelectedId }, 
                    { "codigoTarjeta", txtTarjetadePuntos.Text } }
            };
            request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                if (a.Result.IndexOf("Error") == -1)
                {
                    // A response without Error is read as a card. Only a card with a non-zero Id
                    // fills the boxes and becomes the entity's Tarjeta.
                    _tarjetaActual = (TarjetaDePuntos)JsonManager.ConvertJsonToObject(typeof(TarjetaDePuntos), a.Result);
                    if (_tarjetaActual.Id != 0)
                    {
                        txtTarjetadePuntos.Text = _tarjetaActual.CodigoTarjeta;
                        txtNombreTarjetadePuntos.Text = _tarjetaActual.NombrePersona;
                        // The balance is written with group separators and no decimals, for
                        // example 12345 as 12,345; ctrlAP_AntesGrabarEntidad strips the commas
                        // before parsing it.
                        txtSaldoEnPuntosdeTarjeta.Text = _tarjetaActual.Saldo.ToString("#,###,##0");
                        ((MovimientoTarjeta)this.ctrlAP.Entidad).Tarjeta = _tarjetaActual;

                    }
                    busy_CanjePuntos.IsBusy = false;
                }
            });
            request.Request();
        }
        /// <summary>
        /// Checks that the typed card exists for the selected company and branch. The response is
        /// lowercased and parsed as a bool, and false shows a message.
        /// </summary>
        private void BuscarTarjetaPuntos()
        {
            if (!string.IsNullOrEmpty(txtTarjetadePuntos.Text))
            {
                busy_CanjePuntos.IsBusy = true;
                AjaxRequest request = new AjaxRequest()
                {
                    Uri = "Ventas/ExisteTarjetaPuntos",
                    Params = new Dictionary<string, object>() { { "codigo", txtTarjetadePuntos.Text }, { "idEmp", cboEmpresa.SelectedId }, { "idSuc", cboSucursal.SelectedId } }
                };

                request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_CanjePuntos.IsBusy = false;
                    bool result = bool.Parse(a.Result.ToLower());
                    if (!result)
                    {
                        CajaAlerta.Mostrar("La tarjeta no está registrada ", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                        {
                        });
                    }
                });
                request.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar una tarjeta", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtTarjetadePuntos.Foco(50); });
            }
        }

        /// <summary>
        /// Asks which company and branch own the article catalog of the selected branch; nothing is
        /// requested when no branch is selected. The response is company|branch, so 3|7 makes the
        /// F2 article search filter on company 3 and branch 7.
        /// </summary>
        private void VerificarComparteCatalogos()
        {
            if (cboSucursal.SelectedId > 0)
            {
                AjaxRequest request = new AjaxRequest()
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object>() {
                        { "idSucursal", cboSucursal.SelectedId }
                    }
                };

                request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    string[] result = a.Result.Split('|');
                    this._idEmpresaObtieneCatalogo = int.Parse(result[0]);
                    this._idSucursalObtieneCatalogo = int.Parse(result[1]);
                });
                request.Request();
            }
        }
    }
}
