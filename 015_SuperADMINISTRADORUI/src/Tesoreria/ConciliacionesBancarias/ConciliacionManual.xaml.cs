/*
 * Runs a Silverlight screen for manual bank reconciliation. When the host form completes, it
 * fetches the reconciliation indications (period, series, company, branch, treasury account). It
 * then fetches two movement lists for the chosen account, requested with tipo 15 and tipo 25, and
 * shows them side by side in grdNosotros and grdEllos with their balance totals. Each side keeps
 * three layers of state: the full server list (_Nosotros/_Ellos), a filtered and sorted view of it
 * (_lNosotros/_lEllos), and that view cut into pages (_listaNosotros/_listaEllos) that the
 * paginator buttons step through. Marking unreconciled rows updates the selected totals, and when
 * the combined cargos minus abonos reaches zero the user is asked to register them; the server's
 * reference number is then stamped on every marked row. indicacionesConsolidacion must be loaded
 * before the movement, balance, unreconcile and save requests run, because they all read its
 * period and series.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class ConciliacionManual : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Propiedades
        
        /// <summary>
        /// The Loaded handler does its setup only while this is false.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Indications returned by the server. Id 0 means none have been captured. FechaInicio,
        /// FechaFin and Serie feed every movement, balance, unreconcile and save request.
        /// </summary>
        private IndicacionConciliacion indicacionesConsolidacion;
        /// <summary>
        /// Last Nosotros list received from the tipo 15 query; replaced on each reload.
        /// </summary>
        private ListaConciliacionBancaria _listaConciliacionesNosotros = new ListaConciliacionBancaria();
        /// <summary>
        /// Last Ellos list received from the tipo 25 query; replaced on each reload.
        /// </summary>
        private ListaConciliacionBancaria _listaConciliacionesEllos = new ListaConciliacionBancaria();
        /// <summary>
        /// Row positions that F12 reselects, 200 ms after it puts the temporary lists back into the
        /// grids.
        /// </summary>
        private int posTempNosotros, posTempEllos;
        /// <summary>
        /// Lists that F12 assigns straight to the grids' FuenteDatos.
        /// </summary>
        private ListaConciliacionBancaria _listaTempNosotros = new ListaConciliacionBancaria();
        private ListaConciliacionBancaria _listaTempEllos = new ListaConciliacionBancaria();
        /// <summary>
        /// List and cursor moved by Navegar from the toolbar navigation buttons.
        /// </summary>
        private ListaClienteDTO _listaClientesNavegar = new ListaClienteDTO();
        private int _posicionActual = 0;

        /// <summary>
        /// Full, unfiltered Ellos list from the server. Every filter rebuilds _lEllos from this
        /// list, so sorting or filtering never loses rows.
        /// </summary>
        private ListaConciliacionBancaria _Ellos = null;
        /// <summary>
        /// Current Ellos view after the check-box filter and the sort. Paging, the locate popup, F8
        /// and the cross-grid jump all index into this list.
        /// </summary>
        private ListaConciliacionBancaria _lEllos = null;
        /// <summary>
        /// _lEllos split into pages of _totalPorPagina rows; element k holds page k + 1, matching
        /// the paginator's 1-based PaginaActual.
        /// </summary>
        private List<ListaConciliacionBancaria> _listaEllos = null;
        /// <summary>
        /// Unreconciled Ellos rows the user has marked. These are summed by
        /// ValidarSumasParaConciliar and sent by ActualizarConciliacion, then cleared after a save
        /// or reload.
        /// </summary>
        private ListaConciliacionBancaria _listaEllosSeleccionados = null;

        /// <summary>
        /// Full, unfiltered Nosotros list from the server; the Nosotros filters rebuild _lNosotros
        /// from it.
        /// </summary>
        private ListaConciliacionBancaria _Nosotros = null;
        /// <summary>
        /// Current Nosotros view after filtering and sorting, which paging and row lookups index
        /// into.
        /// </summary>
        private ListaConciliacionBancaria _lNosotros = null;
        /// <summary>
        /// _lNosotros split into pages; index is page number minus one.
        /// </summary>
        private List<ListaConciliacionBancaria> _listaNosotros = null;
        /// <summary>
        /// Unreconciled Nosotros rows marked for the next reconciliation.
        /// </summary>
        private ListaConciliacionBancaria _listaNosotrosSeleccionados = null;
        /// <summary>
        /// Rows per page used by AsignarPaginadorGrid, SeleccionarRenglon and the page buttons;
        /// cboTotalesPagina changes it.
        /// </summary>
        private int _totalPorPagina = 150;

        /// <summary>
        /// Finds the enclosing PaginaBase by walking up from this control with ObtenerPadre; the
        /// Loaded handler checks it for null before using it.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Enclosing Principal page, used to open other screens by name and to read the connection
        /// data at start-up.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        /// <summary>
        /// Toolbar of the enclosing page; it goes through PaginaBase, so it needs that parent to
        /// exist.
        /// </summary>
        private BarraBotones Barra
        {
            get
            {
                return PaginaBase.ObtenerBarraBotones();
            }
        }

        #endregion

        #region Funciones

        #region Constructor

        /// <summary>
        /// Wires every control event. No data is loaded here: loading starts when the host's
        /// RequestManager raises FormComplete, which Loaded subscribes to.
        /// </summary>
        public ConciliacionManual()
        {
            InitializeComponent();
            // Keeps the level control empty until RecargarNivel gives it a company, branch and
            // filter.
            controlNivel.AutoCargar = false;
            // The level control is handed grdEllos as the control that follows it.
            controlNivel.ControlSiguiente = grdEllos;
            
            this.Loaded += EstadoCuenta_Loaded;
            _listaEllosSeleccionados = new ListaConciliacionBancaria();
            _listaNosotrosSeleccionados = new ListaConciliacionBancaria();  

            // Tells each grid to build ConciliacionBancaria rows in a ListaConciliacionBancaria,
            // which is the type the casts on ObtenerListaDatos and FuenteDatos below rely on.
            grdNosotros.TipoEntidadCaptura = typeof(ConciliacionBancaria);
            grdNosotros.TipoEntidadCapturaLista = typeof(ListaConciliacionBancaria);

            grdNosotros.RenglonClic += grdNosotros_RenglonClic;
            grdNosotros.KeyDown += grdNosotros_KeyDown;
            grdNosotros.AntesDibujarCelda += grdNosotros_AntesDibujarCelda;

            grdEllos.TipoEntidadCaptura = typeof(ConciliacionBancaria);
            grdEllos.TipoEntidadCapturaLista = typeof(ListaConciliacionBancaria);
            grdEllos.AntesDibujarCelda += grdEllos_AntesDibujarCelda;
            grdEllos.RenglonClic += grdEllos_RenglonClic;
            grdEllos.KeyDown += grdEllos_KeyDown;


            // Marking the button-down as handled stops the routed event from bubbling to parent
            // elements before the button-up handler runs.
            btnEnviarTodos.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnEnviarTodos.MouseLeftButtonUp += btnEnviarTodos_MouseLeftButtonUp;

            cboEmpresas.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Empresas"); };
            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
            cboSucursales.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
            // Choosing a branch rebuilds the level control for the selected company and branch,
            // then focuses it.
            cboSucursales.ElementoSeleccionado += (s, a) => {
                  RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (ss, aa) => {
                    controlNivel.Foco(100); });
            };

            controlNivel.KeyDownNivel += controlNivel_KeyDownNivel;
            controlNivel.LayoutRoot = LayoutRoot_Fuente;
            controlNivel.PerdioFocoUltimoNivel += controlNivel_PerdioFocoUltimoNivel;

            btnLocalizarNosotros.MouseLeftButtonUp += btnLocalizarNosotros_MouseLeftButtonUp;
            btnLocalizarEllos.MouseLeftButtonUp += btnLocalizarEllos_MouseLeftButtonUp;

            linkImportarISCII.Hipervinculo_onClick += linkImportarISCII_Hipervinculo_onClick;
            LinkCuentaTesoreria.Hipervinculo_onClick += LinkCuentaTesoreria_Hipervinculo_onClick;
            btnGuardar.Boton_Click += btnGuardar_Boton_Click;
            // The three Nosotros check boxes act as one choice: 1 = all, 2 = reconciled, 3 =
            // unreconciled; ClickCheckNosotros re-checks the chosen box so exactly one stays on.
            chkTodosNosotros.Click += (s, a) => { ClickCheckNosotros(); };
            chkConciliadosNosotros.Click += (s, a) => { ClickCheckNosotros(2); };
            chkNoConciliadosNosotros.Click += (s, a) => { ClickCheckNosotros(3); };
            // Starting on "all" makes ClickF9 fall through to the unfiltered view until the user
            // picks a filter.
            chkTodosNosotros.IsChecked = true;

            chkTodosEllos.Click += (s, a) => { ClickCheckEllos(); };
            chkConciliadosEllos.Click += (s, a) => { ClickCheckEllos(2); };
            chkNoConciliadosEllos.Click += (s, a) => { ClickCheckEllos(3); };
            chkTodosEllos.IsChecked = true;

            // The lambdas read the page and view fields when the button is clicked, not when they
            // are created. They therefore always use the lists produced by the latest load, filter
            // or sort.
            ctrlPaginadorNosotros.btnPrimero_Click       += (s, a) => { Paginador_btnPrimero_Click(_listaNosotros, _lNosotros,       grdNosotros, ctrlPaginadorNosotros); };
            ctrlPaginadorNosotros.btnAnterior_Click      += (s, a) => { Paginador_btnAnterior_Click(_listaNosotros, _lNosotros,      grdNosotros, ctrlPaginadorNosotros); };
            ctrlPaginadorNosotros.btnSiguiente_Click     += (s, a) => { Paginador_btnSiguiente_Click(_listaNosotros, _lNosotros,     grdNosotros, ctrlPaginadorNosotros); };
            ctrlPaginadorNosotros.btnUltimo_Click        += (s, a) => { Paginador_btnUltimo_Click(_listaNosotros, _lNosotros,        grdNosotros, ctrlPaginadorNosotros); };

            ctrlPaginadorEllos.btnPrimero_Click          += (s, a) => { Paginador_btnPrimero_Click(_listaEllos, _lEllos,             grdEllos, ctrlPaginadorEllos); };
            ctrlPaginadorEllos.btnAnterior_Click         += (s, a) => { Paginador_btnAnterior_Click(_listaEllos, _lEllos,            grdEllos, ctrlPaginadorEllos); };
            ctrlPaginadorEllos.btnSiguiente_Click        += (s, a) => { Paginador_btnSiguiente_Click(_listaEllos, _lEllos,           grdEllos, ctrlPaginadorEllos); };
            ctrlPaginadorEllos.btnUltimo_Click           += (s, a) => { Paginador_btnUltimo_Click(_listaEllos, _lEllos,              grdEllos, ctrlPaginadorEllos); };

            // Re-sorting rebuilds _lNosotros or _lEllos and repages that grid back to page one.
            cboOrdenadoNosotros.ElementoSeleccionado += (s, a) => { AplicarOrdenado(grdNosotros, cboOrdenadoNosotros.SelectedId);  };
            cboOrdenadoEllos.ElementoSeleccionado += (s, a) => { AplicarOrdenado(grdEllos, cboOrdenadoEllos.SelectedId); };

            
            // Default page size; it matches item 1 of cboTotalesPagina, which CargarCombos
            // selects.
            _totalPorPagina = 150;
            cboTotalesPagina.ElementoSeleccionado += (s, a) => { CambiarTotalesPorPagina(); };
            // The tooltip check box is sent as NoMostrarTooltip, so toggling it reloads both lists
            // from the server.
            chkNoToolTip.Click += (s, a) => { ObtenerMovimientosDelPeriodoConciliados(); };
        }        

        #endregion

        /// <summary>
        /// Sets up the page the first time it loads: help file, title, toolbar with only Refrescar
        /// visible, toolbar navigation, and the FormComplete hook that starts the data load. It
        /// then fills the sort and page-size combos.
        /// </summary>
        void EstadoCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda07-16-5Tesoreria-ConciliacionManual.htm";
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.Titulo = "Consulta y/o Impresión";
                    BarraBotones barra = PaginaBase.ObtenerBarraBotones();
                    barra.MostrarBoton(enumTipoBoton.Nuevo, false);
                    barra.MostrarBoton(enumTipoBoton.Eliminar, false);
                    barra.MostrarBoton(enumTipoBoton.Guardar, false);
                    barra.MostrarBoton(enumTipoBoton.Consultar, false);
                    barra.MostrarBoton(enumTipoBoton.Imprimir, false);
                    barra.MostrarBoton(enumTipoBoton.Cancelar, false);
                    barra.MostrarBoton(enumTipoBoton.Modificar, false);
                    barra.MostrarBoton(enumTipoBoton.Refrescar, true);
                    barra.Navegacion += barra_Navegacion;
                }
                CargarCombos();
            }
        }

        /// <summary>
        /// Keyboard commands for the Ellos grid. Enter marks an unreconciled row or jumps to the
        /// matching row in the other grid; S toggles a highlight; F9 restores the filtered views;
        /// F2 unreconciles by reference; F8 shows one reference; F12 restores the saved lists.
        /// </summary>
        private void grdEllos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter://seleccionar
                    AplicarSeleccionOConciliado(grdEllos);
                    break;
                case Key.S://marcar
                    // S ignores reconciled rows. It only flips the row colour and the Seleccionado
                    // flag and does not add the row to _listaEllosSeleccionados, so the sums and
                    // the save do not see it.
                    if (!((ConciliacionBancaria)grdEllos.ItemSeleccionado).Conciliado)
                    {
                        if (!((ConciliacionBancaria)grdEllos.ItemSeleccionado).Seleccionado)
                        {
                            grdEllos.CambiarColorRenglon("#FBFBBF", "#000000", grdEllos.IndiceSeleccionado);
                            ((ConciliacionBancaria)grdEllos.ItemSeleccionado).Seleccionado = true;
                        }
                        else
                        {
                            grdEllos.CambiarColorRenglon("", "", grdEllos.IndiceSeleccionado);
                            ((ConciliacionBancaria)grdEllos.ItemSeleccionado).Seleccionado = false;
                        }
                    }
                    break;
                // Reapplies the current filter on both sides, which also puts the grids back under
                // paginator control after F8.
                case Key.F9:
                    ClickF9();
                    break;
                // Unreconciles every movement sharing the selected row's NumRef, after
                // confirmation.
                case Key.F2:
                    DesconciliarMovimientosDelPeriodoPorReferencia((ConciliacionBancaria)grdEllos.ItemSeleccionado);
                    break;
                // In this grid F8 works only when the help text is exactly the F8 text that
                // RenglonClic sets, 200 ms after a click on a reconciled row. For example, with
                // the selected row's NumRef at 42, both grids then show only the reconciled rows
                // carrying 42.
                case Key.F8:
                    if ((grdEllos.ItemSeleccionado as ConciliacionBancaria).Conciliado && grdEllos.TextoAyuda == "Presione <F11> = Modifica Registro, <F8> = Selección conciliado")
                    {
                        int NumeroReferencia = (grdEllos.ItemSeleccionado as ConciliacionBancaria).NumRef;
                        // The rows come from the filtered views, so a row hidden by the current
                        // filter does not appear. FuenteDatos is set directly and the paginator's
                        // page lists are left as they were.
                        grdNosotros.FuenteDatos = _lNosotros.Where(p => p.Conciliado == true && p.NumRef == NumeroReferencia).ToList();
                        grdEllos.FuenteDatos = _lEllos.Where(p => p.Conciliado == true && p.NumRef == NumeroReferencia).ToList();
                        // This help text also makes RenglonClic stop changing the help text until
                        // F9 or a reload resets it.
                        grdNosotros.TextoAyuda = "Presione <F9> = Restablecer, <F2> = Desconciliar";
                        grdEllos.TextoAyuda = "Presione <F9> = Restablecer, <F2> = Desconciliar";
                        // Grid row numbers are 1-based here, so 1 selects the first row of the
                        // reduced list.
                        grdNosotros.SeleccionarRenglon(1, false, false, false, false, true, false);
                        grdEllos.SeleccionarRenglon(1, false, false, false, false, true, false);
                    }
                    break;
                case Key.F12:
                    this.grdNosotros.FuenteDatos = _listaTempNosotros;
                    this.grdEllos.FuenteDatos = _listaTempEllos;
                    grdNosotros.TextoAyuda = "Presione <F11> = Modifica Registro, <F8> = Selección conciliado";
                    grdEllos.TextoAyuda = "Presione <F11> = Modifica Registro, <F8> = Selección conciliado";
                    // The delay lets the grids bind the restored lists before the saved positions
                    // are selected.
                    Tools.TimerUnaSolaVez(200, (sss, eee) => { grdNosotros.SeleccionarRenglon(posTempNosotros); grdEllos.SeleccionarRenglon(posTempEllos);   });
                    break;
            }
        }

        /// <summary>
        /// Handles a row click on the Ellos grid. The sender carries a number, and the value 2
        /// takes the same path as Enter.
        /// </summary>
        private void grdEllos_RenglonClic(object sender, EventArgs e)
        {            
            if ((Int32.Parse(sender.ToString()) == 2))
            {
                AplicarSeleccionOConciliado(grdEllos);
                return;
            }
            // With more than one row and outside F8 mode, the help text is updated after 200 ms to
            // show whether F8 is available for the clicked row, and the row is reselected.
            if (((ListaConciliacionBancaria)grdEllos.ObtenerListaDatos()).Count > 1 && grdEllos.TextoAyuda != "Presione <F9> = Restablecer, <F2> = Desconciliar" )
            {
                if (((ConciliacionBancaria)grdEllos.ItemSeleccionado).Conciliado)
                    Tools.TimerUnaSolaVez(200, (ss,ee) => { grdEllos.TextoAyuda = "Presione <F11> = Modifica Registro, <F8> = Selección conciliado";
                                                            grdEllos.SeleccionarRenglon(grdEllos.IndiceSeleccionado); });
                else
                    Tools.TimerUnaSolaVez(200, (ss, ee) => { grdEllos.TextoAyuda = "Presione <F11> = Modifica Registro"; grdEllos.SeleccionarRenglon(grdEllos.IndiceSeleccionado); });
            }
        }

        /// <summary>
        /// Draws a reconciled row in bold red. The sender is an object array whose first element is
        /// the 1-based row number and whose fourth is the cell's TextBlock; row 1 maps to list
        /// index 0.
        /// </summary>
        private void grdEllos_AntesDibujarCelda(object sender, EventArgs e)
        {
            int item = (int)((object[])sender)[0] - 1;

            // The list is null when the grid has no data, and then nothing is restyled.
            if (grdEllos.ObtenerListaDatos() != null)
            {
                if (grdEllos.ObtenerListaDatos()[item].Conciliado)
                {
                    TextBlock elemento = (TextBlock)((object[])sender)[3];
                    elemento.FontWeight = FontWeights.Bold;
                    elemento.Foreground = new SolidColorBrush(Colors.Red);
                }
            }
        }

        /// <summary>
        /// Same keyboard commands as the Ellos grid, except that F8 here only needs the selected
        /// row to be reconciled and does not check the help text.
        /// </summary>
        private void grdNosotros_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter://seleccionar
                    AplicarSeleccionOConciliado(grdNosotros);
                    break;
                case Key.S://marcar
                    // S leaves reconciled rows alone and, as in the other grid, does not add the
                    // row to the pending selection list.
                    if (!((ConciliacionBancaria)grdNosotros.ItemSeleccionado).Conciliado)
                    {
                        if (!((ConciliacionBancaria)grdNosotros.ItemSeleccionado).Seleccionado)
                        {
                            grdNosotros.CambiarColorRenglon("#FBFBBF", "#000000", grdNosotros.IndiceSeleccionado);
                            ((ConciliacionBancaria)grdNosotros.ItemSeleccionado).Seleccionado = true;
                        }
                        else
                        {
                            grdNosotros.CambiarColorRenglon("", "", grdNosotros.IndiceSeleccionado);
                            ((ConciliacionBancaria)grdNosotros.ItemSeleccionado).Seleccionado = false;
                        }
                    }
                    break;
                case Key.F9:
                    ClickF9();
                    break;
                case Key.F2:
                    DesconciliarMovimientosDelPeriodoPorReferencia((ConciliacionBancaria)grdNosotros.ItemSeleccionado);
                    break;
                case Key.F8:
                    // Shows in both grids only the reconciled rows sharing the selected row's
                    // NumRef, taken from the current filtered views.
                    if ((grdNosotros.ItemSeleccionado as ConciliacionBancaria).Conciliado)
                    {
                        int NumeroReferencia = (grdNosotros.ItemSeleccionado as ConciliacionBancaria).NumRef;
                        grdNosotros.FuenteDatos = _lNosotros.Where(p => p.Conciliado == true && p.NumRef == NumeroReferencia).ToList();
                        grdEllos.FuenteDatos = _lEllos.Where(p => p.Conciliado == true && p.NumRef == NumeroReferencia).ToList();
                        grdNosotros.TextoAyuda = "Presione <F9> = Restablecer, <F2> = Desconciliar";
                        grdEllos.TextoAyuda = "Presione <F9> = Restablecer, <F2> = Desconciliar";
                        // Selects the first row of each reduced list; indices are 1-based.
                        grdNosotros.SeleccionarRenglon(1, false, false, false, false, true, false);
                        grdEllos.SeleccionarRenglon(1, false, false, false, false, true, false);
                    }
                    break;
                // Restores the saved lists and reselects the saved positions; each grid gets its
                // own 200 ms timer so the selection runs after the new data is bound.
                case Key.F12:
                    this.grdNosotros.FuenteDatos = _listaTempNosotros;
                    grdNosotros.TextoAyuda = "Presione <F11> = Modifica Registro, <F8> = Selección conciliado";
                    grdEllos.TextoAyuda = "Presione <F11> = Modifica Registro, <F8> = Selección conciliado";
                    Tools.TimerUnaSolaVez(200, (sss, eee) => { grdNosotros.SeleccionarRenglon(posTempNosotros); });
                    this.grdEllos.FuenteDatos = _listaTempEllos;
                    Tools.TimerUnaSolaVez(200, (sss, eee) => { grdEllos.SeleccionarRenglon(posTempEllos); });
                    break;
            }
        }

        /// <summary>
        /// Row click on the Nosotros grid: the value 2 marks or jumps as Enter does; otherwise the
        /// help text is updated after 200 ms unless F8 mode is on.
        /// </summary>
        private void grdNosotros_RenglonClic(object sender, EventArgs e)
        {
            if ((Int32.Parse(sender.ToString()) == 2))
            {
                AplicarSeleccionOConciliado(grdNosotros);
                return;
            }
            if (((ListaConciliacionBancaria)grdNosotros.ObtenerListaDatos()).Count > 1 && grdNosotros.TextoAyuda != "Presione <F9> = Restablecer, <F2> = Desconciliar")
            {
                if (((ConciliacionBancaria)grdNosotros.ItemSeleccionado).Conciliado)
                    Tools.TimerUnaSolaVez(200, (ss, ee) => { grdNosotros.TextoAyuda = "Presione <F11> = Modifica Registro, <F8> = Selección conciliado";
                                                             grdNosotros.SeleccionarRenglon(grdNosotros.IndiceSeleccionado); });
                else
                    Tools.TimerUnaSolaVez(200, (ss, ee) => { grdNosotros.TextoAyuda = "Presione <F11> = Modifica Registro";
                                                             grdNosotros.SeleccionarRenglon(grdNosotros.IndiceSeleccionado); });
            }
        }

        /// <summary>
        /// Paints reconciled Nosotros rows bold red. Index 0 of the sender array is the 1-based row
        /// number and index 3 the TextBlock.
        /// </summary>
        private void grdNosotros_AntesDibujarCelda(object sender, EventArgs e)
        {
            int item = (int)((object[])sender)[0] - 1;

            if (grdNosotros.ObtenerListaDatos() != null)
            {
                if (grdNosotros.ObtenerListaDatos()[item].Conciliado)
                {
                    TextBlock elemento = (TextBlock)((object[])sender)[3];
                    elemento.FontWeight = FontWeights.Bold;
                    elemento.Foreground = new SolidColorBrush(Colors.Red);
                }
            }
            
        }
        /// <summary>
        /// Rebuilds the Ellos view for filter 1 (all), 2 (reconciled) or 3 (unreconciled) from
        /// _Ellos and repages it. The chosen box is forced on and the others off, so a click on an
        /// already checked box leaves it checked. _Ellos must already be loaded.
        /// </summary>
        private void ClickCheckEllos(int tipo = 1)
        {
            switch (tipo)
            {
                case 1://todos
                    chkNoConciliadosEllos.IsChecked = false;
                    chkConciliadosEllos.IsChecked = false;
                    // The "all" view shares the _Ellos instance rather than copying it.
                    // AplicarOrdenado then replaces _lEllos with a new sorted list, so _Ellos
                    // keeps the server's order.
                    _lEllos = _Ellos;
                    _listaEllos = AsignarPaginadorGrid(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos);
                    chkTodosEllos.IsChecked = true;
                    break;
                case 2://conciliados
                    chkNoConciliadosEllos.IsChecked = false;
                    chkTodosEllos.IsChecked = false;
                    // The filtered views are new lists holding the same row objects, so marks and
                    // Conciliado flags set through the grid are seen in _Ellos too.
                    _lEllos = new ListaConciliacionBancaria();                    
                    for (int i = 0; i < _Ellos.Count; i++)
                        if (_Ellos[i].Conciliado) _lEllos.Add(_Ellos[i]);
                    _listaEllos = AsignarPaginadorGrid(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos);
                    chkConciliadosEllos.IsChecked = true;
                    break;
                case 3://no conciliados
                    chkConciliadosEllos.IsChecked = false;
                    chkTodosEllos.IsChecked = false;
                    _lEllos = new ListaConciliacionBancaria();                   
                    for (int i = 0; i < _Ellos.Count; i++)
                        if (!_Ellos[i].Conciliado) _lEllos.Add(_Ellos[i]);                    
                    _listaEllos = AsignarPaginadorGrid(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos);
                    chkNoConciliadosEllos.IsChecked = true;
                    break;
            }

            // Sorting runs after filtering so the chosen order survives a filter change;
            // AplicarOrdenado repages the grid again with the sorted result.
            AplicarOrdenado(grdEllos, cboOrdenadoEllos.SelectedId);
        }
        /// <summary>
        /// Alternative filter handler for the Nosotros grid. When checked it keeps only
        /// unreconciled rows and repages; when unchecked it checks itself again so one filter stays
        /// on. It does not re-sort.
        /// </summary>
        private void chkNoConciliadosNosotros_Click(object sender, EventArgs e)
        {
            if (chkNoConciliadosNosotros.IsChecked == true)
            {
                chkConciliadosNosotros.IsChecked = false;
                chkTodosNosotros.IsChecked = false;
                _lNosotros = new ListaConciliacionBancaria();
                for (int i = 0; i < _Nosotros.Count; i++)
                    if (!_Nosotros[i].Conciliado)
                        _lNosotros.Add(_Nosotros[i]);
                _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
            }
            else chkNoConciliadosNosotros.IsChecked = true;            
        }

        /// <summary>
        /// Keeps only reconciled Nosotros rows when checked and refuses to be unchecked; like its
        /// siblings it does not re-sort.
        /// </summary>
        private void chkConciliadosNosotros_Click(object sender, EventArgs e)
        {
            if (chkConciliadosNosotros.IsChecked == true)
            {
                chkNoConciliadosNosotros.IsChecked = false;
                chkTodosNosotros.IsChecked = false;
                _lNosotros = new ListaConciliacionBancaria();
                for (int i = 0; i < _Nosotros.Count; i++)
                    if (_Nosotros[i].Conciliado)
                        _lNosotros.Add(_Nosotros[i]);
                _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
            }
            else chkConciliadosNosotros.IsChecked = true;
        }
        /// <summary>
        /// Shows the whole _Nosotros list when checked and re-checks itself if the user tries to
        /// clear it.
        /// </summary>
        private void chkTodosNosotros_Click(object sender, EventArgs e)
        {
            if (chkTodosNosotros.IsChecked == true)
            {
                chkNoConciliadosNosotros.IsChecked = false;
                chkConciliadosNosotros.IsChecked = false;
                _lNosotros = _Nosotros;
                _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
            }
            else chkTodosNosotros.IsChecked = true;
        }

        /// <summary>
        /// Nosotros counterpart of ClickCheckEllos: 1 = all, 2 = reconciled, 3 = unreconciled. The
        /// view is rebuilt from _Nosotros, repaged and then re-sorted by the current sort choice.
        /// _Nosotros must already be loaded.
        /// </summary>
        private void ClickCheckNosotros(int tipo = 1)
        {
            switch (tipo)
            {
                case 1://todos
                    chkNoConciliadosNosotros.IsChecked = false;
                    chkConciliadosNosotros.IsChecked = false;
                    _lNosotros = _Nosotros;
                    _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
                    chkTodosNosotros.IsChecked = true;
                    break;
                case 2://conciliados
                    chkNoConciliadosNosotros.IsChecked = false;
                    chkTodosNosotros.IsChecked = false;
                    _lNosotros = new ListaConciliacionBancaria();
                    for (int i = 0; i < _Nosotros.Count; i++)
                        if (_Nosotros[i].Conciliado) _lNosotros.Add(_Nosotros[i]);
                    _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
                    chkConciliadosNosotros.IsChecked = true;
                    break;
                case 3://no conciliados
                    chkConciliadosNosotros.IsChecked = false;
                    chkTodosNosotros.IsChecked = false;
                    _lNosotros = new ListaConciliacionBancaria();
                    for (int i = 0; i < _Nosotros.Count; i++)
                        if (!_Nosotros[i].Conciliado) _lNosotros.Add(_Nosotros[i]);
                    _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
                    chkNoConciliadosNosotros.IsChecked = true;
                    break;
            }
            
            AplicarOrdenado(grdNosotros, cboOrdenadoNosotros.SelectedId);
        }
        /// <summary>
        /// Mostrar Popup para localizar movimiento por campo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnLocalizarEllos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The popup searches the current filtered view. On close its sender holds the found
            // row's 0-based position in _lEllos as text, or an empty string when nothing was
            // chosen.
            PopupBusquedaMovRegistrosConciliacion p = new PopupBusquedaMovRegistrosConciliacion(_lEllos);
            p.CerroPopup += (aaa, sss) => {
                if (!string.IsNullOrEmpty(aaa.ToString()))
                {
                    // SeleccionarRenglon turns that position into a page and row; for example,
                    // position 160 at 150 rows per page opens page 2 and selects its 11th row.
                    SeleccionarRenglon(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos, Convert.ToInt32(aaa));
                } };
            p.Show();
        }

        void btnLocalizarNosotros_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Searches the filtered Nosotros view; a non-empty result is the 0-based position used
            // to open the right page and select the row.
            PopupBusquedaMovRegistrosConciliacion p = new PopupBusquedaMovRegistrosConciliacion(_lNosotros);
            p.CerroPopup += (aaa, sss) => {
                if (!string.IsNullOrEmpty(aaa.ToString()))
                {
                    SeleccionarRenglon(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros, Convert.ToInt32(aaa));
                } };
            p.Show();
        }

        /// <summary>
        /// Evento al click en el boton guardar conciliacion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnGuardar_Boton_Click(object sender, EventArgs e)
        {
            ActualizarConciliacion();
        }
        /// <summary>
        /// Evento al oprimir el boton importar archivo ASCII
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void linkImportarISCII_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Needs indicacionesConsolidacion already loaded, because it passes the period start
            // formatted as day/month/year together with the selected company and branch.
            PopupImportacionRegistroASCII p = new PopupImportacionRegistroASCII(cboEmpresas.SelectedId, cboSucursales.SelectedId, indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy"), 1);
            p.CerroPopup += (aaa, sss) =>
            {
                if (!string.IsNullOrEmpty(aaa.ToString()))
                {
                    // The popup returns a Base64-encoded JSON list, which replaces only the Ellos
                    // grid's displayed data. _Ellos, _lEllos and the page lists keep the previous
                    // data, so a later filter, sort or page change shows the old rows again.
                    grdEllos.FuenteDatos = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), VelleLio.Base.Security.EncryptionHelper.Base64Decode(aaa.ToString()));
                }
            }; p.Show();
        }

        /// <summary>
        /// Leaving the last level of the account selector shows the chosen account's name and
        /// reloads both movement lists for it.
        /// </summary>
        void controlNivel_PerdioFocoUltimoNivel(object sender, EventArgs e)
        {
            this.lblNombreCuenta.Text = controlNivel.ObtenerNombreSeleccionado();
            ObtenerMovimientosDelPeriodoConciliados();
        }

        #region Ws
        /// <summary>
        /// Obtiene las indicaciones para la consolidacion
        /// </summary>
        /// <param name="callback"></param>
        private void ObtenerIndicacionesConciliacion(EventHandler callback)
        {
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Tesoreria/ObtenerIndicacionesConciliacion";
            r.Params = new Dictionary<string, object>();
            r.Params.Add("idEmpresa", cboEmpresas.SelectedId);
            r.Params.Add("idSucursal", cboSucursales.SelectedId);
            r.AjaxResponse = (s, a) =>
            {
                busy_estado_cuenta.IsBusy = false;
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                indicacionesConsolidacion = (IndicacionConciliacion)JsonManager.ConvertJsonToObject(typeof(IndicacionConciliacion), VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message));

                // Id 0 is the server's way of saying no indications exist, and every later request
                // would need them.
                if (indicacionesConsolidacion.Id != 0)
                {
                    if (indicacionesConsolidacion.FechaInicio == null || indicacionesConsolidacion.FechaFin == null)
                    {
                        indicacionesConsolidacion.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        indicacionesConsolidacion.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
                        txtEtiqueta.Text = indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy") + " al " + indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy");
                        txtSerie.Text = "Serie Activa: " + indicacionesConsolidacion.SerieArchivo;
                    }

                    cboEmpresas.SelectedId = indicacionesConsolidacion.Empresa.Id;
                    // The branch combo is reloaded for the company first, because the branch Id
                    // can only be selected once its list contains that company's branches.
                    cboSucursales.Recargar("entidad.Empresa.Id = " + indicacionesConsolidacion.Empresa.Id, (ss, aa) =>
                    {
                        cboSucursales.SelectedId = indicacionesConsolidacion.Sucursal.Id;
                        callback(null, new EventArgs());
                    },
                    null, "0");
                    
                }
                else
                {
                    string mensaje = "Primero se debe de capturar las indicaciones de la conciliación.";
                    enumTipoAlerta enumTipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Informativo;
                    enumTipoSecuenciaBotones tipoSecuencia = enumTipoSecuenciaBotones.Aceptar;
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta, tipoSecuencia, (ss, aa) => {
                        Principal.AbrirPantalla("Indicaciones de Conciliaciones");
                        this.PaginaBase.Salir();
                    });
                }
            };
            r.Request();
            // The busy indicator is switched on after the request is sent and switched off at the
            // start of the response handler.
            busy_estado_cuenta.IsBusy = true;
        }
        /// <summary>
        /// Muestra la lista de todos los movimientos por nivel que ya esten conciliados del intervalo de fechas de la conciliacion
        /// </summary>
        void ObtenerMovimientosDelPeriodoConciliados()
        {
            if (indicacionesConsolidacion.Id != 0)
            {
                this.grdNosotros.FuenteDatos = new ListaConciliacionBancaria();
                this.grdEllos.FuenteDatos = new ListaConciliacionBancaria();
                this.lblTotalSaldoAnterior.Text = "0.00";
                this.lblTotalCargos.Text = "0.00";
                this.lblTotalAbonos.Text = "0.00";
                this.lblTotalSaldoActual.Text = "0.00";

                this.lblTotalSaldoAnteriorEllos.Text = "0.00";
                this.lblTotalCargosEllos.Text = "0.00";
                this.lblTotalAbonosEllos.Text = "0.00";
                this.lblTotalSaldoActualEllos.Text = "0.00";
                // Pending marks are dropped because the server returns new row objects and the old
                // marks would no longer match any displayed row.
                _listaNosotrosSeleccionados = new ListaConciliacionBancaria();                
                _listaEllosSeleccionados = new ListaConciliacionBancaria();                

                int tipo = 15;
                this.ObtenerMovimientosDelPeriodoConciliadosConsulta(tipo, (s, a) =>
                {
                    ListaConciliacionBancaria listaConciliacionesNosotros = (ListaConciliacionBancaria)s;
                    _listaConciliacionesNosotros = listaConciliacionesNosotros;
                    // The Nosotros balances are requested without waiting for the tipo 25 list;
                    // both balance requests can return in either order, because each response
                    // carries its own Tipo.
                    ObtenerSaldosMovimiento(1);
                    _Nosotros = listaConciliacionesNosotros;
                    _lNosotros = listaConciliacionesNosotros;
                    // The newly received list becomes both the full list and the current view, so
                    // any earlier filter or sort is discarded and the grid opens on page one.
                    _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
                    // Nested so the Ellos request starts only after the Nosotros list has arrived;
                    // if the first request reports failure, its callback never runs and Ellos
                    // stays empty.
                    this.ObtenerMovimientosDelPeriodoConciliadosConsulta(25, (ss, aa) => {
                        ListaConciliacionBancaria listaConciliacionesEllos = (ListaConciliacionBancaria)ss;
                        _listaConciliacionesEllos = listaConciliacionesEllos;
                        ObtenerSaldosMovimiento(2);
                        _Ellos = listaConciliacionesEllos;
                        _lEllos = listaConciliacionesEllos;
                        _listaEllos = AsignarPaginadorGrid(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos);
                    });
                });
            }
        }
        /// <summary>
        /// Evento que retorna si hay saldo establecido, de acuerda al criterio definido
        /// </summary>
        /// <param name="tipo"></param>
        ///
        private void ObtenerSaldosMovimiento(int tipo) {

            ConciliacionSaldos con = new ConciliacionSaldos() {
                Empresa = new EmpresaDTO() {
                    Id = cboEmpresas.SelectedId
                }, Sucursal = new SucursalDTO() {
                    Id = cboSucursales.SelectedId
                }, CT = new CuentaTesoreriaNivel() {
                    Id = controlNivel.ObtenerIdSeleccionado(true)
                }, Serie = new IndicacionConciliacionSerie() {
                    Id = indicacionesConsolidacion.Serie.Id
                }, FechaInicio = indicacionesConsolidacion.FechaInicio.Value,
                   FechaFin = indicacionesConsolidacion.FechaFin.Value,
                   Tipo = tipo
            };
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Tesoreria/obtenerSaldosConciliacion";
            r.Params = new Dictionary<string, object>();
            // The request object goes as Base64-encoded JSON, and the response is read as plain
            // JSON without a ServerResult wrapper.
            r.Params.Add("strObjeto", VelleLio.Silverlight.Base.Security.Base64Encode(JsonManager.ConvertObjectToJSON(con)));
            r.AjaxResponse = (s, a) =>
            {
                busy_estado_cuenta.IsBusy = false;
                ConciliacionSaldos conciliacionSaldos = (ConciliacionSaldos)JsonManager.ConvertJsonToObject(typeof(ConciliacionSaldos), a.Result);
                // The sign convention differs by side. For example, with opening 1,000.00, cargos
                // 200.00 and abonos 50.00, Nosotros shows 1,150.00 (opening + cargos − abonos) and
                // Ellos shows 850.00 (opening + abonos − cargos).
                if (conciliacionSaldos.Tipo == 1) {
                    this.lblTotalSaldoAnterior.Text = conciliacionSaldos.SaldoAnterior.ToString("#,##0.00");
                    this.lblTotalCargos.Text = conciliacionSaldos.Cargos.ToString("#,##0.00");
                    this.lblTotalAbonos.Text = conciliacionSaldos.Abonos.ToString("#,##0.00");
                    this.lblTotalSaldoActual.Text = (decimal.Parse(lblTotalSaldoAnterior.Text) + decimal.Parse(lblTotalCargos.Text) - decimal.Parse(lblTotalAbonos.Text)).ToString("#,##0.00");
                } else {
                    this.lblTotalSaldoAnteriorEllos.Text = conciliacionSaldos.SaldoAnterior.ToString("#,##0.00");
                    this.lblTotalCargosEllos.Text = conciliacionSaldos.Cargos.ToString("#,##0.00");
                    this.lblTotalAbonosEllos.Text = conciliacionSaldos.Abonos.ToString("#,##0.00");
                    this.lblTotalSaldoActualEllos.Text = (decimal.Parse(lblTotalSaldoAnteriorEllos.Text) + decimal.Parse(lblTotalAbonosEllos.Text) - decimal.Parse(lblTotalCargosEllos.Text)).ToString("#,##0.00");
                }              
            };
            r.Request();
            busy_estado_cuenta.IsBusy = true;
        }
        /// <summary>
        /// Muestra la lista de todos los movimientos por nivel que ya esten conciliados del intervalo de fechas de la conciliacion
        /// </summary>
        public void ObtenerMovimientosDelPeriodoConciliadosConsulta(int tipo, EventHandler callback)
        {
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Tesoreria/ObtenerMovimientosDelPeriodoConciliados";
            r.Params = new Dictionary<string, object>();
            r.Params.Add("idEmp",                   cboEmpresas.SelectedId);
            r.Params.Add("idSuc",                   cboSucursales.SelectedId);
            r.Params.Add("idCuenTeso",              controlNivel.ObtenerIdSeleccionado(true));
            r.Params.Add("idSerie",                 indicacionesConsolidacion.Serie.Id);
            r.Params.Add("fechaInicio",             indicacionesConsolidacion.FechaInicio.Value.ToString("yyyyMMdd"));
            r.Params.Add("fechaFin",                indicacionesConsolidacion.FechaFin.Value.ToString("yyyyMMdd"));
            r.Params.Add("tipo",                    tipo);
            r.Params.Add("NoMostrarTooltip",        chkNoToolTip.IsChecked);
            r.AjaxResponse = (s, a) =>
            {
                busy_estado_cuenta.IsBusy = false;
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (result.success)
                {
                    ListaConciliacionBancaria listaConciliacionesNosotros = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message));
                    callback(listaConciliacionesNosotros, new EventArgs());
                }

            };
            r.Request();
            busy_estado_cuenta.IsBusy = true;
        }

        #endregion

        #region EventosControlNivel

        /// <summary>
        /// Reacts to Enter in the level control; when the focused level combo has text it returns
        /// at once.
        /// </summary>
        private void controlNivel_KeyDownNivel(object sender, KeyEventArgs e)
        { 
            if (e.Key == Key.Enter) { 
                ComboText cboSeleccionado = controlNivel.ObtenerControlFoco();
                if (cboSeleccionado != null)
                {
                    if (string.IsNullOrEmpty(cboSeleccionado.Text))
                    {
                      
                    }
                    else
                    {
                        return;
                    }                    
                }                
            }
        }

        #endregion

        /// <summary>
        /// Opens the treasury accounts screen in the host.
        /// </summary>
        void LinkCuentaTesoreria_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.Principal.AbrirPantalla("Cuentas de Tesorería");            
        }

        #region Navegacion
        /// <summary>
        /// Evento que muestra el movimiento de aroba a abajo en los movimientos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void barra_Navegacion(object sender, EventArgs e)
        {
            enumTipoBusquedaEntidad tb = (enumTipoBusquedaEntidad)sender;
            Navegar(tb);
        }

        /// <summary>
        /// Start-up sequence, each step waiting for the previous callback. It reads the indications
        /// for the connected company, branch and user, shows the period and series, and selects the
        /// company. It then reloads the branch list and selects the branch, rebuilds the level
        /// control and positions it on the indications' treasury account, locking it when
        /// BloquearCT is set. Finally, after 100 ms, it shows the account name and loads both
        /// movement lists.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            int empresa = Principal._datosConexion.idEmpresa;
            int sucursal = Principal._datosConexion.idSucursal;
            int idUser = Principal._datosConexion.idUsuario;
            ServiciosConciliaciones.ObtenerIndicadoresAbrirPantalla(empresa, sucursal, idUser, this.Principal, this.PaginaBase, (ss, aa) => {
                this.indicacionesConsolidacion = (IndicacionConciliacion)ss;
                this.txtEtiqueta.Text = indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy") + " al " + indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy");
                this.txtSerie.Text = "Serie Activa: " + indicacionesConsolidacion.Serie.Nombre;
                this.cboEmpresas.SelectedId = indicacionesConsolidacion.Empresa.Id;
                this.cboSucursales.Recargar("entidad.Empresa.Id = " + indicacionesConsolidacion.Empresa.Id, (s, a) => {
                    this.cboSucursales.SelectedId = indicacionesConsolidacion.Sucursal.Id;
                    this.RecargarNivel(indicacionesConsolidacion.Empresa.Id, indicacionesConsolidacion.Sucursal.Id, (rs, ra) => {
                        this.busy_estado_cuenta.IsBusy = false;
                        //Seleccionar el combo segun la cuenta tesoreria
                        controlNivel.ObtenerLineaPorId(indicacionesConsolidacion.Ct.Id, false);
                        if (indicacionesConsolidacion.BloquearCT)
                        {
                            controlNivel.IsEnabled = false;
                        }
                        // The short delay lets the level control finish selecting the account
                        // before its name and Id are read.
                        Tools.TimerUnaSolaVez(100, (aaa, sss) => { 
                            this.lblNombreCuenta.Text = controlNivel.ObtenerNombreSeleccionado();
                            ObtenerMovimientosDelPeriodoConciliados();
                        });

                        controlNivel.Foco(1);
                    });
                },
                null, "0");
            });
            busy_estado_cuenta.IsBusy = true;
        }
        /// <summary>
        /// Reloads the branch list only when the company text differs from the previous value;
        /// otherwise focus just moves to the branch combo. Navigation stays cancelled while the
        /// reload runs and is released in its callback.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEmpresas.CancelarNavegacion = true;
            if (cboEmpresas.ValorAnterior.ToString() != cboEmpresas.Text)
            {
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
                {
                    cboEmpresas.CancelarNavegacion = false;
                    cboSucursales.Foco(0);
                },
                null, "0");
            }
            else cboSucursales.Foco(0);
        }
        #endregion

        private void btnEnviarTodos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
        }

        #endregion

        #region Modo Edicion

        /// <summary>
        /// Desconcilia los movimientos del periodo que comparten el numero de referencia del registro
        /// </summary>
        /// <param name="conciliacion"></param>
        private void DesconciliarMovimientosDelPeriodoPorReferencia(ConciliacionBancaria conciliacion)
        {
            string mensaje = "¿Está seguro que desea desconciliar el registro: \"" + conciliacion.Concepto.Trim() + "\"?";
            enumTipoAlerta enumTipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta;
            enumTipoSecuenciaBotones tipoSecuencia = enumTipoSecuenciaBotones.SiNo;
            CajaAlerta.Mostrar(mensaje, enumTipoAlerta, tipoSecuencia, (ss, ee) =>
            {
                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                {
                    AjaxRequest r = new AjaxRequest();
                    r.Uri = "Tesoreria/DesconciliarMovimientosDelPeriodoPorReferencia";
                    r.Params = new Dictionary<string, object>();
                    r.Params.Add("idEmp", cboEmpresas.SelectedId);
                    r.Params.Add("idSuc", cboSucursales.SelectedId);
                    r.Params.Add("idCuenTeso", controlNivel.ObtenerIdSeleccionado(true));
                    r.Params.Add("idSerie", indicacionesConsolidacion.Serie.Id);
                    r.Params.Add("fechaInicio", indicacionesConsolidacion.FechaInicio.Value.ToString("yyyyMMdd"));
                    r.Params.Add("fechaFin", indicacionesConsolidacion.FechaFin.Value.ToString("yyyyMMdd"));
                    r.Params.Add("numRef", conciliacion.NumRef);
                    r.AjaxResponse = (s, a) =>
                    {
                        busy_estado_cuenta.IsBusy = false;
                        // Reloading rebuilds every view and page from the server, so the
                        // unreconciled rows lose their red styling and can be marked again.
                        ObtenerMovimientosDelPeriodoConciliados();
                        this.grdNosotros.TextoAyuda = "Presione <F11> = Modifica Registro, <F8> = Selección conciliado";
                        this.grdEllos.TextoAyuda = "Presione <F11> = Modifica Registro, <F8> = Selección conciliado"; 
                    };
                    r.Request();
                    busy_estado_cuenta.IsBusy = true;
                }
            });
        }
        /// <summary>
        /// Asigna al paginador el grid segun los parametros
        /// </summary>
        /// <param name="listaListaAsignar"></param>
        /// <param name="lista"></param>
        /// <param name="grid"></param>
        /// <param name="paginador"></param>
        /// <returns></returns>
        private List<ListaConciliacionBancaria> AsignarPaginadorGrid(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, Catalagos.ControlesTemp.ctrlGrid grid, Catalagos.BusquedaGenerica.ctrlGridPaginador paginador)
        {
            ListaConciliacionBancaria movTemp = new ListaConciliacionBancaria();
            listaListaAsignar = new List<ListaConciliacionBancaria>();
            if (lista != null)
            {
                int index = 0;
                for (int i = 0; i < lista.Count; i++)
                {
                    // The page is closed before adding the row that would exceed the limit, so
                    // every page but the last holds exactly _totalPorPagina rows.
                    if (index == _totalPorPagina)
                    {
                        listaListaAsignar.Add(movTemp);
                        movTemp = new ListaConciliacionBancaria();
                        index = 0;
                    }

                    movTemp.Add(lista[i]);
                    index++;
                }
                // Keeps the partial last page; an empty lista adds no page at all.
                if (movTemp.Count > 0) listaListaAsignar.Add(movTemp);
            }
            else lista = new ListaConciliacionBancaria();

            paginador.GridDatos = grid;
            paginador.NumeroRegistrosPorPagina = _totalPorPagina;
            // The paginator is reset and always starts on page one with the full row count, from
            // which it derives its page total.
            paginador.Reiniciar();
            paginador.AsignarRegistros(listaListaAsignar.Count > 0 ? listaListaAsignar[0] : new ListaConciliacionBancaria(), lista.Count);
            // Resetting the help text also ends F8 mode, which RenglonClic and the Ellos F8 key
            // detect by this text.
            grid.TextoAyuda = "Presione <F11> = Modifica Registro";
            return listaListaAsignar;
        }
        /// <summary>
        /// Guarda los cambios del grid a la lista para ser relacionada por paginador
        /// </summary>
        /// <param name="listaListaAsignar"></param>
        /// <param name="paginador"></param>
        /// <param name="grid"></param>
        private void GuardarCambiosListaRelacionar(List<ListaConciliacionBancaria> listaListaAsignar, Catalagos.BusquedaGenerica.ctrlGridPaginador paginador, Catalagos.ControlesTemp.ctrlGrid grid)
        {
            listaListaAsignar[paginador.PaginaActual - 1] = (ListaConciliacionBancaria)grid.ObtenerListaDatos();
        }
        /// <summary>
        /// Selecciona un renglon de acuerdo al indice del grid
        /// </summary>
        /// <param name="listaListaAsignar"></param>
        /// <param name="lista"></param>
        /// <param name="grid"></param>
        /// <param name="paginador"></param>
        /// <param name="renglon"></param>
        private void SeleccionarRenglon(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, Catalagos.ControlesTemp.ctrlGrid grid, Catalagos.BusquedaGenerica.ctrlGridPaginador paginador, int renglon)
        {
            GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);
            int pagina = (renglon / _totalPorPagina) + 1;
            int _renglon = renglon - (_totalPorPagina * (pagina - 1));

            paginador.Inicio = _totalPorPagina * (pagina - 1);
            paginador.Limite = _totalPorPagina * pagina;
            paginador.PaginaActual = pagina;
            paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count);
            // The delay lets the grid bind the new page before the 1-based row is selected.
            Tools.TimerUnaSolaVez(100, (s, a) =>
            {
                grid.SeleccionarRenglon(_renglon + 1, false, false, false, false, true, false);
            });
        }

        #region Eventos del paginador
        /// <summary>
        /// Evento que muestra la primera pagina
        /// </summary>
        /// <param name="listaListaAsignar"></param>
        /// <param name="lista"></param>
        /// <param name="grid"></param>
        /// <param name="paginador"></param>
        private void Paginador_btnPrimero_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, Catalagos.ControlesTemp.ctrlGrid  grid, Catalagos.BusquedaGenerica.ctrlGridPaginador paginador)
        {
            if (listaListaAsignar != null && listaListaAsignar.Count > 0)
            {
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);

                paginador.Inicio = 0;
                paginador.Limite = _totalPorPagina;
                paginador.PaginaActual = 1;
                paginador.AsignarRegistros(listaListaAsignar[0], lista.Count);
                VerificarSeleccionado(grid);
            }
        }
        /// <summary>
        /// Evento que muestra la pagina anterior
        /// </summary>
        /// <param name="listaListaAsignar"></param>
        /// <param name="lista"></param>
        /// <param name="grid"></param>
        /// <param name="paginador"></param>
        private void Paginador_btnAnterior_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, Catalagos.ControlesTemp.ctrlGrid grid, Catalagos.BusquedaGenerica.ctrlGridPaginador paginador)
        {
            if (listaListaAsignar != null && listaListaAsignar.Count > 0)
            {
                if (paginador.PaginaActual > 1)
                {
                    GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);
                    paginador.Inicio -= paginador.NumeroRegistrosPorPagina;
                    paginador.Limite -= paginador.NumeroRegistrosPorPagina;
                    paginador.PaginaActual--;
                    paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count);
                    VerificarSeleccionado(grid);
                }
            }
        }
        /// <summary>
        /// Evento que muestra la pagina siguiente
        /// </summary>
        /// <param name="listaListaAsignar"></param>
        /// <param name="lista"></param>
        /// <param name="grid"></param>
        /// <param name="paginador"></param>
        private void Paginador_btnSiguiente_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, Catalagos.ControlesTemp.ctrlGrid grid, Catalagos.BusquedaGenerica.ctrlGridPaginador paginador)
        {
            if (listaListaAsignar != null && listaListaAsignar.Count > 0)
            {
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);
                if (paginador.PaginaActual < paginador.TotalPaginas)
                {
                    paginador.Inicio += paginador.NumeroRegistrosPorPagina;
                    paginador.Limite += paginador.NumeroRegistrosPorPagina;
                    paginador.PaginaActual++;
                    paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count);
                    VerificarSeleccionado(grid);
                }
            }
        }
        /// <summary>
        /// Evento que muestra la ultima pagina
        /// </summary>
        /// <param name="listaListaAsignar"></param>
        /// <param name="lista"></param>
        /// <param name="grid"></param>
        /// <param name="paginador"></param>
        private void Paginador_btnUltimo_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, Catalagos.ControlesTemp.ctrlGrid grid, Catalagos.BusquedaGenerica.ctrlGridPaginador paginador)
        {
            if (listaListaAsignar != null && listaListaAsignar.Count > 0)
            {
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);
                paginador.Inicio = (int)(paginador.NumeroRegistrosPorPagina * paginador.TotalPaginas - paginador.NumeroRegistrosPorPagina);
                paginador.Limite = (int)(paginador.NumeroRegistrosPorPagina * paginador.TotalPaginas);
                paginador.PaginaActual = listaListaAsignar.Count;
                paginador.AsignarRegistros(listaListaAsignar[listaListaAsignar.Count - 1], lista.Count);
                VerificarSeleccionado(grid);
            }
        }
        #endregion
        /// <summary>
        /// Verifica registros seleccionados para conciliar
        /// </summary>
        /// <param name="grid"></param>
        private void VerificarSeleccionado(Catalagos.ControlesTemp.ctrlGrid grid)
        {
            ListaConciliacionBancaria lst = (ListaConciliacionBancaria)grid.FuenteDatos;
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].Seleccionado)
                {
                    grid.CambiarColorRenglon("#FBFBBF", "#000000", (i + 1));
                }
            }
        }
        /// <summary>
        /// Actualiza los movimientos para marcar como conciliados
        /// </summary>
        public void ActualizarConciliacion()
        {
            if (cboEmpresas.SelectedId == 0)
            {
                string mensaje = "Debe seleccionar la Empresa.";
                enumTipoAlerta enumTipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Informativo;
                enumTipoSecuenciaBotones tipoSecuencia = enumTipoSecuenciaBotones.Aceptar;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta, tipoSecuencia, (ss, ee) => { cboEmpresas.Foco(); });
            }
            else if (cboSucursales.SelectedId == 0)
            {
                string mensaje = "Debe seleccionar la Sucursal.";
                enumTipoAlerta enumTipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Informativo;
                enumTipoSecuenciaBotones tipoSecuencia = enumTipoSecuenciaBotones.Aceptar;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta, tipoSecuencia, (ss, ee) => { cboSucursales.Foco(); });
            }
            else if (controlNivel.ObtenerIdSeleccionado(true) == 0)
            {
                string mensaje = "Debe seleccionar la Cuenta de Tesorería.";
                enumTipoAlerta enumTipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Informativo;
                enumTipoSecuenciaBotones tipoSecuencia = enumTipoSecuenciaBotones.Aceptar;
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta, tipoSecuencia, (ss, ee) => { controlNivel.Foco(150); });
            }
            else
            {
                string nosotros, ellos;
                nosotros = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_listaNosotrosSeleccionados));
                ellos = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_listaEllosSeleccionados));
                AjaxRequest registrar = new AjaxRequest();
                registrar.Uri = "Tesoreria/updateMovimientosEstadoCuentaConciliacion";
                registrar.Params = new Dictionary<string, object>();
                registrar.Params.Add("movNosotros", nosotros);
                registrar.Params.Add("movEllos", ellos);
                registrar.Params.Add("fechaInicio", indicacionesConsolidacion.FechaInicio.Value.ToString("yyyyMMdd"));
                registrar.Params.Add("fechaFin", indicacionesConsolidacion.FechaFin.Value.ToString("yyyyMMdd"));
                registrar.AjaxResponse = (s, a) =>
                {
                    int numeroReferencia = Convert.ToInt32(a.Result.Split('&')[0]);
                    // The marked rows are the same objects shown in the grids and held in the
                    // views, so setting Conciliado and NumRef here updates them everywhere; once
                    // redrawn they appear bold red.
                    foreach (var item in _listaNosotrosSeleccionados)
                    {
                        item.Conciliado = true;
                        item.NumRef = numeroReferencia;
                    }
                    int index = grdNosotros.IndiceSeleccionado;
                    this.grdNosotros.IniciarGrid(false, false, (gs, ga) => { grdNosotros.SeleccionarRenglon(index); });

                    foreach (var item in _listaEllosSeleccionados)
                    {
                        item.Conciliado = true;
                        item.NumRef = numeroReferencia;
                    }
                    int index1 = grdEllos.IndiceSeleccionado;
                    this.grdEllos.IniciarGrid(false, false, (gs, ga) => { grdEllos.SeleccionarRenglon(index1); });
                    
                    // New empty lists are created rather than cleared, so the rows just saved keep
                    // their values but are no longer pending.
                    _listaNosotrosSeleccionados = new ListaConciliacionBancaria();
                    _listaEllosSeleccionados = new ListaConciliacionBancaria();
                    
                };
                registrar.Request();
            }
        }
        /// <summary>
        /// Asigna el numero de referencia y registra la conciliacion
        /// </summary>
        public void AsignarNumeroReferenciaConciliar()
        {
            foreach (var item in _listaNosotrosSeleccionados)
            {
                item.Conciliado = true;
            }
            foreach (var item in _listaEllosSeleccionados)
            {
                item.Conciliado = true;
            }
            ActualizarConciliacion();
        }
        /// <summary>
        /// Permite actuilizar el nivel en base a la empresa y a la sucursal
        /// </summary>
        /// <param name="idEmpresa">Empresa reiniciar nivel</param>
        /// <param name="idSucursal">Sucursal reiniciar nivel</param>
        /// <param name="callback">Evento callback ejecutar.</param>
        public void RecargarNivel(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            controlNivel.IdEmpresa = cboEmpresas.SelectedId;
            controlNivel.IdSucursal = cboSucursales.SelectedId;
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            controlNivel.ReiniciarEstructura((s, a) =>
            {
                this.busy_estado_cuenta.IsBusy = false;
                if (callback != null)
                    callback(null, new EventArgs());
            });
            this.busy_estado_cuenta.IsBusy = true;
        }

        #region Navegacion
        /// <summary>
        /// Evento que navegar entre la busqueda de movimientos
        /// </summary>
        /// <param name="tb"></param>
        private void Navegar(enumTipoBusquedaEntidad tb)
        {
            switch (tb)
            {
                case enumTipoBusquedaEntidad.Primer:
                    if (this._listaClientesNavegar.Count > 0)
                    {
                        _posicionActual = 0;                        
                    }
                    break;
                case enumTipoBusquedaEntidad.Previo:
                    if (this._listaClientesNavegar.Count > 0)
                    {
                        if (_posicionActual > 0)
                        {
                            _posicionActual--;

                        }
                        else
                        {
                            _posicionActual = this._listaClientesNavegar.Count - 1;

                        }
                    }
                    break;
                case enumTipoBusquedaEntidad.Siguiente:
                    if (this._listaClientesNavegar.Count > 0)
                    {
                        if (_posicionActual == _listaClientesNavegar.Count - 1)
                        {
                            _posicionActual = 0;                            
                        }
                        else
                        {
                            _posicionActual++;                            
                        }
                    }
                    break;
                case enumTipoBusquedaEntidad.Ultimo:
                    if (this._listaClientesNavegar.Count > 0)
                    {
                        _posicionActual = this._listaClientesNavegar.Count - 1;                        
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Carga combos orden y totales de registro por pagina
        /// </summary>
        private void CargarCombos()
        {
            this.AgregarItemCombo(cboOrdenadoNosotros, 1, "Fecha");
            this.AgregarItemCombo(cboOrdenadoNosotros, 2, "Póliza");
            this.AgregarItemCombo(cboOrdenadoNosotros, 3, "Cheque");
            this.AgregarItemCombo(cboOrdenadoNosotros, 4, "Concepto");
            this.AgregarItemCombo(cboOrdenadoNosotros, 5, "Importe Cargo");
            this.AgregarItemCombo(cboOrdenadoNosotros, 6, "Importe Abono");
            this.AgregarItemCombo(cboOrdenadoNosotros, 7, "Referencia");

            this.AgregarItemCombo(cboOrdenadoEllos, 1, "Fecha");
            this.AgregarItemCombo(cboOrdenadoEllos, 2, "Póliza");
            this.AgregarItemCombo(cboOrdenadoEllos, 3, "Cheque");
            this.AgregarItemCombo(cboOrdenadoEllos, 4, "Concepto");
            this.AgregarItemCombo(cboOrdenadoEllos, 5, "Importe Cargo");
            this.AgregarItemCombo(cboOrdenadoEllos, 6, "Importe Abono");
            this.AgregarItemCombo(cboOrdenadoEllos, 7, "Referencia");

            this.AgregarItemCombo(cboTotalesPagina, 1, "150");
            this.AgregarItemCombo(cboTotalesPagina, 2, "300");
            this.AgregarItemCombo(cboTotalesPagina, 3, "500");
            this.AgregarItemCombo(cboTotalesPagina, 4, "1,000");
            this.AgregarItemCombo(cboTotalesPagina, 5, "100,000");

            Tools.TimerUnaSolaVez(100, (s, e) =>
            {
                this.cboOrdenadoNosotros.SelectedId = 1;
                this.cboOrdenadoEllos.SelectedId = 1;
                this.cboTotalesPagina.SelectedId = 1;
            });
        }
        /// <summary>
        /// Cambia los totales por pagina
        /// </summary>
        private void CambiarTotalesPorPagina()
        {
            switch (cboTotalesPagina.SelectedId)
            {
                case 1: _totalPorPagina = 150; break;
                case 2: _totalPorPagina = 300; break;
                case 3: _totalPorPagina = 500; break;
                case 4: _totalPorPagina = 1000; break;
                case 5: _totalPorPagina = 100000; break;
            }

            _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
            _listaEllos = AsignarPaginadorGrid(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos);
        }
        /// <summary>
        /// Creates the combo's item list on first use, then appends an entry whose Clave and
        /// ClaveNombre are both the shown text.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null) cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });

        }
        /// <summary>
        /// Sorts the grid's current view, chosen by the grid's Name, by column 1 to 7 and repages
        /// that grid. An Id outside 1 to 7 keeps the current order but still rebuilds and repages.
        /// OrderBy is stable, so rows with equal keys keep their previous relative order.
        /// </summary>
        private void AplicarOrdenado(Catalagos.ControlesTemp.ctrlGrid grid, int ordenado)
        {
            List<ConciliacionBancaria> listaTemp = grid.Name == "grdNosotros" ? _lNosotros.ToList() : _lEllos.ToList();
            ListaConciliacionBancaria listaTemp2 = new ListaConciliacionBancaria();
            switch (ordenado)
            {
                case 1:
                    // Sorting by the yyyyMMdd text orders by day and ignores the time of day;
                    // every row needs a Fecha value here.
                    listaTemp = listaTemp.OrderBy(f => f.Fecha.Value.ToString("yyyyMMdd")).ToList();
                    break;
                case 2:
                    listaTemp = listaTemp.OrderBy(f => f.Poliza).ToList();
                    break;
                case 3:
                    listaTemp = listaTemp.OrderBy(f => f.NumeroCheque).ToList();
                    break;
                case 4:
                    listaTemp = listaTemp.OrderBy(f => f.Concepto).ToList();
                    break;
                case 5:
                    // Convert.ToInt64 rounds the amount to a whole number, so for example 10.10
                    // and 10.40 both sort as 10 and keep their previous order relative to each
                    // other.
                    listaTemp = listaTemp.OrderBy(f => Convert.ToInt64(f.Cargo)).ToList();
                    break;
                case 6:
                    listaTemp = listaTemp.OrderBy(f => Convert.ToInt64(f.Abono)).ToList();
                    break;
                case 7:
                    listaTemp = listaTemp.OrderBy(f => f.NumRef).ToList();
                    break;
            }
            // The sorted rows are copied into a ListaConciliacionBancaria because the view fields
            // and AsignarPaginadorGrid take that type.
            foreach (var item in listaTemp)
            {
                listaTemp2.Add(item);
            }
            if (grid.Name == "grdNosotros")
            {
                // Only the view is replaced; _Nosotros keeps the server order, so the next filter
                // starts from it and AplicarOrdenado runs again afterwards.
                _lNosotros = listaTemp2;
                _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
            }
            else
            {
                _lEllos = listaTemp2;
                _listaEllos = AsignarPaginadorGrid(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos);
            }
        }

        /// <summary>
        /// Simula el evento del boton F9
        /// </summary>
        private void ClickF9()
        {
            if (chkNoConciliadosNosotros.IsChecked == true) ClickCheckNosotros(3);
            else if (chkConciliadosNosotros.IsChecked == true) ClickCheckNosotros(2);
            else ClickCheckNosotros();

            if (chkNoConciliadosEllos.IsChecked == true) ClickCheckEllos(3);
            else if (chkConciliadosEllos.IsChecked == true) ClickCheckEllos(2);
            else ClickCheckEllos();
        }
        /// <summary>
        /// For a reconciled row, jumps to the first row in the other grid's view with the same
        /// NumRef; if none is found, index stays 0 and the first row is shown. For an unreconciled
        /// row, toggles its mark, keeps the matching pending list in step and then re-checks the
        /// totals.
        /// </summary>
        private void AplicarSeleccionOConciliado(Catalagos.ControlesTemp.ctrlGrid grid)
        {
            if (((ConciliacionBancaria)grid.ItemSeleccionado).Conciliado)
            {
                int index = 0;
                int numeroReferencia = ((ConciliacionBancaria)grid.ItemSeleccionado).NumRef;
                ListaConciliacionBancaria movTemp = new ListaConciliacionBancaria();
                if (grid.Name == "grdNosotros") movTemp = _lEllos;
                else movTemp = _lNosotros;
                for (int i = 0; i < movTemp.Count; i++)
                {
                    if (movTemp[i].NumRef == numeroReferencia)
                    {
                        index = i;
                        break;
                    }
                }
                // The jump is to a 0-based position in the other view, which SeleccionarRenglon
                // turns into a page and row.
                if (grid.Name == "grdNosotros") SeleccionarRenglon(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos, index);
                else SeleccionarRenglon(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros, index);
                return;
            }
            else
            {
                if (!((ConciliacionBancaria)grid.ItemSeleccionado).Seleccionado)
                {
                    grid.CambiarColorRenglon("#FBFBBF", "#000000", grid.IndiceSeleccionado);
                    // Row selection on the grid is switched off for 200 ms after marking and
                    // switched back on by the timer.
                    grid.PuedeSeleccionarRenglon = false;
                    Tools.TimerUnaSolaVez(200, (ss, aa) => { grid.PuedeSeleccionarRenglon = true; });
                    ((ConciliacionBancaria)grid.ItemSeleccionado).Seleccionado = true;

                    if (grid.Name == "grdNosotros") _listaNosotrosSeleccionados.Add((ConciliacionBancaria)grid.ItemSeleccionado);
                    else _listaEllosSeleccionados.Add((ConciliacionBancaria)grid.ItemSeleccionado);
                }
                else
                {
                    grid.CambiarColorRenglon("", "", grid.IndiceSeleccionado);
                    grid.PuedeSeleccionarRenglon = true;
                    ((ConciliacionBancaria)grid.ItemSeleccionado).Seleccionado = false;

                    if (grid.Name == "grdNosotros") _listaNosotrosSeleccionados.Remove((ConciliacionBancaria)grid.ItemSeleccionado);
                    else _listaEllosSeleccionados.Remove((ConciliacionBancaria)grid.ItemSeleccionado);

                }
            }
            // Runs only after a mark was added or removed, since the reconciled branch returns
            // earlier.
            ValidarSumasParaConciliar();

        }
        /// <summary>
        /// Sums the pending marks per side as cargos minus abonos and the combined cargos minus
        /// abonos, rounding each to two decimals, and shows the three totals. For example, a
        /// Nosotros cargo of 500.00 against an Ellos abono of 500.00 gives 500.00, −500.00 and
        /// 0.00. Both branches ask the same question, so the prompt appears whenever the combined
        /// total is zero and at least one row is marked.
        /// </summary>
        private void ValidarSumasParaConciliar()
        {
            int CantidadRegistrosEllos = _listaEllosSeleccionados.Count;
            int CantidadRegistrosNosotros = _listaNosotrosSeleccionados.Count;
            decimal sumTotalCargoEllos, sumTotalAbonoEllos, sumTotalCargoNosotros, sumTotalAbonoNosotros, sumTotalEllos, sumTotalNosotros, sumatoria, _sumTotalNosotros, _sumTotalEllos;

            sumTotalCargoEllos      = FD(_listaEllosSeleccionados.Sum(f => f.Cargo));
            sumTotalAbonoEllos      = FD(_listaEllosSeleccionados.Sum(f => f.Abono));
            sumTotalCargoNosotros   = FD(_listaNosotrosSeleccionados.Sum(f => f.Cargo));
            sumTotalAbonoNosotros   = FD(_listaNosotrosSeleccionados.Sum(f => f.Abono));
            sumTotalEllos           = FD(sumTotalCargoEllos - sumTotalAbonoEllos);
            sumTotalNosotros        = FD(sumTotalCargoNosotros - sumTotalAbonoNosotros);
            sumatoria               = FD(sumTotalCargoEllos + sumTotalCargoNosotros - (sumTotalAbonoEllos + sumTotalAbonoNosotros));

            txtTotalSelEllos.Text = (sumTotalEllos).ToString("#,##0.00");
            txtTotalSelNosotros.Text = (sumTotalNosotros).ToString("#,##0.00");
            txtTotalSelPorConciliar.Text = sumatoria.ToString("#,##0.00");

            // Comparing absolute values lets a positive net on one side match a negative net of
            // the same size on the other.
            _sumTotalNosotros   = sumTotalNosotros < 0 ? sumTotalNosotros * -1 : sumTotalNosotros;
            _sumTotalEllos      = sumTotalEllos < 0 ? sumTotalEllos * -1 : sumTotalEllos;
            _sumTotalNosotros   = FD(_sumTotalNosotros);
            _sumTotalEllos      = FD(_sumTotalEllos);

            if (_sumTotalNosotros - _sumTotalEllos == 0 && sumTotalNosotros != 0 && sumTotalEllos != 0 && sumatoria == 0)
            {
                // Stopping before playing restarts the sound from the beginning even if it is
                // still playing.
                sonido.Stop();
                sonido.Play();
                CajaAlerta.Mostrar("Las cantidades están correctas, ¿desea registrar la conciliación?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (ss, ee) =>
                {
                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si)) AsignarNumeroReferenciaConciliar();
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270d, enumTipoBotonAlerta.Si);
            }
            else if (sumatoria == 0)
            {
                if (CantidadRegistrosEllos != 0 || CantidadRegistrosNosotros != 0)
                {
                    sonido.Stop();
                    sonido.Play();
                    CajaAlerta.Mostrar("Las cantidades estan correctas, ¿desea registrar la conciliación?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (ss, ee) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si)) AsignarNumeroReferenciaConciliar();
                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270d, enumTipoBotonAlerta.Si);
                }
            }
        }

        /// <summary>
        /// Applies a filter to the Nosotros view from an enum value: it unchecks the other boxes,
        /// rebuilds _lNosotros from _Nosotros and repages. It neither checks the chosen box nor
        /// re-sorts.
        /// </summary>
        private void clickChkNosotros(enumConNoConTodos tipo)
        {
            switch (tipo)
            {
                case enumConNoConTodos.NoConciliados:
                    chkConciliadosNosotros.IsChecked = false;
                    chkTodosNosotros.IsChecked = false;
                    _lNosotros = new ListaConciliacionBancaria();
                    for (int i = 0; i < _Nosotros.Count; i++)
                        if (!_Nosotros[i].Conciliado)
                            _lNosotros.Add(_Nosotros[i]);
                    _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
                    break;
                case enumConNoConTodos.Conciliados:
                    chkNoConciliadosNosotros.IsChecked = false;
                    chkTodosNosotros.IsChecked = false;
                    _lNosotros = new ListaConciliacionBancaria();
                    for (int i = 0; i < _Nosotros.Count; i++)
                        if (_Nosotros[i].Conciliado)
                            _lNosotros.Add(_Nosotros[i]);
                    _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
                    break;
                case enumConNoConTodos.Todos:
                    chkNoConciliadosNosotros.IsChecked = false;
                    chkConciliadosNosotros.IsChecked = false;
                    _lNosotros = _Nosotros;
                    _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
                    break;
            }
        }

        /// <summary>
        /// Rounds to two decimals by formatting with "0.00" and parsing the text back, so for
        /// example 10.456 becomes 10.46. Both steps use the current culture, so the decimal
        /// separator matches.
        /// </summary>
        private decimal FD(decimal valor)
        {
            return Convert.ToDecimal(valor.ToString("0.00"));
        }
        #endregion
    }
}
