/*
 * Implements a Silverlight page for capturing shortage and supply records (FaltanteySurtido) for a
 * company and branch. It loads them from the server into gridDetalleMID, filtered by the company,
 * branch, status, category and date-range controls. When an article key is entered in the grid,
 * the server is asked for that article and the result is copied into the selected row. Ending an
 * edit in column 8 appends a detail movement to the row. Saving turns new rows into one delimited
 * string and posts it; deleting posts a cancel request after two confirmations. The ctrlAP control
 * owns the current entity, and several fields coordinate the work: _saving blocks overlapping save
 * and delete requests, _buscandoArticulo blocks a second concurrent article lookup, and
 * _EsBuscarArticuloLostFocus decides whether a lost focus triggers a lookup. Setup depends on
 * event order: Loaded wires everything, RequestManager.FormComplete creates a new empty entity,
 * and ctrlAP.ResultadoBusqueda loads the list.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Compras;
using System.Text.RegularExpressions;
using System.Text;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturadeFaltantesySurtidos : PaginaBase
    {
        #region Variables
        /// <summary>
        /// Only dfFecha_OnControlAdelante sets these: leaving the date field forward sets _esFecha
        /// to true and _clave to false.
        /// </summary>
        bool _clave = false, _esFecha = false;
        /// <summary>
        /// Guards the server round trips. GuardarFaltanteySurtido and ProcesodeEliminarMovimiento
        /// set it to true before posting and clear it in their response handlers. While it is true,
        /// GuardarFaltanteySurtido sends nothing and EliminarMovimiento shows no prompt.
        /// </summary>
        bool _saving = false;
        int _pidEmpresa = 0;
        int _pidSucursal = 0;
        /// <summary>
        /// Password carried into the delete flow. VerificarEliminarMovimiento copies its current
        /// value when the confirmation dialog opens, and that copy is what the cancel request
        /// sends.
        /// </summary>
        string _contrasenaUsuarioAutoriza = string.Empty;
        string _contrasenaUsuarioElabora = string.Empty;
        int _renglonModificado = 0;
        int _pidTipoPoliza = 0;
        bool _buscandoArticulo = false;
        /// <summary>
        /// This field, and not the id read from the first detail row, is what EliminarMovimiento
        /// hands to ProcesodeEliminarMovimiento as the authorizing user.
        /// </summary>
        int idUsuarioAutorizaElimina = 0;
        /// <summary>
        /// Receives the article found by ObtenerArcticulo; the same article is also assigned to the
        /// selected grid row.
        /// </summary>
        ArticuloServicio _cambioArticulo = new ArticuloServicio();
        bool _otrasOpciones = false;
        ListaArticuloServicio _ListaArticuloServicio = new ListaArticuloServicio();
        string _pNumero = "";
        long _folioAGrabar = 0;
        /// <summary>
        /// Name of an isolated-storage file that is deleted every time a save response arrives.
        /// </summary>
        string _nombreArchivoUltimaCaptura = "01CapMovtosInv_is.txt";
        /// <summary>
        /// Copied from the connection data on Loaded; EliminarSerieArticuloProcesoTotal sends it as
        /// the user whose in-process series entries are removed.
        /// </summary>
        private int idUsuario = 0;
        /// <summary>
        /// Filled asynchronously by the mask request in ctrlAP_ResultadoBusqueda. Until that
        /// callback runs it keeps its previous value, which starts as empty. TerminaEdicionCelda
        /// passes it to ArmarClaveFromMascara to format a typed key.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        DateTime _pfechas;
        bool _modificaRegistros = false;
        /// <summary>
        /// Reset to false after each save response.
        /// </summary>
        bool _esSoloModificacion = false;
        /// <summary>
        /// Reset to 0 by the delayed row-end handler, together with _manejaInfoAduanera and
        /// _manejaSerie, so each new row starts from the same state.
        /// </summary>
        decimal _existeciaDisponible = 0;
        bool _manejaInfoAduanera = false;
        bool _manejaSerie = false;
        /// <summary>
        /// Set by the column-1 article lookup from ArticuloServicio.ActivarConversiones: true when
        /// that flag is true, false for any other found article.
        /// </summary>
        bool _manejaConversiones = false;
        /// <summary>
        /// Controls EliminarSerieArticuloProcesoTotal. While it is false, unload, undo and row
        /// deletion make no server call.
        /// </summary>
        bool _manejaModuloInventario = false;
        /// <summary>
        /// Starts true. FinEdicionCelda on column 0, or Escape in column 1, sets it to false.
        /// gridDetalleMID_CeldaLostFocus then skips the column-1 lookup once and sets it back to
        /// true, so one exit from the cell does not start a lookup on two paths.
        /// </summary>
        bool _EsBuscarArticuloLostFocus = true;

        /// <summary>
        /// Walks up from this control through AdministradorPersistencia.ObtenerPadre to the nearest
        /// PaginaBase ancestor. The walk repeats on every access, so the result always reflects
        /// where the page is hosted now.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        /// <summary>
        /// Last article returned by the column-1 lookup. It is assigned on every successful lookup,
        /// whether or not the article uses conversions.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ArticuloServicio _articuloConversion;

        /// <summary>
        /// Resolves the enclosing Home.Principal by the same parent walk on each access. Principal
        /// below does exactly the same, and the file uses both names.
        /// </summary>
        private UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }
        private Home.Principal Principal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The busy indicator stays on from construction until RequestManager_FormComplete clears
        /// it. Work that needs the parent page or button bar is left to the Loaded handler.
        /// </summary>
        public CapturadeFaltantesySurtidos()
        {
            InitializeComponent();
            busy_FaltanteySurtido.IsBusy = true;
            this.Loaded += new RoutedEventHandler(CapturadeFaltantesySurtidoss_Loaded);
            this.Unloaded += new RoutedEventHandler(CapturadeFaltantesySurtidos_Unloaded);
        }

        private void lblEditar_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }
        #endregion

        #region Métodos Principales

        #region "outrasfunciones"

        /// <summary>
        /// When the page leaves the tree, releases the series entries held for this user (this only
        /// reaches the server when _manejaModuloInventario is true).
        /// </summary>
        void CapturadeFaltantesySurtidos_Unloaded(object sender, RoutedEventArgs e)
        {
            EliminarSerieArticuloProcesoTotal();
        }

        /// <summary>
        /// Order matters here. CargarCombos fills cboEstatusCaptura first, InicializarAP then wires
        /// ctrlAP and grid events before any search or form completion can raise them, and only
        /// after that are the button bar and navigation handlers attached.
        /// </summary>
        void CapturadeFaltantesySurtidoss_Loaded(object sender, RoutedEventArgs e)
        {
            CargarCombos();

            InicializarAP();

            PaginaBase pBase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), gridDetalleMID);
            BarraBotones barra = pBase.ObtenerBarraBotones();

            // The permission check is asynchronous. The Configuracion button is shown only if the
            // response parses to true; this code never hides it.
            ObtenerPermisoUsuario(delegate
            {
                if (_otrasOpciones)
                {
                    barra.MostrarBoton(enumTipoBoton.Configuracion, _otrasOpciones);
                }
            });

            barra.MostrarBoton(enumTipoBoton.Buscar, false);
            barra.MostrarBoton(enumTipoBoton.Eliminar);
            barra.MostrarBoton(enumTipoBoton.Ayuda);

            // Form completion is the point where the busy indicator is cleared and a new empty
            // record is requested; see RequestManager_FormComplete.
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

            //Eventos
            barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
            barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
            barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
            gridDetalleMID.HipervinculoColumnaClic += new EventHandler(gridDetalleMID_HipervinculoColumnaClic);
            ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);


            // Keyboard navigation for the conversion panel: txtValorConver1, then txtValorConver4,
            // then btnAceptar, then btnCancelar. Going back walks the same chain in reverse.
            txtValorConver4.ControlAnterior = txtValorConver1;
            txtValorConver4.ControlSiguiente = btnAceptar;
            btnAceptar.ControlAnterior = txtValorConver4;
            btnAceptar.ControlSiguiente = btnCancelar;
            btnCancelar.ControlAnterior = btnAceptar;

            // Cancelling, or moving back from the first conversion field, clears and hides the
            // panel and returns focus to grid column 0.
            btnCancelar.Boton_Click += (s, a) =>
            {
                CancelarConversion();
            };

            txtValorConver1.OnControlAtras += (s, a) =>
            {
                CancelarConversion();
            };

            // Captured once at load; EliminarSerieArticuloProcesoTotal relies on it later.
            idUsuario = Principal.DatosConexion.idUsuario;

            // Sets the help page only when a PaginaBase ancestor was found.
            if (PaginaBase != null)
            {
                PaginaBase.AyudaPagina = "Ayuda04-03Inventarios-Captura-Movimientos-Inventarios.htm";
            }
        }

        /// <summary>
        /// Opens the configuration popup for the company and branch of the entity ctrlAP currently
        /// holds. It assumes the entity's Empresa and Sucursal are set.
        /// </summary>
        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            FaltanteySurtido _entidad = (FaltanteySurtido)ctrlAP.Entidad;
            PopUpInventariosConfiguracion popup = new PopUpInventariosConfiguracion(_entidad.Empresa.Id, _entidad.Sucursal.Id);
            popup.Show();
        }

        /// <summary>
        /// The sender's text is the clicked column index, and int.Parse throws if that text is not
        /// numeric. Only column 1 opens the Artículos/Servicios screen.
        /// </summary>
        private void gridDetalleMID_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            if (int.Parse(sender.ToString()) == 1)
            {
                PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
            }
        }

        /// <summary>
        /// Waits once for 500 ms and then moves keyboard focus to the page's button bar.
        /// </summary>
        private void txtHoraCancelacion_OnControlAdelante(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, delegate
            {
                PaginaBase.ObtenerBarraBotones().Focus();
                PaginaBase.ObtenerBarraBotones().EnviarFoco();
            });

        }
        /// <summary>
        /// The delete button starts the two-step confirmation in VerificarEliminarMovimiento.
        /// </summary>
        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            VerificarEliminarMovimiento();
        }

        private void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Undo releases the in-process series entries, the same cleanup that runs on unload.
        /// </summary>
        private void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {
            EliminarSerieArticuloProcesoTotal();
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs once the form's requests complete. It clears the busy indicator, binds a fresh
        /// FaltanteySurtido, asks ctrlAP for a new entity, and refreshes the record count.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_FaltanteySurtido.IsBusy = false;
            int empresa = Principal.DatosConexion.idEmpresa;
            int sucursal = Principal.DatosConexion.idSucursal;

            DateTime fecha = DateTime.Today;

            this.LayoutRoot_Fuente.DataContext = new FaltanteySurtido();
            InicializaMovimiento(empresa, sucursal, fecha);

            ctrlAP.TotalRegistros();
        }

        /// <summary>
        /// Runs after ctrlAP finds a record. The mask request is not awaited, so the list load and
        /// any key typed before its callback still use the previous _mascaraCapturaClave.
        /// CargarListaFaltantesySurtidos(true) also resets the company and branch combos to the
        /// session values before it queries.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            //asignar datos a detalle

            ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                _mascaraCapturaClave = send.ToString();
            });


            CargarListaFaltantesySurtidos(true);
            // Rebinds the layout to the entity ctrlAP found. The list load started above finishes
            // later and replaces only the grid source.
            this.LayoutRoot_Fuente.DataContext = (FaltanteySurtido)ctrlAP.Entidad;

            BarraBotones barra = PaginaBase.ObtenerBarraBotones();
            barra.ModificarBarra(false);

            // Totals are recalculated only when the grid already has a data source at this point.
            // A list still arriving from the request above is not counted yet.
            if (gridDetalleMID.FuenteDatos != null)
            {
                CalcularTotales();
            }
        }
        /// <summary>
        /// Changing the branch reloads the list with the combos as they are now; unlike the
        /// form-load path, it does not reset company or branch.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            CargarListaFaltantesySurtidos(false);
            int selEstatus = cboEstatusCaptura.SelectedId;
        }

        #region CALCULO TOTALES
        private void CalcularTotales(bool esDesdeGrabar = false)
        {
        }
        #endregion CALCULO TOTALES

        private void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {

        }
        private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            string obj = sender.ToString();
        }
        private void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtDecimalesRedondear_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        #region "Labels"
        private void lblResumenConceptos_Hipervinculo_onClick_1(object sender, EventArgs e)
        {

        }

        private void cboClave_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void etiqueta5_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void etiqueta3_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        private void lblResumenVenci_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        private void lblResumenConceptos_Hipervinculo_onClick(object sender, EventArgs e)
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
        #endregion

        private void gridDetalleMID_InicioEdicion(object sender, EventArgs e)
        {
        }

        #region EventosGridDetalleMID

        /// <summary>
        /// After a one-shot 1000 ms delay, totals are recalculated and the per-row state (available
        /// stock, customs info, series) is reset, so the next row does not inherit it.
        /// </summary>
        private void gridDetalleMID_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(1000, (se, ar) =>
            {
                CalcularTotales();
                _existeciaDisponible = 0;
                _manejaInfoAduanera = false;
                _manejaSerie = false;
            });
        }

        /// <summary>
        /// Deleting a row releases the in-process series entries, then recalculates totals.
        /// </summary>
        private void gridDetalleMID_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            EliminarSerieArticuloProcesoTotal(true);
            CalcularTotales();
        }

        /// <summary>
        /// Moving forward from dfFechaDesde turns on the grid in edit mode, but only if the grid
        /// was disabled.
        /// </summary>
        private void dfFecha_OnControlAdelante(object sender, EventArgs e)
        {
            _esFecha = true;
            _clave = false;
            if (!gridDetalleMID.Habilitar)
            {
                gridDetalleMID.EsEdicion=true;
                gridDetalleMID.Habilitar = true;
            }                
        }

        /// <summary>
        /// sender is an object array: the editor control at index 0 and the column index at index
        /// 1. When column 0 finishes, _EsBuscarArticuloLostFocus is cleared before the shared
        /// dispatcher TerminaEdicionCelda runs.
        /// </summary>
        private void gridDetalleMID_FinEdicionCelda(object sender, EventArgs e)
        {
            int columnEdited = int.Parse(((object[])sender)[1].ToString());
            if (columnEdited == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }

            TerminaEdicionCelda(sender);
        }

        /// <summary>
        /// sender is the column index as a boxed int. F2 in column 1 opens the generic article
        /// search, which writes into the column-1 text box. F2 in column 7 opens the
        /// stock-by-branch popup for the selected company and the selected row's article key, so
        /// that row must already hold an article; closing the popup returns focus to column 7.
        /// </summary>
        private void gridDetalleMID_EditorKeyDown(object sender, KeyEventArgs e)
        {
            int columnNumber = (int)sender;

            if (e.Key.Equals(Key.F2))
            {
                switch (columnNumber)
                {
                    case 1: //clave
                        ServiciosBusquedaGenerica busqueda = new ServiciosBusquedaGenerica();
                        busqueda.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), (CajaTexto)gridDetalleMID.ObtenerControlColumna(1), false);
                        break;
                    case 7:
                        PopupExistenciaSucursales articulos = new PopupExistenciaSucursales(((ConsultaGenerica)cboEmpresa.SelectedItem).Id, ObtenerItemSeleccionado().Articulo.Clave);

                        articulos.Closed += new EventHandler((object s, EventArgs a) =>
                        {
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).Foco();
                        });

                        articulos.Show();
                        break;
                    default:
                        break;
                }
            }

            // Escape in the key column clears _EsBuscarArticuloLostFocus, so leaving the cell this
            // way starts no server lookup.
            if (e.Key.Equals(Key.Escape))
            {
                if (columnNumber == 1)
                {
                    _EsBuscarArticuloLostFocus = false;
                }
            }

        }

        /// <summary>
        /// Losing focus on column 1 starts the lookup only while _EsBuscarArticuloLostFocus is
        /// true. The flag is set back to true on every call, so a skip applies once.
        /// FinEdicionCelda can also call TerminaEdicionCelda for the same cell; _buscandoArticulo
        /// keeps those two paths from both posting.
        /// </summary>
        private void gridDetalleMID_CeldaLostFocus(object sender, EventArgs e)
        {
            int columnEdited = int.Parse(((object[])sender)[1].ToString());

            if (columnEdited == 1 && _EsBuscarArticuloLostFocus)
            {
                TerminaEdicionCelda(sender);
            }
            _EsBuscarArticuloLostFocus = true;

        }

        /// <summary>
        /// When a row is finished, the conversion fields are cleared and disabled and the
        /// surtimientos panel is hidden.
        /// </summary>
        private void gridDetalleMID_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            txtValorConver1.Text = "";
            txtValorConver4.Text = "";
            txtValorConver1.IsEnabled = false;
            txtValorConver4.IsEnabled = false;
            brdSurtimientos.Visibility = System.Windows.Visibility.Collapsed;
        }
        #endregion EventosGridDetalleMID

        /// <summary>
        /// Reloads the branch combo with the filter "entidad.Empresa.Id=&lt;id&gt;". For example,
        /// company 4 gives "entidad.Empresa.Id=4". Focus moves to the branch combo only after the
        /// reload completes.
        /// </summary>
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {

            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), delegate
            {
                cboSucursal.Foco();
            });
        }

        /// <summary>
        /// The three blocks below run in sequence and do not exclude each other.
        /// GuardarFaltanteySurtido returns before its response, so for a new record Entidad.Id is
        /// still 0 here and the later blocks are skipped. For an active saved record, the first
        /// block saves, and the second block then tests the same detail list again.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // New record: save only if the grid has rows. Otherwise show a message, reset the
            // button bar, undo through ctrlAP and return focus to the branch combo.
            if (((FaltanteySurtido)ctrlAP.Entidad).Id == 0)
            {

                ListaFaltanteySurtido lista = new ListaFaltanteySurtido();

                lista = gridDetalleMID.ObtenerListaDatos();
                if (lista.Count > 0)
                    GuardarFaltanteySurtido();
                else
                {
                    CajaAlerta.Mostrar("No se puede Grabar Faltantes, Sin registros nuevos o Modificados ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                        delegate { PaginaBase.ObtenerBarraBotones().ModificarBarra(false); ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad); cboSucursal.Foco(); });
                }
            }

            // Saved, active record with details: when the first detail is Surtido, saving waits
            // until the user accepts a notice about the automatically generated movement. Other
            // actions save at once. With no details, only a message is shown.
            if (((FaltanteySurtido)ctrlAP.Entidad).Id != 0 && ((FaltanteySurtido)ctrlAP.Entidad).Baja == false)
            {
                if (((FaltanteySurtido)ctrlAP.Entidad).MovimientosDetalle.Count > 0)
                {
                    if (((FaltanteySurtido)ctrlAP.Entidad).MovimientosDetalle[0].AccionRealizada == EstatusFaltante.Surtido)
                    {
                        string solicitarComentario = "Se modificará un Movimientos de Inventario generado Automáticamente,\nRecuerde que debe regenerar el Kardex para el o los códigos modificados y se debe Modificar el documento origen.";
                        CajaAlerta.Mostrar(solicitarComentario, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                    delegate { GuardarFaltanteySurtido(); });
                    }
                    else
                        GuardarFaltanteySurtido();
                }
                else
                {
                    CajaAlerta.Mostrar("El Documento no tiene registros.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                }

            }

            // Second check on the same active record. A first detail of Surtido shows the
            // cancel-in-origin message, then undoes on acceptance. With no details, the no-records
            // message is shown again. A cancelled record (Baja true) is never saved; it gets a
            // message and an undo.
            if (((FaltanteySurtido)ctrlAP.Entidad).Id != 0 && ((FaltanteySurtido)ctrlAP.Entidad).Baja == false)
            {
                if (((FaltanteySurtido)ctrlAP.Entidad).MovimientosDetalle.Count > 0)
                {
                    if (((FaltanteySurtido)ctrlAP.Entidad).MovimientosDetalle[0].AccionRealizada == EstatusFaltante.Surtido)
                    {
                        string solicitarComentario = "No se puede Cancelar Movimientos de Inventario Automáticos, se debe cancelar en el documento origen.";
                        CajaAlerta.Mostrar(solicitarComentario, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                        delegate { PaginaBase.ObtenerBarraBotones().ModificarBarra(false); ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad); cboSucursal.Foco(); });
                        return;
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("El Documento no tiene registros.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                    return;
                }

            }
            else if (((FaltanteySurtido)ctrlAP.Entidad).Id != 0 && ((FaltanteySurtido)ctrlAP.Entidad).Baja == true)
            {
                string solicitarComentario = "No se puede modificar Movimientos de Inventario que estan Cancelados.";
                CajaAlerta.Mostrar(solicitarComentario, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                        delegate { PaginaBase.ObtenerBarraBotones().ModificarBarra(false); ctrlAP.LanzarEventoDeshacer(ctrlAP.Entidad); });
            }
        }


        #endregion Métodos Principales

        #region Metodos Secundarios

        /// <summary>
        /// Configures ctrlAP for this page: its busy indicator, entity and list types, focus
        /// control, key property "Clave", txtClave as the key control, and the company and branch
        /// combos as sub-keys. It also hooks every grid, date and combo event the page handles, so
        /// it must run before any of those can fire.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_FaltanteySurtido;
            ctrlAP.TipoEntidad = typeof(FaltanteySurtido);
            ctrlAP.TipoEntidadLista = typeof(ListaFaltanteySurtido);

            ctrlAP.ControlFoco = "cboSucursal";
            ctrlAP.PropiedadClave = "Clave";

            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);

            // Sub-keys are given as "control,flag" pairs separated by '|'. InicializaMovimiento
            // later replaces this value with the same pairs plus a trailing '|'.
            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true";
            ctrlAP.ControlClave = "txtClave";

            // When ctrlAP moves to the next key, focus goes to the branch combo.
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                cboSucursal.Focus();
            };

            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);

            gridDetalleMID.TipoEntidadCaptura = typeof(FaltanteySurtido);
            gridDetalleMID.TipoEntidadCapturaLista = typeof(ListaFaltanteySurtido);

            gridDetalleMID.EditorKeyDown += new KeyEventHandler(gridDetalleMID_EditorKeyDown);
            gridDetalleMID.DespuesEliminarRegistro += new EventHandler(gridDetalleMID_DespuesEliminarRegistro);
            gridDetalleMID.FinEdicionCelda += new EventHandler(gridDetalleMID_FinEdicionCelda);
            gridDetalleMID.InicioEdicion += new EventHandler(gridDetalleMID_InicioEdicion);
            gridDetalleMID.FinEdicionRenglon += new EventHandler(gridDetalleMID_FinEdicionRenglon);
            gridDetalleMID.CeldaLostFocus += new EventHandler(gridDetalleMID_CeldaLostFocus);
            gridDetalleMID.TerminoEdicionRenglon += new EventHandler(gridDetalleMID_TerminoEdicionRenglon);

            dfFechaDesde.OnControlAdelante += new EventHandler(dfFecha_OnControlAdelante);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
        }

        /// <summary>
        /// Asks ctrlAP for a new entity (Nuevo, id 0) filtered by the current combo selections. For
        /// example, company 3 and branch 5 give "|Empresa.Id=3|Sucursal.Id=5". The busy indicator
        /// is cleared in the completion callback.
        /// </summary>
        private void InicializaMovimiento(int Empresa, int Sucursal, DateTime Fecha)
        {
            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|";
            ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;

            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Nuevo, 0, "|Empresa.Id=" + cboEmpresa.SelectedId + "|Sucursal.Id=" + cboSucursal.SelectedId, busy_FaltanteySurtido,
                (ssss, aaaa) =>
                { busy_FaltanteySurtido.IsBusy = false; }, 0);
        }

        private void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, Int64 idArticulo)
        {
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "Inventarios/ObtenerExistenciaArticulo";
            rq.Params.Add("idEmpresa", idEmpresa);
            rq.Params.Add("idSucursal", idSucursal);
            rq.Params.Add("idCuentaInventario", idCuentaInventario);
            rq.Params.Add("idArticulo", idArticulo);
            rq.Params.Add("consultarCantidadProceso", false);

            rq.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {

                }

            };

            rq.Request();
        }
        #region Eventos del LOSTFOCUS de RDGRIDDETALLE

        /// <summary>
        /// Shared end-of-edit dispatcher, called from FinEdicionCelda and CeldaLostFocus. sender[1]
        /// is compared as text, so "1" runs the article lookup, "4" reads the typed quantity, and
        /// "8" appends a detail movement to the selected row.
        /// </summary>
        private void TerminaEdicionCelda(object sender)//este evento es el que se realiza por cada elemento editor cuando termina la edicion de una columna
        {
            if (((object[])sender)[1].ToString() == "0")
            {
                UIElement controlEditor = (UIElement)((object[])sender)[0];
                if (controlEditor.GetType().Equals(typeof(ComboText)))
                {
                    ComboText combo = ((ComboText)controlEditor);
                    object _noRecordset = combo.SelectedItem;
                }
            }

            // _buscandoArticulo stops the second of the two events from starting a duplicate
            // lookup. While a lookup is pending, columns 0, 4 and 8 are disabled so the row cannot
            // change underneath the response.
            if (((object[])sender)[1].ToString() == "1" && !_buscandoArticulo)
            {
                _buscandoArticulo = true;
                HabilitadesHabilitaColumnasGrid(false);
                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text = ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text.Trim();


                // The key is trimmed before any test, so a key of only spaces counts as empty.
                if (((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text != "")
                {
                    // A key of "0" is not looked up. It falls to the "no es válida" alert below.
                    if (((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text != "0" && ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text != "")
                    {
                        #region Mascara Aplicacion

                        // The typed key is reshaped with the capture mask and written back into
                        // the cell before the request, so the server receives the formatted key.
                        string claveFormateada = ServiciosArticulo.ArmarClaveFromMascara(((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text, _mascaraCapturaClave);

                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text = claveFormateada;

                        #endregion Mascara Aplicacion

                        // Looks up the article for the selected company and branch. This request
                        // always sends idCliente 0 and esTraspaso false.
                        busy_FaltanteySurtido.IsBusy = true;
                        AjaxRequest rq = new AjaxRequest();
                        rq.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL";
                        rq.Params.Add("clave", ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text);
                        rq.Params.Add("empresa", cboEmpresa.SelectedId);
                        rq.Params.Add("sucursal", cboSucursal.SelectedId);
                        rq.Params.Add("idCliente", 0);
                        rq.Params.Add("esTraspaso", false);

                        rq.AjaxResponse += (s, a) =>
                        {
                            // An empty response means the key was not found. Otherwise the JSON is
                            // parsed as an ArticuloServicio. A found article fills the name in
                            // column 2, replaces the typed key with the server's key, and sets the
                            // selected row's category and article.
                            if (!string.IsNullOrEmpty(a.Result))
                            {
                                ArticuloServicio articulo = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);

                                if (articulo != null)
                                {
                                    ((Etiqueta)gridDetalleMID.ObtenerControlColumna(2)).Text = articulo.Nombre;
                                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text = articulo.Clave;
                                    ObtenerItemSeleccionado().CategoriaArticulo = articulo.Categoria;
                                    _articuloConversion = articulo;
                                    //Cuando un articulo maneja conversiones es obligatorio el uso de conversiones para este codigo
                                    ObtenerItemSeleccionado().Articulo = articulo;

                                    if (articulo.ActivarConversiones == true)
                                    {
                                        _articuloConversion = articulo;
                                        _manejaConversiones = true;
                                    }
                                    else
                                    {
                                        _manejaConversiones = false;
                                    }
                                }

                                // These steps run whenever the response had text, even if it
                                // parsed to null: the guard is cleared, the columns are
                                // re-enabled, and focus moves to the quantity column 4.
                                _buscandoArticulo = false;
                                busy_FaltanteySurtido.IsBusy = false;
                                HabilitadesHabilitaColumnasGrid(true);
                                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).Foco(100);
                            }
                            else
                            {
                                // Not found: columns are re-enabled at once, but _buscandoArticulo
                                // is cleared only when the alert is dismissed, so no second lookup
                                // starts while the alert is open.
                                busy_FaltanteySurtido.IsBusy = false;
                                HabilitadesHabilitaColumnasGrid(true);
                                string noExisteArt = "La Clave del Artículo/Servicio no existe o no es válida..";
                                enumTipoAlerta tipo = enumTipoAlerta.Verificacion;
                                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                                CajaAlerta.Mostrar(noExisteArt, tipo, secuencia,
                                 delegate(object ar, EventArgs sw)
                                 {
                                     ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Foco(100);
                                     _buscandoArticulo = false;
                                 });
                            }
                        };

                        rq.Request();
                        Tools.TimerUnaSolaVez(500, delegate(object snd, EventArgs argu)
                        {
                        });
                    }
                    else
                    {
                        // Reached for the key "0": shows the invalid-key alert and returns focus
                        // to the key cell once the alert is dismissed.
                        if (((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Text != "")
                        {
                            busy_FaltanteySurtido.IsBusy = false;
                            HabilitadesHabilitaColumnasGrid(true);
                            string noExisteArt = "La Clave capturada del Artículo/Servicio no es válida.";
                            enumTipoAlerta tipo = enumTipoAlerta.Verificacion;
                            enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                            CajaAlerta.Mostrar(noExisteArt, tipo, secuencia,
                             delegate(object ar, EventArgs sw)
                             {
                                 ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Foco(100);
                                 _buscandoArticulo = false;
                             });
                        }
                        else
                        {
                            busy_FaltanteySurtido.IsBusy = false;
                            HabilitadesHabilitaColumnasGrid(true);
                            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = false;
                            string noExisteArt = "Debe capturar una clave de Artículo/Servicio.";
                            enumTipoAlerta tipo = enumTipoAlerta.Verificacion;
                            enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                            CajaAlerta.Mostrar(noExisteArt, tipo, secuencia,
                             delegate(object ar, EventArgs sw)
                             {
                                 ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = true;
                                 ((CajaTexto)gridDetalleMID.ObtenerControlColumna(1)).Foco(100);
                                 _buscandoArticulo = false;
                             });
                        }
                    }
                }
            }

            if (((object[])sender)[1].ToString() == "4")
            {
                UIElement controlEditor = (UIElement)((object[])sender)[0];
                if (controlEditor.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto caja = ((CajaTexto)controlEditor);

                    if (!string.IsNullOrEmpty(caja.Text))
                    {
                        decimal cantidadCaptura = decimal.Parse(caja.Text);

                        ArticuloServicio articulo = ObtenerItemSeleccionado().Articulo;
                    }
                }
            }

            // Each end of editing in column 8 appends one detail with quantity 1, the selected
            // company and branch, the current time and the current user. A new row (Id 0) first
            // gets a fresh detail list and status Pendiente, so editing column 8 twice on a new
            // row still leaves one detail. A saved row keeps its list and receives EnVentas, so
            // two edits add two details.
            if (((object[])sender)[1].ToString() == "8")
            {
                EstatusFaltante accionRealizada = EstatusFaltante.Pendiente;
                if (ObtenerItemSeleccionado().Id == 0) //si es un registro nuevo ingresa a simula insertar un movimiento
                {
                    ObtenerItemSeleccionado().MovimientosDetalle = new ListaFaltanteySurtidoDetalle();
                    accionRealizada = EstatusFaltante.Pendiente;
                }
                else
                {
                    accionRealizada = EstatusFaltante.EnVentas;  // ESTA EN VENTAS
                }

                ObtenerItemSeleccionado().MovimientosDetalle.Add(new FaltanteySurtidoDetalle //Faltante
                 {
                     EmpresaSurtio = new SuperADMINISTRADOR.UI.Core.EmpresaDTO { Id = cboEmpresa.SelectedId },
                     SucursalSurtio = new SuperADMINISTRADOR.UI.Core.SucursalDTO { Id = cboSucursal.SelectedId },
                     FechaMovto = DateTime.Now,
                     HoraMovto = DateTime.Now,
                     UsuarioMovto = new SuperADMINISTRADOR.UI.Core.UsuarioDTO { Id = Principal.DatosConexion.idUsuario },
                     AccionRealizada = accionRealizada,
                     CantidadSurtida = 1,
                     ObservacionesMovto = "Observa y veras",
                     VentaDetalle = new SuperADMINISTRADOR.UI.Core.VentaDetalle()
                 });
            }
        }

        #endregion Eventos del LOSTFOCUS de RDGRIDDETALLE

        /// <summary>
        /// Returns the grid's selected item cast to FaltanteySurtido. Callers read its members
        /// right away, so a row must be selected.
        /// </summary>
        private FaltanteySurtido ObtenerItemSeleccionado()
        {
            return (FaltanteySurtido)gridDetalleMID.ItemSeleccionado;
        }


        #region Obtener listas
        public void ObtenerListadeSeriesApartadas()
        {

        }
        #endregion Obtener listas

        /// <summary>
        /// When _manejaModuloInventario is true, asks the series service to delete the entries held
        /// in process for idUsuario. The response is not examined.
        /// </summary>
        public void EliminarSerieArticuloProcesoTotal(bool guardar = false)
        {
            if (_manejaModuloInventario)
                ServiciosSerieArticuloProceso.Eliminar(idUsuario,
                                                       (s, a) =>
                                                       {
                                                       });
        }

        /// <summary>
        /// Enables or disables the date (0), quantity (4) and column-8 editors together. The
        /// article lookup turns them off while it waits and back on when it finishes.
        /// </summary>
        private void HabilitadesHabilitaColumnasGrid(bool habilitar)
        {
            ((ctrlFecha)gridDetalleMID.ObtenerControlColumna(0)).IsEnabled = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).IsEnabled = habilitar;
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).IsEnabled = habilitar;
        }

        /// <summary>
        /// Disables the button bar and grid, but the grid is re-enabled as soon as Request returns,
        /// so only the bar stays disabled until the response arrives. The save runs only if no save
        /// or delete is already running.
        /// </summary>
        private void GuardarFaltanteySurtido()
        {
            ((Control)PaginaBase.ObtenerBarraBotones()).IsEnabled = false;
            ((Control)gridDetalleMID).IsEnabled = false;

            if (!_saving)
            {
                _saving = true;
                _modificaRegistros = false;
                // The detail string holds only grid rows whose Id is 0; rows that were already
                // saved are not sent again.
                String detalleFaltanteSurtido = obtenerCadenaDetalle();



                busy_FaltanteySurtido.IsBusy = true;
                AjaxRequest rq = new AjaxRequest();
                rq.Uri = "Inventarios/SaveFaltanteySurtidoSL";
                rq.Params.Add("idEmpresa", cboEmpresa.SelectedId);
                rq.Params.Add("idSucursal", cboSucursal.SelectedId);
                rq.Params.Add("idEstatusCaptura", cboEstatusCaptura.SelectedId);
                // The date comes from dfFechaDesde.Fecha.Value, so a date must be selected;
                // reading Value of an empty nullable throws InvalidOperationException.
                rq.Params.Add("fecha", dfFechaDesde.Fecha.Value.ToShortDateString());
                rq.Params.Add("detalleFaltanteySurtido", detalleFaltanteSurtido);

                rq.AjaxResponse += (s, a) =>
                {
                    FaltanteySurtido _FaltanteySurtido = new FaltanteySurtido();

                    // The server wraps the saved list as JSON text inside ServerResult.message.
                    // Backslashes are doubled first, and only then are the date markers escaped,
                    // so the inserted escapes are not doubled again. For example, "/Date(0)/"
                    // becomes "\/Date(0)\/", the form the JSON reader treats as a date.
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    List<FaltanteySurtido> listResult = (List<FaltanteySurtido>)JsonManager.ConvertJsonToObject(typeof(List<FaltanteySurtido>), result.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));


                    foreach (FaltanteySurtido item in listResult)
                    {
                        // Each _comilla_ placeholder in the general observations becomes a double
                        // quote again.
                        item.ObservacionesGenerales = item.ObservacionesGenerales.Replace("_comilla_", "\"");
                    }
                    // The first returned record becomes the current entity. If the list is empty,
                    // the entity does not change.
                    if (listResult.Count > 0)
                        this.ctrlAP.Entidad = listResult[0];

                    // A non-zero id is stored as ctrlAP.IdAnterior.
                    if (((FaltanteySurtido)this.ctrlAP.Entidad).Id != 0)
                    { this.ctrlAP.IdAnterior = ((FaltanteySurtido)this.ctrlAP.Entidad).Id; }

                    this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;

                    PaginaBase pBase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), gridDetalleMID);
                    BarraBotones barra = pBase.ObtenerBarraBotones();
                    barra.ModificarBarra(false);
                    // After the save, the button bar leaves modify mode and ctrlAP hides its Nuevo
                    // option.
                    ctrlAP.OcultarNuevo();

                    VelleLio.Silverlight.Base.IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);

                    busy_FaltanteySurtido.IsBusy = false;

                    // If the returned entity has no details, the bound entity's details are taken
                    // from the grid's current data. Any detail without a user gets the current
                    // session user.
                    if (((FaltanteySurtido)this.ctrlAP.Entidad).MovimientosDetalle == null || ((FaltanteySurtido)this.ctrlAP.Entidad).MovimientosDetalle.Count == 0)
                    {
                        ((FaltanteySurtido)this.ctrlAP.Entidad).MovimientosDetalle = new ListaFaltanteySurtidoDetalle();
                        ((FaltanteySurtido)((Grid)this.LayoutRoot_Fuente).DataContext).MovimientosDetalle = gridDetalleMID.ObtenerListaDatos();

                        for (int i = 0; i < ((FaltanteySurtido)((Grid)this.LayoutRoot_Fuente).DataContext).MovimientosDetalle.Count; i++)
                        {
                            if (((FaltanteySurtido)((Grid)this.LayoutRoot_Fuente).DataContext).MovimientosDetalle[i].UsuarioMovto == null)
                            {
                                ((FaltanteySurtido)((Grid)this.LayoutRoot_Fuente).DataContext).MovimientosDetalle[i].UsuarioMovto = new UsuarioDTO();
                                ((FaltanteySurtido)((Grid)this.LayoutRoot_Fuente).DataContext).MovimientosDetalle[i].UsuarioMovto.Id = Principal.DatosConexion.idUsuario;
                            }
                        }
                    }

                    // Clears the save guard, re-enables the grid and the button bar, refreshes the
                    // record count and recalculates totals.
                    _saving = false;
                    _esSoloModificacion = false;
                    ((Control)gridDetalleMID).IsEnabled = true;
                    ((Control)PaginaBase.ObtenerBarraBotones()).IsEnabled = true;
                    ctrlAP.TotalRegistros();
                    CalcularTotales(true);
                };

                rq.Request();
            }
            ((Control)gridDetalleMID).IsEnabled = true;
        }

        /// <summary>
        /// The pattern has no anchors, so Match succeeds if any substring is a valid time from
        /// 00:00 to 23:59. For example, "09:30" passes, "9:30" fails because the hour needs two
        /// digits, and "123:45" passes because the match starts at the second character.
        /// </summary>
        public static bool esHoraValida(String hora)
        {
            Regex r = new Regex("([0-1][0-9]|2[0-3]):[0-5][0-9]");
            Match m = r.Match(hora);
            return m.Success;
        }

        /// <summary>
        /// Replaces the grid's data source with a new empty list.
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            ListaFaltanteySurtido lstMov = new ListaFaltanteySurtido();
            this.gridDetalleMID.FuenteDatos = lstMov;
        }


        #region Metodos Eliminar Movimiento

        /// <summary>
        /// Runs only for a saved entity (Id &gt; 0) and reads the first detail, so
        /// MovimientosDetalle must have at least one element. The user id and the password are
        /// captured when the dialog opens. Only a result equal to enumTipoBotonAlerta.Aceptar goes
        /// on to EliminarMovimiento; any other choice returns focus to the branch combo.
        /// </summary>
        private void VerificarEliminarMovimiento()
        {
            FaltanteySurtido entidad = new FaltanteySurtido();
            entidad = (FaltanteySurtido)ctrlAP.Entidad;

            if (entidad != null && entidad.Id > 0)
            {
                int idUsuarioAutoriza = entidad.MovimientosDetalle[0].UsuarioMovto != null ? entidad.MovimientosDetalle[0].UsuarioMovto.Id : 0;
                string usuarioContrasena = _contrasenaUsuarioAutoriza;
                DateTime fechaAutorizacion = entidad.MovimientosDetalle[0].FechaMovto;
                string noSolicitudComentarios = "¿Esta seguro de eliminar el registro?";
                enumTipoAlerta tipo = enumTipoAlerta.Pregunta;
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.SiNoCancelar;
                CajaAlerta.Mostrar(noSolicitudComentarios, tipo, secuencia,
                 delegate(object s, EventArgs a)
                 {
                     if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                         EliminarMovimiento(idUsuarioAutoriza, usuarioContrasena);
                     else
                     {
                         cboSucursal.Foco();
                     }

                 });

            }

        }

        private void EliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {
            string EncriptUsuarioContrasena = "";
            if (_contrasenaUsuarioAutoriza != "")
                EncriptUsuarioContrasena = MD5.GetMd5String(_contrasenaUsuarioAutoriza);


            // Nothing happens while a save or delete is running.
            if (!_saving)
            {
                // A second confirmation about checking the Kardex. The cancel request is posted
                // only when the chosen button's text is "Aceptar".
                if (((FaltanteySurtido)this.ctrlAP.Entidad).Id != 0)
                {
                    string noSolicitudComentarios = "Se eliminará el Movimiento de Inventario actual," +
                        "se recomienda imprimirlo antes de proceder y despues de eliminarlo, deberá verificar el Kardex de los productos incluidos " +
                        "y determinar si es necesaria una Regeneración de Kardex";
                    enumTipoAlerta tipo = enumTipoAlerta.Pregunta;
                    enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.AceptarCancelar;
                    CajaAlerta.Mostrar(noSolicitudComentarios, tipo, secuencia,
                     delegate(object s, EventArgs a)
                     {
                         if (s.ToString() == "Aceptar")
                         {
                             ProcesodeEliminarMovimiento(idUsuarioAutorizaElimina, usuarioContrasena);
                         }
                     });
                }
                else
                {
                    // Unsaved entity: explains that it cannot be deleted, resets the button bar
                    // and clears the save guard.
                    String movimiento = "El movimiento actual no se a guardado, no se puede eliminar";
                    enumTipoAlerta tipo = enumTipoAlerta.Informacion;
                    enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                    CajaAlerta.Mostrar(movimiento, tipo, secuencia,
                     delegate(object se, EventArgs ar)
                     {
                         cboSucursal.Foco();
                     });
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    _saving = false;
                }
            }
        }

        /// <summary>
        /// Sets _saving to true for the whole cancel round trip. The request sends the entity id,
        /// the current date and time as short strings in the current culture, EliminarMovimiento
        /// true, and the authorizing user id and password.
        /// </summary>
        private void ProcesodeEliminarMovimiento(int idUsuarioAutoriza, string usuarioContrasena)
        {
            _saving = true;
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "Inventarios/CancelFaltanteySurtidoSL";
            rq.Params.Add("IdFaltanteySurtido", (((FaltanteySurtido)this.ctrlAP.Entidad).Id));
            rq.Params.Add("fechaCancelado", DateTime.Now.ToShortDateString());
            rq.Params.Add("horaCancelado", DateTime.Now.ToShortTimeString());
            rq.Params.Add("EliminarMovimiento", true);
            rq.Params.Add("iUsuarioAutoriza", idUsuarioAutoriza);
            rq.Params.Add("strContrasenaUsuarioAutoriza", usuarioContrasena);
            

            rq.AjaxResponse += (ss, aa) =>
            {
                FaltanteySurtido _FaltanteySurtido = new FaltanteySurtido();
                ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                // When the server reports failure, the guard is cleared and nothing else happens;
                // the entity and the screen stay as they were.
                if (_result.success == false)
                {
                    _saving = false;
                     
                    return;
                  
                }

                // On success, a message is shown. After it is dismissed, ctrlAP fetches a new
                // empty entity with no filter. The layout is rebound and the guard is cleared only
                // when that fetch completes.
                String movimiento = "Movimiento de Inventario Eliminado correctamente";
                enumTipoAlerta tipo = enumTipoAlerta.Informacion;
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                CajaAlerta.Mostrar(movimiento, tipo, secuencia,
                 delegate(object sss, EventArgs aaa)
                 {
                     this.ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Nuevo, 0, "", busy_FaltanteySurtido,
                         delegate(object u, EventArgs o)
                         {
                             this.LayoutRoot_Fuente.DataContext = (FaltanteySurtido)this.ctrlAP.Entidad;
                             _saving = false;
                             PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                         });

                 });
            };
            rq.Request();
        }

        #endregion Metodos Eliminar Movimiento

        #endregion Metodos Secundarios

        #region Botones de Opciones del Menu

        //Metodo para obtener permisos del usuario
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            // Posts the session user id. The response is split on '|' and only its first segment
            // is parsed with Boolean.Parse, so "true|x" gives true, and any text other than true
            // or false (case-insensitive) throws. The callback then runs with a null sender.
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";
            rq.Params.Add("idUsuario", PaginaPrincipal.DatosConexion.idUsuario);

            rq.AjaxResponse += (s, a) =>
            {
                string[] resultado = a.Result.Split('|');

                _otrasOpciones = Boolean.Parse(resultado[0]);
                callback(null, new EventArgs());
            };

            rq.Request();

        }

        #endregion Botones de Opciones del Menu

        #region Metodos de Ayuda

        /// <summary>
        /// Same article endpoint and parameters as the column-1 lookup, but a found article is only
        /// stored in _cambioArticulo and on the selected row; the name and key cells are not
        /// touched. The busy indicator is cleared only on the not-found path.
        /// </summary>
        private void ObtenerArcticulo(string clave)
        {
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL";
            rq.Params.Add("clave", clave);
            rq.Params.Add("empresa", cboEmpresa.SelectedId);
            rq.Params.Add("sucursal", cboSucursal.SelectedId);
            rq.Params.Add("idCliente", 0);
            rq.Params.Add("esTraspaso", false);

            rq.AjaxResponse += (s, a) =>
            {
                if (!string.IsNullOrEmpty(a.Result))
                {
                    ArticuloServicio articulo = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);

                    if (articulo != null)
                    {
                        _cambioArticulo = articulo;
                        ObtenerItemSeleccionado().Articulo = articulo;
                    }
                }
                else
                {
                    busy_FaltanteySurtido.IsBusy = false;
                    string noExisteArt = "La Clave del Artículo/Servicio no existe o no es válida..";
                    enumTipoAlerta tipo = enumTipoAlerta.Verificacion;
                    enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                    CajaAlerta.Mostrar(noExisteArt, tipo, secuencia,
                     delegate(object ar, EventArgs sw)
                     {

                     });
                }
            };

            rq.Request();
        }

        #endregion Metodos de Ayuda


        #region Construcción de parámetros para el detalle FaltanteSurtido

        //Constuir la cadena de detalle
        private string obtenerCadenaDetalle()
        {
            // Builds one entry per new grid row (Id 0) with 13 fields separated by '|'. The fields
            // are: company, branch, category id, status as its integer value, short date, article
            // id, quantity ordered, quantity supplied, a literal 0, Baja, observations, the detail
            // string, and the row Id. Each entry ends with "||".
            string cadenaDetalle = string.Empty;

            ListaFaltanteySurtido lista = new ListaFaltanteySurtido();
            lista = gridDetalleMID.ObtenerListaDatos();

            for (int i = 0; i < lista.Count; i++)
            {
                // Rows already saved (Id other than 0) are skipped entirely.
                if (lista[i].Id == 0)
                {
                    string DetallesMovtos = ObtenerCadenaMovimientosFaltante(lista[i].MovimientosDetalle);

                    // Values use default ToString, so the date and decimal fields follow the
                    // current culture, and Baja is written as True or False.
                    cadenaDetalle += cboEmpresa.SelectedId + "|" //0
                        + cboSucursal.SelectedId + "|" //1
                        + lista[i].CategoriaArticulo.Id + "|" //2
                        + ((int)lista[i].Estatus).ToString() + "|" //3
                        + lista[i].Fecha.ToShortDateString() + "|" //4
                        + lista[i].Articulo.Id + "|" //5	
                        + lista[i].CantidadPedida + "|" //6
                        + lista[i].CantidadSurtida + "|" //7
                        + 0 + "|" //8 No tine validacion fecha hora movto
                        + lista[i].Baja + "|" //9
                        + lista[i].ObservacionesGenerales + "|" //10
                        + DetallesMovtos + "|" //11 Movimientos Detalle o MovimientosCaptura                                       
                        + lista[i].Id + "||";

                    // The comma is added whenever another row follows in the grid list, counting
                    // every row and not only the new ones.
                    if (i + 1 < lista.Count)
                        cadenaDetalle += ",";
                }
            }

            return cadenaDetalle;
        }

        /// <summary>
        /// Writes each detail as 10 fields joined by '¬' and ends each detail with '.'. The final
        /// '.' is then removed, so two details give "a¬…¬0.b¬…¬0", and an empty list gives an empty
        /// string. Field 5 is always the session user, not the detail's own UsuarioMovto, and the
        /// last field is always 0.
        /// </summary>
        private string ObtenerCadenaMovimientosFaltante(ListaFaltanteySurtidoDetalle lista)
        {
            StringBuilder CadenaMovtosFaltante = new StringBuilder();
            string DetallesMovtos = string.Empty;
            string fecha = string.Empty;
            string hora = string.Empty;

            foreach (var item in lista)
            {
                if (item.FechaMovto != null)
                {
                    DateTime fechaMov = Convert.ToDateTime(item.FechaMovto);
                    // In a custom format, '/' and ':' are replaced by the current culture's date
                    // and time separators. Date and time are both written as full timestamps.
                    fecha = fechaMov.ToString("yyyy/MM/dd HH:mm:ss");
                }

                if (item.HoraMovto != null)
                {
                    DateTime horaMov = Convert.ToDateTime(item.HoraMovto);
                    hora = horaMov.ToString("yyyy/MM/dd HH:mm:ss");
                }

                // AccionRealizada is written by its enum name, not by its number.
                CadenaMovtosFaltante.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}.",
                   item.Id.ToString(), item.EmpresaSurtio.Id.ToString(), item.SucursalSurtio.Id.ToString(), fecha, hora,
                   Principal._datosConexion.idUsuario.ToString(), item.AccionRealizada.ToString(),
                   item.CantidadSurtida.ToString(), item.ObservacionesMovto, 0
                   ));
            }

            DetallesMovtos = CadenaMovtosFaltante.ToString();
            if (!string.IsNullOrEmpty(DetallesMovtos))
            {
                // Removes the trailing '.' left after the last detail.
                DetallesMovtos = DetallesMovtos.Substring(0, DetallesMovtos.Length - 1);
            }
            return string.Format("{0}", DetallesMovtos);
        }
        #endregion

        /// <summary>
        /// With cargandoForma true, the company and branch combos are first reset to the session
        /// values. The query sends status, category and both date pickers as they are, even when a
        /// date is empty.
        /// </summary>
        private void CargarListaFaltantesySurtidos(bool cargandoForma)
        {
            if (cargandoForma)
            {
                cboEmpresa.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                cboSucursal.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
            }

            AjaxRequest rq = new AjaxRequest();

            rq.Uri = "Inventarios/ObtenerListaFaltantesySurtidos";
            rq.Params.Add("idEmpresa", cboEmpresa.SelectedId);
            rq.Params.Add("idSucursal", cboSucursal.SelectedId);
            rq.Params.Add("idEstatusCaptura", cboEstatusCaptura.SelectedId);
            rq.Params.Add("idCategoriaArticulo", cboCategoriaArticulo.SelectedId);
            rq.Params.Add("fechaDesde", dfFechaDesde.Fecha);
            rq.Params.Add("fechaHasta", dfFechaHasta.Fecha);

            rq.AjaxResponse += (s, a) =>
            {
                // A transport error shows an alert and returns focus to the branch combo. The
                // exact text "No hay registros" means no data: the grid gets an empty list, the
                // first status is selected, and editing starts on row 1. Any other text is parsed
                // as the list, and ctrlAP's Nuevo option is hidden.
                if (((System.ComponentModel.AsyncCompletedEventArgs)(a)).Error == null)
                {
                    if (a.Result != "No hay registros")
                    {
                        ListaFaltanteySurtido _lista = (ListaFaltanteySurtido)JsonManager.ConvertJsonToObject(typeof(ListaFaltanteySurtido), a.Result);

                        this.gridDetalleMID.FuenteDatos = _lista;
                        ctrlAP.OcultarNuevo();
                    }
                    else
                    {
                        this.gridDetalleMID.FuenteDatos = new ListaFaltanteySurtido();

                        gridDetalleMID.SeleccionarRenglon(1);
                        cboEstatusCaptura.SeleccionarPrimerItem();
                        gridDetalleMID.IniciarEdicion(1);
                    }
                }
                else
                {
                    string errorCarga = "Error al cargar la Lista de Faltantes, favor de comunicarse con el Area correspondiente";
                    enumTipoAlerta aler = enumTipoAlerta.Error;
                    enumTipoSecuenciaBotones botones = enumTipoSecuenciaBotones.Aceptar;
                    CajaAlerta.Mostrar(errorCarga, aler, botones,
                      delegate(object rr, EventArgs yy)
                      {
                          cboSucursal.Foco();
                      });
                }
            };

            rq.Request();
        }


        #region Metodos para la conversion de unidades

        /// <summary>
        /// Clears both conversion values and hides the panel. Focus returns to grid column 0 unless
        /// enviarFoco is false.
        /// </summary>
        private void CancelarConversion(bool enviarFoco = true)
        {
            txtValorConver1.Text = "";
            txtValorConver4.Text = "";
            brdSurtimientos.Visibility = System.Windows.Visibility.Collapsed;
            if (enviarFoco)
                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Foco(1);
        }

        /// <summary>
        /// Detaches itself from btnAceptar.Boton_Click first, so this handler runs at most once per
        /// subscription. It then closes the panel without moving focus and focuses column 7.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            btnAceptar.Boton_Click -= new EventHandler(btnAceptar_Boton_Click);
            CancelarConversion(false);
            txtValorConver1.Text = "";
            txtValorConver4.Text = "";
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).Foco(10);
        }
        #endregion Metodos para la conversion de unidades

        /// <summary>
        /// Builds the status combo from EstatusFaltante in declaration order. Id and Clave are each
        /// member's 1-based position, not its numeric enum value; for example, the third member
        /// gets Id 3 and Clave "3". The status sent as idEstatusCaptura by the save and list
        /// requests is this position, while the detail string sends (int)Estatus.
        /// </summary>
        private void CargarCombos()
        {
            var enumValues = Enum.GetValues(typeof(EstatusFaltante)).Cast<EstatusFaltante>().ToList();
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            foreach (var enumValue in enumValues)
            {
                lista.Add(new ConsultaGenerica()
                {
                    Id = enumValues.IndexOf(enumValue) + 1,
                    Clave = (enumValues.IndexOf(enumValue) + 1).ToString(),
                    Nombre = enumValue.ToString(),
                    ClaveNombre = enumValue.ToString()
                });
            }
            cboEstatusCaptura.ItemsSource = lista;
        }
        #endregion Métodos Principales
    }
}
