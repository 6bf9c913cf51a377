/*
 * A Silverlight page for recording daily fuel consumptions against fuel loads (cargas) for a
 * chosen company, branch, tank and load type. When the host page raises FormComplete, the company,
 * branch and tank combos are loaded in a chain of callbacks, and the current day's movements are
 * fetched. After that, the year box and the month and day tabs drive
 * buscarMovimientoPorAnioMesEnCombustibles, which fills the upper load grid and the lower
 * consumption grid from the server. The selected load becomes ctrlAP's entity and the form's data
 * context. Each finished consumption row is posted together with that load, and the load's
 * supplied and stock figures are then adjusted locally. Flags such as _loaded, _cargo and
 * _consultaNormal decide which tab events start a new query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using System.Net;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Base.Security;
using Microsoft.Maps.MapControl;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class ConsumodeCombustiblesHistoricodeConsumos : PaginaBase
    {
        #region Attributes
        /// <summary>
        /// Looks up the nearest PaginaBase ancestor through AdministradorPersistencia.ObtenerPadre
        /// on every access rather than caching it. Because of the as-cast, the result is null
        /// whenever the lookup does not return a PaginaBase.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase;
            }
        }

        /// <summary>
        /// Resolves the main shell on every access in the same way. It is used to open other
        /// screens by title and to read the connection data for company, branch and user.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "") as SuperADMINISTRADOR.UI.Home.Principal;
            }
        }
        /// <summary>
        /// Toolbar of the enclosing PaginaBase. It dereferences PaginaBase, so it can only be read
        /// once the page sits inside one.
        /// </summary>
        private BarraBotones Barra
        {
            get
            {
                return PaginaBase.ObtenerBarraBotones();
            }
        }

        private bool _esNavegacion;
        private bool _tienePermiso;
        private bool _consolidado;
        /// <summary>
        /// Becomes true once a movement query response has been processed. tcMeses_SelectionChanged
        /// starts a query only after that has happened.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Company id captured at the start of a query. It is written back into cboEmpresas when
        /// the chosen load has Id 0, then reset to 0.
        /// </summary>
        private int _pidEmpresa;
        /// <summary>
        /// Branch id captured at the start of a query. It is restored into cboSucursales under the
        /// same rule as _pidEmpresa, then reset to 0.
        /// </summary>
        private int _pidSucursal;
        private int _pidTipoConsumosCombustiblesDetalle;
        /// <summary>
        /// Id of the last supplier assigned, either through the key lookup or through the F2
        /// search.
        /// </summary>
        private int _idProveedorActual;
        /// <summary>
        /// Set after the first FormComplete pass. Until it is true,
        /// buscarMovimientoPorAnioMesEnCombustibles sends the current year instead of the text in
        /// txtAnio.
        /// </summary>
        private bool _entro;
        /// <summary>
        /// Re-entry guard for saving. GuardarActualizarConsumosCombustiblesDetalle sets it when it
        /// sends a request and clears it when the response arrives.
        /// </summary>
        private bool _estaGrabando;
        private bool _seleccionotab;
        /// <summary>
        /// While true, day-tab changes and month-tab changes do not start a query. It is set before
        /// an explicit query and cleared when that query's response is handled.
        /// </summary>
        private bool _consultaNormal;

        private int _idProveedor;
        /// <summary>
        /// Debounce flag for the F2 supplier search in gridDetalle_EditorKeyDown. It is cleared by
        /// the search callback or by a 500 ms timer, whichever comes first.
        /// </summary>
        private bool _cargoProveedor;
        /// <summary>
        /// Set on the first click of hyperlink column 1 in the consumption grid.
        /// </summary>
        private bool _cargoTipo;
        private bool _cargoDiot;
        /// <summary>
        /// Reset to false at the start of each save validation pass.
        /// </summary>
        private bool _usadoEnCheque;
        /// <summary>
        /// Year text captured before a query. It is restored into txtAnio when the response yields
        /// a load with Id 0, then cleared to "".
        /// </summary>
        private String _anio = "";

        /// <summary>
        /// Load currently shown, set either by a row click or by a query response.
        /// gridDetalle_InicioEdicion reads its Cerrada flag, so it must be set before any
        /// consumption row is edited.
        /// </summary>
        private ControldeCargasCombustibleDetalle _cargaActual;
        #endregion

        #region Constructor y main

        bool _handlerGrid;
        /// <summary>
        /// One-time guard for the Loaded handler. The tab handlers also ignore selection changes
        /// until it is true.
        /// </summary>
        bool _loaded;

        /// <summary>
        /// Only wires events and configures both grids and ctrlAP. No data is loaded until the
        /// Loaded and FormComplete events fire.
        /// </summary>
        public ConsumodeCombustiblesHistoricodeConsumos()
        {
            InitializeComponent();



            // Loaded can fire more than once, so its handler checks _loaded to run its setup only
            // a single time.
            this.Loaded += CapturaConsumosCombustiblesDetalle_Loaded;
            // Moving forward out of the year box runs the movement query for the selected month
            // and day.
            this.txtAnio.OnControlAdelante += txtAnio_OnControlAdelante;

            InicializarAP();
            _handlerGrid = false;
            _loaded = false;

            // The button-down event is marked handled so it does not bubble to parent elements.
            // The export itself runs on button-up.
            btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnExportar.MouseLeftButtonUp += btnExportar_MouseLeftButtonUp;

            // The hyperlink on the company combo opens the "Empresas" screen through the shell.
            cboEmpresas.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Empresas");

                };

            // Picking a company clears the branch combo and reloads it for the new company.
            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;

            cboSucursales.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Sucursales");

                };

            cboSucursales.ElementoSeleccionado += cboSucursales_ElementoSeleccionado;
            // Toggling the closed-loads checkbox re-runs the query so the new mostrarCerradas
            // value is sent. Tab indices are zero-based, so index + 1 gives the month or day
            // number: index 0 of tcMeses is month 1.
            chkMostarCerradas.Click += chkMostarCerradas_Click;
            //Meses
            tcMeses.SelectionChanged += tcMeses_SelectionChanged;
            //dias
            tcDias.SelectionChanged += tcDias_SelectionChanged;
            // A tank selection re-queries from a one-shot 100 ms timer rather than inline. The
            // query therefore reads the combos only after the selection event has returned.
            cboTanqueDeposito.ElementoSeleccionado += (s, a) =>
                {
                    Tools.TimerUnaSolaVez(100, (ts, ass) =>
                    {
                        buscarMovimientoPorAnioMesEnCombustibles(tcMeses.SelectedIndex + 1, tcDias.SelectedIndex + 1);

                    });

                };
            #region GRID DETALLE
            // The upper grid edits load rows (ControldeCargasCombustibleDetalle), and editing
            // starts at column index 1. Moving backwards out of the grid goes to the tank combo.
            gridCapturadeCargar.TipoEntidadCaptura = typeof(ControldeCargasCombustibleDetalle);
            gridCapturadeCargar.TipoEntidadCapturaLista = typeof(ListaControldeCargasCombustibleDetalle);
            gridCapturadeCargar.IndiceColumnaPrimerEditor = 1;
            gridCapturadeCargar.ControlAnterior = cboTanqueDeposito;
            // Finishing a load row posts that row through GuardarCargasdeCombustiblesDetalle.
            gridCapturadeCargar.FinEdicionRenglon += gridCapturadeCargar_FinEdicionRenglon;
            gridCapturadeCargar.FinEdicionCelda += gridCapturadeCargar_FinEdicionCelda;
            gridCapturadeCargar.InicioEdicion += gridCapturadeCargar_InicioEdicion;
            gridCapturadeCargar.EditorKeyDown += gridCapturadeCargar_EditorKeyDown;
            // Clicking a load row makes it the current load for the consumption grid and for the
            // form.
            gridCapturadeCargar.RenglonClic += gridCapturadeCargar_RenglonClic;
            #endregion
            #region CAPTURA DE MOVIMIENTOS
            // The lower grid holds the consumption rows of the current load. The cell handlers
            // below rely on fixed column indices 0 to 13.
            gridDetalle.TipoEntidadCaptura = typeof(ConsumosCombustiblesDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaConsumosCombustiblesDetalle);
            gridDetalle.IndiceColumnaPrimerEditor = 1;
            gridDetalle.ControlAnterior = txtAnio;
            gridDetalle.FinEdicionRenglon += gridDetalle_FinEdicionRenglon;
            gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
            gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
            gridDetalle.HipervinculoColumnaClic += gridDetalle_HipervinculoColumnaClic;
            gridDetalle.EditorKeyDown += gridDetalle_EditorKeyDown;
            gridDetalle.ImagenCeldaClic += gridDetalle_ImagenCeldaClic;

            // Before a consumption row is deleted, a server check runs for links to a cheque.
            gridDetalle.AntesEliminarRegistro += gridDetalle_AntesEliminarRegistro;
            #endregion
        }

        /// <summary>
        /// Re-runs the query with the current month and day so the checkbox state is sent as
        /// mostrarCerradas.
        /// </summary>
        private void chkMostarCerradas_Click(object sender, EventArgs e)
        {
            buscarMovimientoPorAnioMesEnCombustibles(tcMeses.SelectedIndex + 1, tcDias.SelectedIndex + 1);
        }

        private void gridCapturadeCargar_RenglonClic(object sender, EventArgs e)
        {
            // ItemSeleccionado is null when no row is selected; the null check below skips that
            // case.
            ControldeCargasCombustibleDetalle carga = (ControldeCargasCombustibleDetalle)gridCapturadeCargar.ItemSeleccionado;

            if (carga != null)
            {
                // ctrlAP.Entidad and _cargaActual both reference the clicked load, so consumption
                // edits and saves work against it.
                ctrlAP.Entidad = carga;
                _cargaActual = carga;


                // IdAnterior is only updated for persisted loads (Id not 0), so clicking an
                // unsaved row keeps the previous value.
                if (((ControldeCargasCombustibleDetalle)ctrlAP.Entidad).Id != 0)
                {
                    ctrlAP.IdAnterior = ((ControldeCargasCombustibleDetalle)ctrlAP.Entidad).Id;
                }

                // Rebinding LayoutRoot_Fuente refreshes every header field bound to the load, such
                // as its existence and price.
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;




            }
        }

        void CapturaConsumosCombustiblesDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Hides toolbar buttons the page does not use. The block below toggles more
                // buttons and leaves Guardar and Imprimir visible.
                BarraBotones barra = PaginaBase.ObtenerBarraBotones();
                barra.MostrarBoton(enumTipoBoton.Cancelar, false);
                barra.MostrarBoton(enumTipoBoton.Borrar, false);
                barra.MostrarBoton(enumTipoBoton.NavegacionRegistros, false);
                barra.MostrarBoton(enumTipoBoton.Editar, false);
                barra.MostrarBoton(enumTipoBoton.Nuevo, false);
                barra.MostrarBoton(enumTipoBoton.Copiar, false);
                barra.MostrarBoton(enumTipoBoton.ExportarExcel, false);
                barra.MostrarBoton(enumTipoBoton.Buscar, false);

                if (PaginaBase != null)
                {


                    // Help topic shown by the host page for this screen.
                    PaginaBase.AyudaPagina = "Ayuda02-09-7Ventas-ControlCargasyConsumos.htm";




                    // Both the page's print event and the toolbar's print event (subscribed below)
                    // open the fuel load and consumption verifier screen.
                    PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;

                    // FormComplete is where initial data loading starts. It is subscribed here
                    // rather than in the constructor because PaginaBase is only reachable once the
                    // page is in the visual tree.
                    PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;



                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Cancelar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Buscar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.ExportarExcel, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.CRUD, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Refrescar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Guardar, true);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, true);

                    PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) =>
                    {

                        Principal.AbrirPantalla("Verificador de Cargas y consumos de Combustibles y Lubricantes");


                    };

                    // Initial focus goes to the configuration button, whose handler checks that a
                    // company and a branch are selected.
                    PaginaBase.ObtenerBarraBotones().FocoBoton = enumTipoBoton.Configuracion;
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += CapturaConsumosCombustiblesDetalle_btnConfiguracion_onClick;


                    // The toolbar delete works on the current load and checks cheque use on the
                    // server first.
                    PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += CapturaConsumosCombustiblesDetalle_btnEliminar_onClick;


                }
                // Defaults the year and tabs to today. _loaded is set only after these lines, so
                // the tab handlers ignore these selection changes.
                txtAnio.Text = DateTime.Now.Year.ToString();
                tcMeses.SelectedIndex = DateTime.Now.Month - 1;
                tcDias.SelectedIndex = DateTime.Now.Day - 1;

                _loaded = true;
            }
        }


        void RequestManager_FormComplete(object sender, EventArgs e)
        {

            // Busy stays shown through the whole callback chain and is cleared in both final
            // branches.
            busy_captura_cargas_consumos.IsBusy = true;

            ctrlAP.TotalRegistros();
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;

            // Chain: reload branches for the connection's company, select the connection's branch,
            // reload tanks, fetch the load options, then decide whether a query can run right
            // away.
            cboSucursales.Recargar(@"entidad.Empresa.Id = " + Principal._datosConexion.idEmpresa, (s, a) =>
            {
                cboSucursales.SelectedId = Principal._datosConexion.idSucursal;

                // Tank filter: same company and branch, type key 17, and not out of service.
                // Concatenating false puts the text "False" into the filter.
                cboTanqueDeposito.Recargar(@"entidad.Empresa.Id = " + Principal._datosConexion.idEmpresa + @" and entidad.Sucursal.Id = " + Principal._datosConexion.idSucursal + @"  and entidad.Tipo.Tipo.Clave = 17  and FueraDeServicio  = " + false, (ss, aa) =>
                {
                    BuscarOpcionesEspeciales(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal, (ssss, aaaa) =>
                    {
                        // With exactly one tank, the first load type and the tank are
                        // auto-selected and today's movements are queried.
                        if (((ListaConsultaGenerica)cboTanqueDeposito.ItemsSource).Count == 1)
                        {
                            cboTipodeCarga.SeleccionarPrimerItem();
                            cboTanqueDeposito.SeleccionarPrimerItem();
                            txtAnio.Text = DateTime.Now.Year.ToString();
                            busy_captura_cargas_consumos.IsBusy = false;
                            activartcConsumosCombustiblesDetalle(DateTime.Now.Month, DateTime.Now.Day);
                            // _consultaNormal is set so that tab changes fired while this query is
                            // pending do not start further queries; the response clears it.
                            if (!_entro)
                            {
                                _consultaNormal = true;

                                buscarMovimientoPorAnioMesEnCombustibles(DateTime.Now.Month, DateTime.Now.Day);
                                // From now on, queries send the year typed in txtAnio instead of
                                // the current year.
                                _entro = true;
                            }

                        }
                        else
                        {
                            txtAnio.Text = DateTime.Now.Year.ToString();
                            busy_captura_cargas_consumos.IsBusy = false;
                            // With zero or several tanks, focus goes to the tank combo, and
                            // picking a tank then runs the query through its ElementoSeleccionado
                            // handler.
                            cboTanqueDeposito.Foco(0);
                            activartcConsumosCombustiblesDetalle(DateTime.Now.Month, DateTime.Now.Day);
                            _entro = true;
                        }

                    });


                });
            }, null, cboSucursales.PropiedadesExtras);



        }
        #endregion

        #region Metodos y eventos Grid
        /// <summary>
        /// Configures ctrlAP to work with load entities, using Anio as the key property and txtAnio
        /// as the key and focus control.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_captura_cargas_consumos;
            ctrlAP.TipoEntidad = typeof(ControldeCargasCombustibleDetalle);
            ctrlAP.TipoEntidadLista = typeof(ListaControldeCargasCombustibleDetalle);
            ctrlAP.ControlFoco = "txtAnio";
            // SubClaves pairs a control or property name with a flag. Pairs are separated by '|'
            // and each name is separated from its flag by a comma.
            ctrlAP.PropiedadClave = "Anio";
            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
            ctrlAP.DespuesGrabarEntidad += (s, a) =>
            {

            };
            /*SUBCLAVES*/
            ctrlAP.SubClaves = "cboEmpresas,true|cboSucursales,true|cboTipoConsumosCombustiblesDetalle,false|Anio,false";
            ctrlAP.ResultadoClaveSiguiente += (s, a) => { };
            ctrlAP.IdAnterior = 0;
            ctrlAP.ControlClave = "txtAnio";
        }
        /// <summary>
        /// Runs before ctrlAP saves. It returns at once while _estaGrabando is set, rejects an
        /// empty or "0" year, and rejects a consumption grid with no rows. Otherwise it stamps the
        /// selected month, day and the current time on the entity and posts it.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (_estaGrabando)
            {
                return;
            }

            // The year is checked as text: only "0" and "" are rejected here.
            // buscarMovimientoPorAnioMesEnCombustibles separately replaces any year that is not
            // four characters long.
            if (txtAnio.Text == "0" || txtAnio.Text == "")
            {

                CajaAlerta.Mostrar("Año invalido.", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    txtAnio.Foco(80);
                });

                return;
            }
            bool esValido;
            // The rows come from whatever the consumption grid currently holds, including unsaved
            // rows.
            ListaConsumosCombustiblesDetalle listaRenglones = new ListaConsumosCombustiblesDetalle();
            listaRenglones = (ListaConsumosCombustiblesDetalle)gridDetalle.ObtenerListaDatos();

            // With no rows, an alert is shown. Accepting it clears _estaGrabando and reopens
            // editing on row 1.
            if (listaRenglones.Count == 0)
            {
                CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    _estaGrabando = false;
                    gridDetalle.IniciarEdicion(1);

                });
                return;
            }
            else
            {
                ((ConsumosCombustiblesDetalle)ctrlAP.Entidad).Mes = (int)tcMeses.SelectedIndex + 1;
                ((ConsumosCombustiblesDetalle)ctrlAP.Entidad).Dia = (int)tcDias.SelectedIndex + 1;
                ((ConsumosCombustiblesDetalle)ctrlAP.Entidad).FechaMovto = DateTime.Now;

                // GuardarActualizarConsumosCombustiblesDetalle serializes ctrlAP.Entidad itself
                // and sets busy and _estaGrabando right after sending.
                GuardarActualizarConsumosCombustiblesDetalle(listaRenglones);
            }



            int renglon = 0;
            int idCuenta = 0;
            _usadoEnCheque = false;



            if (txtAnio.Text == "0" || txtAnio.Text == "")
            {
                CajaAlerta.Mostrar("Año invalido.", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    txtAnio.Foco(80);
                });
            }
            else
            {
                if (!_estaGrabando)
                {

                    _estaGrabando = true;
                    busy_captura_cargas_consumos.IsBusy = true;

                    ((ConsumosCombustiblesDetalle)ctrlAP.Entidad).Mes = (int)tcMeses.SelectedIndex + 1;
                    ((ConsumosCombustiblesDetalle)ctrlAP.Entidad).Dia = (int)tcDias.SelectedIndex + 1;
                    ((ConsumosCombustiblesDetalle)ctrlAP.Entidad).FechaMovto = DateTime.Now;


                    /******VALIDES DEL DETALLE***********/
                    if (listaRenglones.Count != 0)
                    {

                        esValido = false;
                        if (!_usadoEnCheque)
                        {
                            if (!esValido)
                            {
                                GuardarActualizarConsumosCombustiblesDetalle(listaRenglones);
                            }
                            else
                            {
                                CajaAlerta.Mostrar("No tiene asignado el proveedor el renglon: " + renglon, enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                                {
                                    busy_captura_cargas_consumos.IsBusy = false;
                                    _estaGrabando = false;
                                    gridDetalle.TerminarEdicion(false);
                                    gridDetalle.IniciarEdicion(renglon + 1);
                                });
                            }
                        }
                        else
                        {
                            AjaxRequest ajax = new AjaxRequest();
                            ajax.Uri = "Venta/ObtenerChequeUsado";

                            ajax.Params = new Dictionary<string, object>()
                            {           
                               {"idCheque", idCuenta.ToString()},
                            };

                            ajax.AjaxResponse = (s, a) =>
                            {
                                CajaAlerta.Mostrar("No se puede Actualizar la Consumos esta usada en un Cheque\n " + a.Result.ToString(), enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                                {
                                    busy_captura_cargas_consumos.IsBusy = false;
                                    _estaGrabando = false;
                                });
                            };
                            ajax.Request(null);
                        }
                    }
                    else
                    {
                        busy_captura_cargas_consumos.IsBusy = false;
                        _estaGrabando = false;
                        CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                        {
                            _estaGrabando = false;
                            gridDetalle.IniciarEdicion(1);

                        });
                    }
                }
            }
        }

        /// <summary>
        /// After ctrlAP finds a record, the form is rebound to the entity it returned.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {


            LayoutRoot_Fuente.DataContext = (ConsumosCombustiblesDetalle)ctrlAP.Entidad;
        }



        #endregion

        #region METODOS Y EVENTOS DEL GRID
        void gridCapturadeCargar_EditorKeyDown(object sender, KeyEventArgs e)
        {

        }

        void gridCapturadeCargar_InicioEdicion(object sender, EventArgs e)
        {

        }

        void gridCapturadeCargar_FinEdicionCelda(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Posts the finished load row. The row object in the grid keeps its client-side values;
        /// the server's returned copy is only deserialized inside
        /// GuardarCargasdeCombustiblesDetalle.
        /// </summary>
        void gridCapturadeCargar_FinEdicionRenglon(object sender, EventArgs e)
        {

            ControldeCargasCombustibleDetalle fila = (ControldeCargasCombustibleDetalle)gridCapturadeCargar.ItemSeleccionado;
            GuardarCargasdeCombustiblesDetalle(fila, (ss, aa) =>
            {


            });
        }

        /// <summary>
        /// Deletes the current load only when it is persisted (Id &gt; 0) and the consumption grid
        /// is not in edit mode. The user must confirm first.
        /// </summary>
        void CapturaConsumosCombustiblesDetalle_btnEliminar_onClick(object sender, EventArgs e)
        {
            ControldeCargasCombustibleDetalle consumoDetalle = (ControldeCargasCombustibleDetalle)ctrlAP.Entidad;

            // When the load is unsaved or a consumption row is being edited, the click does
            // nothing.
            if (consumoDetalle.Id > 0 && !gridDetalle.EsEdicion)
            {
                CajaAlerta.Mostrar("¿Desea Elminiar el Registro?",
                                  VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta,
                                  VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar_Confirmar,
                                  (se, ae) =>
                                  {
                                      if (((enumTipoBotonAlerta)se) == enumTipoBotonAlerta.Aceptar)
                                      {

                                          AjaxRequest ajax = new AjaxRequest();
                                          ajax.Uri = "Ventas/ConsumosCombustiblesDetalleEnCheque";
                                          ajax.Params = new Dictionary<string, object>() { { "idControldeCargasCombustible", consumoDetalle.Id } };
                                          ajax.AjaxResponse = (ss, aa) =>
                                          {

                                              // When the request itself fails (Error not null), no
                                              // message is shown and nothing is deleted.
                                              if (aa.Error == null)
                                              {
                                                  ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                                                  if (resultado.success)
                                                  {
                                                      // A successful check with message "1" means some
                                                      // rows of the load are tied to a cheque, and
                                                      // deletion is refused. Any other message lets ctrlAP
                                                      // delete the load.
                                                      if (resultado.message == "1")
                                                      {
                                                          CajaAlerta.Mostrar("No se puede eliminar el registro de Consumos por que algunos registros estan relacionados a un cheque.", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, null);
                                                      }
                                                      else
                                                      {
                                                          ctrlAP.Eliminar();
                                                      }
                                                  }
                                                  else
                                                  {
                                                      CajaAlerta.Mostrar("No se puedo eliminar la Consumos", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                                                  }
                                              }

                                          };
                                          ajax.Request();

                                      }
                                  });
            }
        }

        /// <summary>
        /// Clears the branch text and label. The branch list is reloaded only when the company text
        /// differs from the combo's previous value; otherwise focus moves to the branch combo.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEmpresas.CancelarNavegacion = true;
            cboSucursales.Text = "";
            cboSucursales.EtiquetaDerecha = "";

            if (cboEmpresas.ValorAnterior.ToString() != cboEmpresas.Text)
            {
                cboSucursales.ItemsSource = null;
                cboSucursales.Recargar(@"entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
                {
                }, null, cboSucursales.PropiedadesExtras);


            }
            else
            {
                cboSucursales.Foco(0);
            }
        }

        /// <summary>
        /// A branch change empties the consumption grid and the tank combo, fetches the load
        /// options, then reloads tanks for the new company and branch. Unlike FormComplete, it
        /// neither auto-selects a tank nor queries.
        /// </summary>
        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            gridDetalle.FuenteDatos = new ListaConsumosCombustiblesDetalle();
            cboTanqueDeposito.Text = "";
            cboTanqueDeposito.ItemsSource = null;
            BuscarOpcionesEspeciales(cboEmpresas.SelectedId, cboSucursales.SelectedId, (sss, aaa) =>
            {
                cboTanqueDeposito.Recargar(@" entidad.Tipo.Tipo.Clave = 17  and FueraDeServicio  = " + false + @" and    entidad.Empresa.Id = " + cboEmpresas.SelectedId + @" and entidad.Sucursal.Id = " + cboSucursales.SelectedId, (ssss, aaaa) =>
                {
                    // Focus moves to the tank combo unless exactly one tank was loaded.
                    if (((ListaConsultaGenerica)cboTanqueDeposito.ItemsSource).Count != 1)
                    {
                        cboTanqueDeposito.Foco(1);
                    }
                });
            });
        }

        /// <summary>
        /// Marks the query as explicit so tab events do not add queries while it is pending.
        /// </summary>
        void txtAnio_OnControlAdelante(object sender, EventArgs e)
        {
            this.txtAnio.CancelarNavegacion = true;
            _consultaNormal = true;
            buscarMovimientoPorAnioMesEnCombustibles(tcMeses.SelectedIndex + 1, tcDias.SelectedIndex + 1);
        }


        /// <summary>
        /// Looks up the supplier whose key is typed in column 0 of the consumption grid, limited to
        /// the selected company and branch.
        /// </summary>
        void BuscarProveedorPorClave()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "CuentasPorPagar/BuscarProveedorPorClaveSL";
            ajax.Params = new Dictionary<string, object>()
            {           
               {"idEmpresa", cboEmpresas.SelectedId},
               {"idSucursal", cboSucursales.SelectedId},
               {"claveProveedor", ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Text},
            };

            ajax.AjaxResponse = (s, a) =>
            {

                // The response is a '|'-separated string. [0] is "true" when found, [1] is the id,
                // [2] the key, [3] the name, and [4] is empty for an active supplier. For example,
                // "true|15|3|X|" assigns supplier 15 with key 3.
                var resultado = a.Result.Split('|');

                if (resultado[0] == "true")
                {
                    // A non-empty fifth field marks the supplier as dropped, so it is not
                    // assigned.
                    if (resultado[4] == "")
                    {
                        AsignarProveedor(new Proveedor
                        {
                            Id = Convert.ToInt32(resultado[1]),
                            Clave = Convert.ToInt32(resultado[2]),
                            Nombre = resultado[3].ToString()
                        });

                        _idProveedorActual = int.Parse(resultado[1]);
                        busy_captura_cargas_consumos.IsBusy = false;
                        ((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco(0);
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).CancelarNavegacion = false;
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El Proveedor esta dado de Baja.", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            busy_captura_cargas_consumos.IsBusy = false;
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Focus();
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).CancelarNavegacion = false;
                        });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("La Clave del Proveedor no existe.",
                      VelleLio.Silverlight.Controls.enumTipoAlerta.Confirmacion,
                      VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                      (ss, aa) =>
                      {
                          busy_captura_cargas_consumos.IsBusy = false;
                          ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Focus();
                          ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).CancelarNavegacion = false;
                      });
                }


            };
            // The request is asynchronous, so the navigation block and busy state below are set
            // before the response arrives. Every branch of the response clears them.
            ajax.Request();
            ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).CancelarNavegacion = true;
            busy_captura_cargas_consumos.IsBusy = true;
        }


        /// <summary>
        /// Shared end point of the key lookup and the F2 search. It records the supplier id, clears
        /// busy, focuses column 0 and re-enables its navigation.
        /// </summary>
        void AsignarProveedor(Proveedor proveedor)
        {
            _idProveedorActual = proveedor.Id;

            busy_captura_cargas_consumos.IsBusy = false;
            ((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco(0);
            ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).CancelarNavegacion = false;
        }


        /// <summary>
        /// Asks the server for the fuel-load configuration of a company and branch. The callback
        /// runs with a null sender once the response has been parsed, and callers chain the tank
        /// reload onto it.
        /// </summary>
        void BuscarOpcionesEspeciales(int idEmpresa, int idSucursal, EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/ObtenerConfiguracionesCargasCombustiblesSL";
            ajax.Params = new Dictionary<string, object>()
            {           
               {"iEmpresa", idEmpresa},
               {"iSucursal", idSucursal},
             
            };

            ajax.AjaxResponse = (s, a) =>
            {

                ServerResult resultado = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                var aux = resultado.message.Split('|');
                callback(null, new EventArgs());
            };

            ajax.Request();

        }



        /// <summary>
        /// Checks that a company is selected, then a branch, and shows an alert and focuses the
        /// missing combo otherwise.
        /// </summary>
        private void CapturaConsumosCombustiblesDetalle_btnConfiguracion_onClick(object sender, EventArgs e)
        {

            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {

                }
                else
                {
                    CajaAlerta.Mostrar("Debe Seleccionar la Sucursal.", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (sss, eee) =>
                    {
                        cboSucursales.Foco(1);
                    });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar la Empresa.", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                {
                    cboEmpresas.Foco(1);
                });
            }
        }

        void CalcularTotales()
        {
        }

        /// <summary>
        /// Central query: it fills both grids for the given month and day, the year in txtAnio, and
        /// the selected tank, load type and closed-loads flag. It then picks one load to become the
        /// current entity.
        /// </summary>
        private void buscarMovimientoPorAnioMesEnCombustibles(int mes, int dia)
        {
            // Only the length is checked: "24" or "20245" becomes the current year.
            if (txtAnio.Text.Length != 4)
            {
                txtAnio.Text = DateTime.Now.Year.ToString();
            }
            _pidEmpresa = cboEmpresas.SelectedId;
            _pidSucursal = cboSucursales.SelectedId;
            // Keeps the load shown before this query as a fallback for when the response holds no
            // loads.
            ControldeCargasCombustibleDetalle _cargaAnterior = null;

            if (_cargaActual != null)
            {
                _cargaAnterior = _cargaActual;
            }
            // These snapshots and the busy state are set before the request is sent. The response
            // handler restores or clears them.
            _anio = txtAnio.Text;
            busy_captura_cargas_consumos.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/BuscarMovimientoPorMesDiaCombustibles";
            // The anio parameter depends on _entro. Before the first FormComplete pass, the
            // current year is sent whatever txtAnio holds.
            ajax.Params = new Dictionary<string, object>()
            {           
               {"idEmpresa", cboEmpresas.SelectedId},
               {"idSucursal", cboSucursales.SelectedId},
                {"idTanqueDeposito", cboTanqueDeposito.SelectedId},
               {"anio", (_entro)?int.Parse(txtAnio.Text):DateTime.Now.Year},

               {"mes", mes},
               {"dia", dia},
               {"idTipoCarga", cboTipodeCarga.SelectedId},
                {"mostrarCerradas", chkMostarCerradas.IsChecked},
            };

            ajax.AjaxResponse = (s, a) =>
            {
                
                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                // The load list arrives as Base64-encoded JSON inside the ServerResult message.
                ListaControldeCargasCombustibleDetalle lista = (ListaControldeCargasCombustibleDetalle)JsonManager.ConvertJsonToObject(typeof(ListaControldeCargasCombustibleDetalle), VelleLio.Base.Security.EncryptionHelper.Base64Decode(resultado.message));
               ListaControldeCargasCombustibleDetalle listaFiltrada = new ListaControldeCargasCombustibleDetalle();
                // The selected type and tank are read when the response arrives, not when the
                // request was sent, and are used to restore the combos if no saved load is found.
                int _tipoCargaActual = cboTipodeCarga.SelectedId;
                int _tanqueActual = cboTanqueDeposito.SelectedId;
                    // listaFiltrada refers to the same list that was received; no filter step runs
                    // on it.
                    listaFiltrada = lista;
                    ControldeCargasCombustibleDetalle carga = new ControldeCargasCombustibleDetalle();
                    // Each load that has consumption rows overwrites carga, so the last such load
                    // in list order wins. With loads A (no rows), B (2 rows) and C (1 row), C is
                    // chosen.
                    foreach(ControldeCargasCombustibleDetalle c in listaFiltrada){
                        if (c.Detalle != null && c.Detalle.Count > 0)
                        {
                            carga = c;
                            _cargaActual = carga;
                        }
                    }
                    // When the chosen load still has Id 0 and the list is not empty, the first
                    // load in the list is used instead.
                    if(carga.Id == 0 && listaFiltrada.Count > 0)
                    {
                        carga = listaFiltrada[0];
                        _cargaActual = carga;
                    }else if (carga.Id == 0 && listaFiltrada.Count == 0 && _cargaAnterior != null)
                    {
                        // Empty response with a previous load: the previous load stays as the
                        // entity and data context, an alert is shown, and the type checks below
                        // still run on it.
                        carga = _cargaAnterior;
                        _cargaActual = carga;
                        ctrlAP.Entidad = _cargaActual;

                        LayoutRoot_Fuente.DataContext = _cargaActual;
                        CajaAlerta.Mostrar("No encontraron Cargas con saldo del Tipo de Carga seleccionado o No hay Tanques registrados para este tipo de Carga",
                        enumTipoAlerta.Informacion,
                        enumTipoSecuenciaBotones.Aceptar,
                        (ss, aa) =>
                        {
                            busy_captura_cargas_consumos.IsBusy = false;
                            cboTipodeCarga.Foco(10);
                        });
                    }
                    // Without a load type, the alert is shown and the handler returns. Both grids
                    // keep their old content, and busy is cleared only when the alert is accepted.
                    if (carga.TipodeCarga == null)
                    {
                        CajaAlerta.Mostrar("No encontraron Cargas con saldo del Tipo de Carga seleccionado o No hay Tanques registrados para este tipo de Carga",
                            enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar,
                            (ss, aa) =>
                            {
                                busy_captura_cargas_consumos.IsBusy = false;
                                cboTipodeCarga.Foco(10);
                            });
                        return;
                    }
                    // The load's type must match the type selected in cboTipodeCarga. For example,
                    // with type 2 selected and a returned load of type 3, the alert is shown and
                    // nothing is bound.
                    if (_tipoCargaActual != carga.TipodeCarga.Id)
                    {
                        CajaAlerta.Mostrar("No encontraron Cargas con saldo del Tipo de Carga seleccionado o No hay Tanques registrados para este tipo de Carga",
                            enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar,
                            (ss, aa) =>
                            {
                                busy_captura_cargas_consumos.IsBusy = false;
                                cboTipodeCarga.Foco(10);
                            });
                        return;
                    }
                    // Past both checks, the load becomes ctrlAP's entity, and IdAnterior is
                    // updated only for a persisted load.
                    ctrlAP.Entidad = carga;
                    if (((ControldeCargasCombustibleDetalle)ctrlAP.Entidad).Id != 0)
                    {
                        ctrlAP.IdAnterior = ((ControldeCargasCombustibleDetalle)ctrlAP.Entidad).Id;
                    }

                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    // For an unsaved load, the company, branch and year captured at request time
                    // are written back into their controls after the rebind.
                    if (carga.Id == 0)
                    {
                        cboEmpresas.SelectedId = _pidEmpresa;
                        cboSucursales.SelectedId = _pidSucursal;
                        txtAnio.Text = _anio;
                    }



                    // An empty Detalle list lets the grid and the sums below work on a load with
                    // no consumptions.
                    if (carga.Detalle == null)
                    {
                        carga.Detalle = new ListaConsumosCombustiblesDetalle();
                    }


                    // The upper grid shows every returned load, and the lower grid shows only the
                    // chosen load's rows.
                    gridCapturadeCargar.FuenteDatos = listaFiltrada;

                    gridDetalle.FuenteDatos = carga.Detalle;

                    // Saldo is the sum of Cantidad over the rows. Quantities 1000 and 234.5
                    // display as "1,234.50".
                    txtSaldo.Text = carga.Detalle.Sum(p => p.Cantidad).ToString("##,###,##0.00");
                    // Counts only rows with a non-zero Cantidad: quantities 10, 0 and 5 give "2".
                    txtNumeroRegistros.Text = carga.Detalle.Where(p => p.Cantidad != 0).Count().ToString("##,###,##0");



                    // A persisted load switches the toolbar out of edit mode, hides New and hides
                    // the empty-state labels.
                    if (carga.Id != 0)
                    {
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        ctrlAP.OcultarNuevo();
                        lblNoCargas.Visibility = System.Windows.Visibility.Collapsed;
                        lblNoRegistros.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        // For an unsaved load, the "no records" label is shown, the type and tank
                        // selections read from the combos are put back, and New is offered.
                        lblNoRegistros.Visibility = System.Windows.Visibility.Visible;
                        cboTanqueDeposito.SelectedId = _tanqueActual;
                        cboTipodeCarga.SelectedId = _tipoCargaActual;

                        ctrlAP.MostrarNuevo();

                    }
                    CalcularTotales();
                    // Clears the snapshots. Setting _cargo enables month-tab queries, and clearing
                    // _consultaNormal lets tab changes query again.
                    _pidEmpresa = 0;
                    _pidSucursal = 0;
                    _pidTipoConsumosCombustiblesDetalle = 0;
                    _anio = "";
                    _cargo = true;
                    _consultaNormal = false;
                    
                // This line is reached only when neither type check returned early.
                busy_captura_cargas_consumos.IsBusy = false;
            };

            // The request is asynchronous. The line after it runs before the response, so any open
            // consumption-row edit is ended without waiting.
            ajax.Request();

            gridDetalle.TerminarEdicion(false);
        }



        /// <summary>
        /// Exports the consumption grid rows to an Excel file.
        /// </summary>
        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            gridDetalle.Exportar("Consumos.xls ");

        }

        #endregion

        #region Evetos de pestaña
        /// <summary>
        /// Selects the month and day tabs, where 0 means today's month or day, and shows only the
        /// day tabs the month can have. It does not move the selected day; tcMeses_SelectionChanged
        /// does.
        /// </summary>
        private void activartcConsumosCombustiblesDetalle(int mes = 0, int dia = 0)
        {

            _seleccionotab = true;

            #region MESES
            // Tab index = month - 1, so mes 3 selects index 2.
            if (mes == 0)
            {
                tcMeses.SelectedIndex = DateTime.Now.Month - 1;

            }
            else
            {
                tcMeses.SelectedIndex = mes - 1;
            }
            #endregion
            #region DIAS
            if (dia == 0)
            {
                tcDias.SelectedIndex = DateTime.Now.Day - 1;

            }
            else
            {
                tcDias.SelectedIndex = dia - 1;
            }
            #endregion

            // Day tab index 28 is day 29, 29 is day 30 and 30 is day 31. In February, day 29 is
            // hidden unless the year is a leap year, and days 30 and 31 are always hidden.
            if (tcMeses.SelectedIndex + 1 == 2)
            {


                if (!string.IsNullOrEmpty(txtAnio.Text))
                {
                    if (txtAnio.Text == "0")
                    {
                        txtAnio.Text = DateTime.Now.Year.ToString();
                    }
                    // 2023 is not a leap year, so day 29 is hidden; for 2024, this line leaves day
                    // 29 as it is.
                    if (!DateTime.IsLeapYear(int.Parse(txtAnio.Text)))
                    {
                        (tcDias.Items[28] as TabItem).Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                else
                {
                    //si no tiene el año  no hay forma de saber si es bisiesto,por lo que se ocultara dia 29
                    (tcDias.Items[28] as TabItem).Visibility = System.Windows.Visibility.Collapsed;
                }


                (tcDias.Items[29] as TabItem).Visibility = System.Windows.Visibility.Collapsed;
                (tcDias.Items[30] as TabItem).Visibility = System.Windows.Visibility.Collapsed;

            }
            else
            {

                (tcDias.Items[28] as TabItem).Visibility = System.Windows.Visibility.Visible;
                (tcDias.Items[29] as TabItem).Visibility = System.Windows.Visibility.Visible;
                (tcDias.Items[30] as TabItem).Visibility = System.Windows.Visibility.Visible;

                // April, June, September and November have 30 days, so only the day-31 tab is
                // hidden for them.
                if (tcMeses.SelectedIndex + 1 == 4 || tcMeses.SelectedIndex + 1 == 6 || tcMeses.SelectedIndex + 1 == 9 || tcMeses.SelectedIndex + 1 == 11)
                {
                    (tcDias.Items[30] as TabItem).Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {

                    (tcDias.Items[30] as TabItem).Visibility = System.Windows.Visibility.Visible;
                }


            }

        }

        #endregion
        #region HISTORICO
        private void tcEstadoCuenta_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
        #endregion
        #region IMPRESION
        /// <summary>
        /// Opens the fuel load and consumption verifier screen through the shell.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Verificador de Cargas y consumos de Combustibles y Lubricantes");




        }

        /// <summary>
        /// Prevents a second print request while one is pending; the response clears it.
        /// </summary>
        bool Imprimiendo;
        /// <summary>
        /// Builds the verifier report parameters for the selected single day, posts them, and opens
        /// the report viewer when the server answers.
        /// </summary>
        void ImprimirCaja()
        {
            if (!Imprimiendo)
            {
                Imprimiendo = true;
                // The year is parsed from txtAnio, and month and day come from the zero-based tab
                // indices.
                int anio = int.Parse(txtAnio.Text);


                int mes = tcMeses.SelectedIndex + 1;
                int dia = tcDias.SelectedIndex + 1;

                ServiciosImpresionGenerica serviciosImpresionGenerica = new ServiciosImpresionGenerica();

                // The start and end of the range are the same date, so the report covers one day.
                string fechaCorrecta = serviciosImpresionGenerica.ObtenerRangoFechas(new DateTime(anio, mes, dia), new DateTime(anio, mes, dia));



                // Builds yyyyMMdd: year 2024, month 3, day 7 gives "20240307", because "0#" pads
                // to two digits.
                var mesStrDos = string.Format("{0}{1}{2}", anio, mes.ToString("0#"), dia.ToString("0#"));

                var criterioIdioma = "";


                // The parameters are positional; the trailing comments name each slot as the
                // report expects it.
                string[] parametros = {
                                          "VERIFICADOR DE Consumos "+fechaCorrecta,//nombreReporte
                                      mesStrDos,//firstCut
                                      mesStrDos,//finishCut
                                     "1", //numCopies
                                     "cc.fecha",//orderByReport
                                    "ninguno",//table flsEmpresa
                                    "False",//mostrarConTotales(no se usa en este reporte)
                                      criterioIdioma,//idioma
                                      fechaCorrecta,//fechaCompleta
                                  };

                busy_captura_cargas_consumos.IsBusy = true;


                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Venta/GuardarParametrosVerificadorConsumosCombustiblesDetalle";
                ajax.Params = new Dictionary<string, object>()
            {           
               {"parametrosSL", parametros},
              
            };

                // The response handler clears the flag and busy and opens the viewer, whatever the
                // server returned.
                ajax.AjaxResponse += (s, a) =>
                {
                    Imprimiendo = false;
                    busy_captura_cargas_consumos.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                };

                ajax.Request();

            }
        }
        #endregion

        /// <summary>
        /// After load, it updates the export tooltip with the month name. It re-queries only when a
        /// query has already completed (_cargo) and no explicit query is pending.
        /// </summary>
        private void tcMeses_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loaded)
            {
                // Tools.ObtenerMesNombre receives the 1-based month number.
                var mes = Tools.ObtenerMesNombre(tcMeses.SelectedIndex + 1, false);
                ToolTipService.SetToolTip(btnExportar, string.Format(@"Exportar Auxiliares del mes de {0} a Excel", mes));
                if (_cargo && !_consultaNormal)
                {
                    _seleccionotab = true;
                    #region validaciones para dias por fechas
                    // The day-tab rules match activartcConsumosCombustiblesDetalle, but here the
                    // selected day is also pulled back into range.
                    if (tcMeses.SelectedIndex + 1 == 2)
                    {
                        if (!string.IsNullOrEmpty(txtAnio.Text))
                        {
                            if (!DateTime.IsLeapYear(int.Parse(txtAnio.Text)))
                            {
                                (tcDias.Items[28] as TabItem).Visibility = System.Windows.Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            //si no tiene el año  no hay forma de saber si es bisiesto,por lo que se ocultara dia 29
                            (tcDias.Items[28] as TabItem).Visibility = System.Windows.Visibility.Collapsed;
                        }

                        (tcDias.Items[29] as TabItem).Visibility = System.Windows.Visibility.Collapsed;
                        (tcDias.Items[30] as TabItem).Visibility = System.Windows.Visibility.Collapsed;

                        // In February the selection is limited to index 27, which is day 28, even
                        // in leap years. Changing SelectedIndex raises tcDias_SelectionChanged,
                        // which can start its own query.
                        if (tcDias.SelectedIndex > 27)
                        {
                            tcDias.SelectedIndex = 27;
                        }

                    }
                    else
                    {

                        (tcDias.Items[28] as TabItem).Visibility = System.Windows.Visibility.Visible;
                        (tcDias.Items[29] as TabItem).Visibility = System.Windows.Visibility.Visible;
                        (tcDias.Items[30] as TabItem).Visibility = System.Windows.Visibility.Visible;

                        if (tcMeses.SelectedIndex + 1 == 4 || tcMeses.SelectedIndex + 1 == 6 || tcMeses.SelectedIndex + 1 == 9 || tcMeses.SelectedIndex + 1 == 11)
                        {
                            (tcDias.Items[30] as TabItem).Visibility = System.Windows.Visibility.Collapsed;
                            // In a 30-day month, day 31 (index 30) moves to day 30. Going from 31
                            // January to April therefore selects 30 April.
                            if (tcDias.SelectedIndex > 29)
                            {
                                tcDias.SelectedIndex = 29;
                            }
                        }
                        else
                        {

                            (tcDias.Items[30] as TabItem).Visibility = System.Windows.Visibility.Visible;

                        }


                    }
                    #endregion
                    // Queries with the month and the possibly clamped day.
                    buscarMovimientoPorAnioMesEnCombustibles(tcMeses.SelectedIndex + 1, tcDias.SelectedIndex + 1);
                }
            }
        }


        /// <summary>
        /// Re-queries when the day changes. Unlike the month handler, it does not require a
        /// previous query to have completed.
        /// </summary>
        private void tcDias_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // _consultaNormal suppresses the query while an explicit query is pending.
            if (_loaded && !_consultaNormal)
            {
                _seleccionotab = true;
                buscarMovimientoPorAnioMesEnCombustibles(tcMeses.SelectedIndex + 1, tcDias.SelectedIndex + 1);
            }
        }

        #region Grid detalle
        /// <summary>
        /// At the start of a consumption-row edit, focuses column 0 and reloads its combo with
        /// entities whose type key is not 17, the opposite of the tank filter. It then warns if the
        /// current load is closed.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {


            ((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco(5);

            ((ComboText)gridDetalle.ObtenerControlColumna(0)).Recargar(@" Tipo.Tipo.Clave != 17 ", (se, aa) =>
            {

            });

            // Reads _cargaActual, so a load must already have been selected or queried. For a
            // closed load, the user is sent back to the load grid.
            if (_cargaActual.Cerrada)
            {
                CajaAlerta.Mostrar("La carga seleccionada actual, ya esta cerrada y no puede ser utilizada para consumos" +
                    "\nFavor de seleccionar una carga que no este cerrada.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            gridCapturadeCargar.Foco(10);
                            gridCapturadeCargar.IniciarEdicion(1);
                        });
            }


        }
        /// <summary>
        /// The sender is an object array holding the editor control and the column index. Columns:
        /// 0 vehicle, 1 quantity, 2 and 3 start and end km, 6 and 7 start and end hours; the rest
        /// are computed display columns.
        /// </summary>
        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            int idColumnaActual = Convert.ToInt32(((object[])(sender))[1]);
            if (idColumnaActual == 0)
            {
                int idProveedorActual = ((ComboText)gridDetalle.ObtenerControlColumna(idColumnaActual)).SelectedId;

                if (((object)((object[])(sender))[0]).GetType().Equals(typeof(ComboText)))
                {
                    ComboText comboTipo = (ComboText)((object[])(sender))[0];
                    comboTipo.CancelarNavegacion = true;
                    // Skips a selected item that is a plain System.Object placeholder rather than
                    // a real entity.
                    if (comboTipo.SelectedItem != null && comboTipo.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        // The selected item is read through dynamic, so it must expose Id,
                        // ClaveNumero and Nombre at run time.
                        if (((dynamic)(comboTipo.SelectedItem)).Id > 0)
                        {
                            ConsumosCombustiblesDetalle _ccd = (ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado;
                            // Attaches a Vehiculo carrying only id, key and name to the row, then
                            // asks the server for the vehicle summary, which fills the driver,
                            // branch, km and hours.
                            Vehiculo v = new Vehiculo();
                            v.Id = ((dynamic)(comboTipo.SelectedItem)).Id;
                            v.Clave = ((dynamic)(comboTipo.SelectedItem)).ClaveNumero;
                            v.Nombre = ((dynamic)(comboTipo.SelectedItem)).Nombre;
                            _ccd.EquipoUnidadVehiculo = v;
                            AjaxRequest ajax = new AjaxRequest();
                            ajax.Uri = "Ventas/ObtenerVehiculoResumen";
                            ajax.Params = new Dictionary<string, object>();
                            ajax.Params.Add("idVehiculo", ((dynamic)(comboTipo.SelectedItem)).Id);
                            ajax.AjaxResponse = ObtenerVehiculoResumen_Completado;
                            ajax.Request();
                        }
                    }
                }
            }
            // The quantity is parsed as a decimal with the current culture and stored on the row.
            if (idColumnaActual == 1)
            {
                if (!string.IsNullOrEmpty(((CajaTexto)((object[])sender)[0]).Text))
                {
                   decimal cantidad = decimal.Parse(((CajaTexto)((object[])sender)[0]).Text);
                   ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).Cantidad = cantidad;
                   // The limit is the existence of the current load, the ctrlAP entity.
                   decimal saldoActual = ((ControldeCargasCombustibleDetalle)ctrlAP.Entidad).Existencia;
                   // With an existence of 50 and a typed 60, an alert is shown and focus returns
                   // to the quantity, but 60 stays on the row.
                   if (cantidad > saldoActual)
                   {
                       CajaAlerta.Mostrar("La Cantidad capturada en consumo es superior a la Existencia de la Carga Seleccionada[" + txtCargaActual.Text + "] " +
                          "\nDebe corregir cantidad, seleccionar otra carga o ingresar una compra", enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(10);

                            });
                   }
                }
            }
            // Stores the start kilometres typed in column 2.
            if (idColumnaActual == 2)
            {

                if (!string.IsNullOrEmpty(((CajaTexto)((object[])sender)[0]).Text))
                {
                   
                    decimal kmInicial = decimal.Parse(((CajaTexto)((object[])sender)[0]).Text);
                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).KilometrajeInicial = kmInicial;
                }
            }
            // Computes kilometres driven and km per unit of fuel from the end reading typed in
            // column 3.
            if (idColumnaActual == 3)
            {

                if (!string.IsNullOrEmpty(((CajaTexto)((object[])sender)[0]).Text))
                {
                    decimal kmInicial = ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).KilometrajeInicial;
                    decimal kmFinal = decimal.Parse(((CajaTexto)((object[])sender)[0]).Text);
                    // Start 1000, end 1250 and quantity 25 give 250 km, and the line below gives a
                    // yield of 10.00.
                    decimal kmRecorridos = (kmFinal - kmInicial);
                    decimal cantidad = ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).Cantidad;
                    decimal rendimientoKilometros = 0;
                    // The yield stays 0 while the quantity is 0, which avoids a division by zero.
                    if (cantidad > 0)
                    {
                        rendimientoKilometros = Math.Round((kmRecorridos / cantidad),2);
                    }
                    // An end reading at or below the start blocks the edit until the alert is
                    // accepted. The values below are still written to the row.
                    if ( kmFinal <= kmInicial)
                    {
                        gridDetalle.CancelarEdicion = true;
                        CajaAlerta.Mostrar("El Kilometraje Final Capturado no puede ser menor o Igual al Kilometraje Inicial, favor de verificar", enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(10);
                                gridDetalle.CancelarEdicion = false;
                            });
                    }

                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).KilometrajeFinal = kmFinal;
                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).KilometrajeRecorrido = kmRecorridos;
                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).RendimientoKilometraje = rendimientoKilometros;

                    ((Etiqueta)gridDetalle.ObtenerControlColumna(4)).Text = kmRecorridos.ToString();
                    ((Etiqueta)gridDetalle.ObtenerControlColumna(5)).Text = kmRecorridos.ToString();
                    ((Etiqueta)gridDetalle.ObtenerControlColumna(11)).Text = rendimientoKilometros.ToString("###,##0.00");
                    
                }
            }


            // Stores the start hours typed in column 6.
            if (idColumnaActual == 6)
            {

                if (!string.IsNullOrEmpty(((CajaTexto)((object[])sender)[0]).Text))
                {

                    decimal hrInicial = decimal.Parse(((CajaTexto)((object[])sender)[0]).Text);
                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).HorasInicial = hrInicial;
                }
            }
            // Computes hours worked and fuel per hour. This ratio is the reverse of the km one:
            // 100 to 108 hours with quantity 40 gives 8 hours and 5.00.
            if (idColumnaActual == 7)
            {

                if (!string.IsNullOrEmpty(((CajaTexto)((object[])sender)[0]).Text))
                {
                    decimal hrInicial = ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).HorasInicial;
                    decimal hrFinal = decimal.Parse(((CajaTexto)((object[])sender)[0]).Text);
                    decimal hrTotal = (hrFinal - hrInicial);
                    decimal cantidad = ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).Cantidad;
                    if (((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).EquipoUnidadVehiculo != null)
                    {
                        // GuardarConsumosCombustiblesDetalle writes this id into the row's vehicle
                        // before posting and resets it to 0 after a successful save.
                        _ultimoVehiculoRelacionado = ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).EquipoUnidadVehiculo.Id;
                    }
                    decimal rendimientoHoras = 0;
                    // A non-positive hour total leaves the yield at 0.
                    if (hrTotal>0)
                    {
                        rendimientoHoras = Math.Round((cantidad / hrTotal), 2);
                    }

                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).HorasFinal = hrFinal;
                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).HorasTotal = hrTotal;
                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).RendimientoHoras= rendimientoHoras;
                    ((Etiqueta)gridDetalle.ObtenerControlColumna(8)).Text = hrTotal.ToString();
                    ((Etiqueta)gridDetalle.ObtenerControlColumna(9)).Text = rendimientoHoras.ToString();
                    ((Etiqueta)gridDetalle.ObtenerControlColumna(10)).Text = rendimientoHoras.ToString("###,##0.00");
                }
            }

        }

        /// <summary>
        /// Vehicle id taken from the last row whose end hours were edited.
        /// </summary>
        int _ultimoVehiculoRelacionado = 0;

        /// <summary>
        /// Stamps the row with the selected day, month and year and posts it together with the
        /// current load.
        /// </summary>
        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).CancelarNavegacion = true;
            ConsumosCombustiblesDetalle _ccd = (ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado;


            _ccd.Dia = (int)tcDias.SelectedIndex + 1;
            _ccd.Mes = (int)tcMeses.SelectedIndex + 1;
            if (string.IsNullOrEmpty(txtAnio.Text))
            {
                txtAnio.Text = DateTime.Now.Year.ToString();
            }
            _ccd.Anio =int.Parse(txtAnio.Text);
            // The callback runs only after a successful save.
            GuardarConsumosCombustiblesDetalle(_ccd, (s, a) =>
            {
                





                CalcularTotales();

            });

        }



        /// <summary>
        /// The sender is the column index. F2 in column 0 opens the generic supplier search for the
        /// selected company and branch.
        /// </summary>
        void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
        {

            int idColumnaActual = Convert.ToInt32(sender);
            if (idColumnaActual == 0 && e.Key.Equals(Key.F2) && !_cargoProveedor)
            {
                _cargoProveedor = true;

                int idEmpresa = cboEmpresas.SelectedId;
                int idSucursal = cboSucursales.SelectedId;

                // The branch item's Extra can hold "empresa sucursal" separated by a space. For
                // example, "4 12" searches company 4, branch 12; a single token keeps the selected
                // ids.
                string Extra = ((dynamic)cboSucursales.SelectedItem).Extra;
                if (!string.IsNullOrEmpty(Extra.Trim()))
                {

                    if (Extra.Split(' ').Length > 1)
                    {

                        idEmpresa = Convert.ToInt32(Extra.Split(' ')[0]);
                        idSucursal = Convert.ToInt32(Extra.Split(' ')[1]);

                    }

                }
                ServiciosBusquedaGenerica S = new ServiciosBusquedaGenerica();


                bool esSerie = false;
                string propiedadClave = "Clave";
                int idTipo = 0;
                string propiedadesExtras = string.Format("obj.Empresa.Id = {0} and obj.Sucursal.Id = {1}", idEmpresa, idSucursal);

                // The callback receives the chosen Proveedor as its sender; a null sender means
                // nothing was chosen.
                EventHandler callBack = (aa, ss) =>
                {
                    _cargoProveedor = false;

                    if (aa != null)
                    {
                        AsignarProveedor((Proveedor)aa);
                    }

                };
                // The search is filtered by Empresa.Id and Sucursal.Id and matched on the Clave
                // property.
                S.FiltrarBusqueda(e.Key, typeof(Proveedor), (CajaTexto)gridDetalle.ObtenerControlColumna(idColumnaActual), esSerie, callBack, propiedadClave, idTipo, propiedadesExtras, false);


                int timeInterval = 500;
                // The flag is also cleared after 500 ms, so another F2 press can start a new
                // search even if no callback has arrived.
                Tools.TimerUnaSolaVez(timeInterval, (aa, ss) =>
                {
                    _cargoProveedor = false;

                });

            }

        }
        /// <summary>
        /// The sender is the clicked column index. Column 0 opens the suppliers screen, column 3
        /// opens Monedas, column 1 only sets _cargoTipo the first time, and column 2 does nothing.
        /// </summary>
        void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            int opcion = (int)sender;

            switch (opcion)
            {
                case 0:
                    Principal.AbrirPantalla("Proveedores/Acreedores");
                    break;
                case 1:

                    if (!_cargoTipo)
                    {


                        _cargoTipo = true;
                    }
                    break;
                case 3:
                    Principal.AbrirPantalla("Monedas");
                    break;


                case 2:
                    break;
            }

        }
        /// <summary>
        /// The sender's first element is the row index, which is then selected.
        /// </summary>
        void gridDetalle_ImagenCeldaClic(object s, EventArgs a)
        {
            int indice = int.Parse(((object[])s)[0].ToString());
            gridDetalle.SeleccionarRenglon(indice);

        }
        /// <summary>
        /// Unsaved rows (Id 0) are removed by the grid directly. For persisted rows, the server
        /// validates and deletes, and the query then reloads the grid.
        /// </summary>
        void gridDetalle_AntesEliminarRegistro(object sender, EventArgs e)
        {
            ConsumosCombustiblesDetalle _ccd = (ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado;

            gridDetalle.PuedeEliminarRenglon = true;

            // For a persisted row, the validation and deletion run asynchronously on the server.
            if (_ccd.Id > 0)
            {
                long idConsumos = _ccd.Id;
                ValidarDetalleEliminar(idConsumos, (s, a) =>
                {

                    EliminarConsumosCombustiblesDetalle(_ccd.Id, (ss, aa) =>
                    {
                        buscarMovimientoPorAnioMesEnCombustibles(tcMeses.SelectedIndex + 1, tcDias.SelectedIndex + 1);
                    });
                });

                // This runs before the validation response arrives, so the grid does not remove
                // the row itself; the refreshed query result drops it.
                gridDetalle.PuedeEliminarRenglon = false;
            }



        }
        #endregion

        #region METODOS
        /// <summary>
        /// Posts ctrlAP.Entidad as Base64-encoded JSON. On success, the server's copy replaces the
        /// entity and the form is rebound; on failure, the server message is shown.
        /// </summary>
        void GuardarActualizarConsumosCombustiblesDetalle(ListaConsumosCombustiblesDetalle movDetalle)
        {
            string strObj = VelleLio.Silverlight.Base.Security.Base64Encode(JsonManager.ConvertObjectToJSON((ConsumosCombustiblesDetalle)ctrlAP.Entidad));

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/GuardarActualizarConsumosCombustiblesDetalle";
            ajax.Params = new Dictionary<string, object>()
            {           
               {"movConsumosCombustiblesDetalle", strObj},
            };

            // Busy and _estaGrabando are cleared before the result is checked, so they are
            // released on success and on failure alike.
            ajax.AjaxResponse = (s, a) =>
            {


                busy_captura_cargas_consumos.IsBusy = false;
                _estaGrabando = false;

                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                // On success, the message holds the saved entity as Base64-encoded JSON, and it
                // replaces ctrlAP.Entidad.
                if (resultado.success)
                {
                    ConsumosCombustiblesDetalle consumoDetalle = (ConsumosCombustiblesDetalle)JsonManager.ConvertJsonToObject(typeof(ConsumosCombustiblesDetalle), VelleLio.Silverlight.Base.Security.Base64Decode(resultado.message));

                    ctrlAP.Entidad = consumoDetalle;

                    if (((ConsumosCombustiblesDetalle)ctrlAP.Entidad).Id != 0)
                    {
                        ctrlAP.IdAnterior = ((ConsumosCombustiblesDetalle)ctrlAP.Entidad).Id;
                    }

                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    CalcularTotales();


                    Barra.ModificarBarra(false);
                    ctrlAP.OcultarNuevo();



                    ctrlAP.TotalRegistros();
                    ((Control)PaginaBase.ObtenerBarraBotones()).IsEnabled = true;
                }
                else
                {
                    CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                }
            };
            ajax.Request();


            // Set after Request returns. The response handler, which runs later, clears both.
            busy_captura_cargas_consumos.IsBusy = true;
            _estaGrabando = true;

        }

        /// <summary>
        /// Deletes a consumption row by id. The callback runs on any response without checking the
        /// result.
        /// </summary>
        void EliminarConsumosCombustiblesDetalle(long id, EventHandler callback)
        {


            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/ConsumosCombustiblesDetalleEliminar";
            ajax.Params = new Dictionary<string, object>()
            {           
               {"id", id.ToString()},
            };
            ajax.AjaxResponse = (sss, aaa) =>
            {

                callback(null, new EventArgs());
            };
            ajax.Request();
        }


        /// <summary>
        /// Posts one consumption row together with its load. New rows (Id 0) also update the load's
        /// supplied and existence figures once the server accepts them.
        /// </summary>
        void GuardarConsumosCombustiblesDetalle(ConsumosCombustiblesDetalle renglon, EventHandler callback)
        {
            ControldeCargasCombustibleDetalle _ccc = (ControldeCargasCombustibleDetalle)ctrlAP.Entidad;
            ConsumosCombustiblesDetalle _ccd = renglon;
            // Overwrites the row's vehicle id with _ultimoVehiculoRelacionado, so
            // EquipoUnidadVehiculo must not be null here.
            _ccd.EquipoUnidadVehiculo.Id = _ultimoVehiculoRelacionado;
            _ccd.PrecioCombustible = _ccc.PrecioPorLitro;
            bool esUpdate = false;
            if (renglon.Id != 0)
            {
                esUpdate = true;
            }
            // new DateTime throws for a date that does not exist, such as 2023-02-29. The day-tab
            // hiding and clamping limit which combinations can be picked.
            _ccd.FechaMovto = new DateTime(int.Parse(txtAnio.Text), int.Parse((tcMeses.SelectedIndex + 1).ToString()), int.Parse((tcDias.SelectedIndex + 1).ToString()));
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/GuardarConsumosCombustiblesDetalle";
            // The load and the row are each sent as Base64-encoded JSON.
            ajax.Params = new Dictionary<string, object>()
            {           
               {"carga", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_ccc))},
               {"consumo", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_ccd))},
            };
            ajax.AjaxResponse = (s, a) =>
            {

                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (resultado.success)
                {
                    _ultimoVehiculoRelacionado = 0;
                    string valor = EncryptionHelper.Base64Decode(resultado.message);
                    _ccd = (ConsumosCombustiblesDetalle)JsonManager.ConvertJsonToObject(typeof(ConsumosCombustiblesDetalle), valor);

                    // Only new rows change the load. With an existence of 100 and a new
                    // consumption of 30, Suministrado grows by 30 and Existencia drops to 70.
                    if (!esUpdate)
                    {
                        _ccc.Suministrado += _ccd.Cantidad;
                        _ccc.Existencia -= _ccd.Cantidad;
                        // Re-setting the same source makes the load grid show the changed figures.
                        gridCapturadeCargar.FuenteDatos = gridCapturadeCargar.FuenteDatos;
                    }
                    ListaConsumosCombustiblesDetalle listaGrid = (ListaConsumosCombustiblesDetalle)gridDetalle.FuenteDatos;
                    // Totals are recomputed from the grid rows only when there is at least one
                    // row.
                    if (listaGrid.Count > 0)
                    {
                        txtSaldo.Text = listaGrid.Sum(p => p.Cantidad).ToString("##,###,##0.00");
                        txtNumeroRegistros.Text = listaGrid.Where(p => p.Cantidad != 0).Count().ToString("##,###,##0");
                    }
                        // Reached only on success; on a failed save, the callback never runs.
                        callback(null, new EventArgs());
                    
                }
            };
            ajax.Request();
        }

        
        /// <summary>
        /// Posts one load row as Base64-encoded JSON and calls back on success.
        /// </summary>
        void GuardarCargasdeCombustiblesDetalle(ControldeCargasCombustibleDetalle renglon, EventHandler callback)
        {
            ControldeCargasCombustibleDetalle _ccc = renglon;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/GuardarCargasdeCombustiblesDetalle";
            ajax.Params = new Dictionary<string, object>()
            {           
               {"carga", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_ccc))},
            };
            ajax.AjaxResponse = (s, a) =>
            {

                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (resultado.success)
                {

                    string valor = EncryptionHelper.Base64Decode(resultado.message);
                    // The server copy is assigned to a local variable only.
                    _ccc = (ControldeCargasCombustibleDetalle)JsonManager.ConvertJsonToObject(typeof(ControldeCargasCombustibleDetalle), valor);
                    callback(null, new EventArgs());


                }
            };
            ajax.Request();

        }


        void GuardarConceptoSubTipo(ConsumosCombustiblesDetalle _ccd)
        {

        }

        /// <summary>
        /// Posts one consumption row together with the id of the entity in ctrlAP.
        /// </summary>
        void GuardarActualizarConsumosCombustiblesDetalleDetalle(ConsumosCombustiblesDetalle ccd, EventHandler callback)
        {
            ConsumosCombustiblesDetalle cr = (ConsumosCombustiblesDetalle)ctrlAP.Entidad;
            string ctaPersistencia = VelleLio.Silverlight.Base.Security.Base64Encode(JsonManager.ConvertObjectToJSON(ccd));

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/GuardarActualizarConsumosCombustiblesDetalleDetalle";
            ajax.Params = new Dictionary<string, object>()
            {           
               {"strObj", ctaPersistencia},
               {"idConsumosCombustiblesDetalle", cr.Id},
            };
            ajax.AjaxResponse = (s, a) =>
            {

                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (resultado.success)
                {
                    // On success, the message is the row's new id, parsed as a long.
                    ccd.Id = Convert.ToInt64(resultado.message);
                }
                // The callback runs whether the save succeeded or not.
                callback(null, new EventArgs());
            };
            ajax.Request();
        }


        /// <summary>
        /// Asks the server whether a consumption row may be deleted. The callback runs only when
        /// the check succeeds and the message is not "1".
        /// </summary>
        void ValidarDetalleEliminar(long id, EventHandler callback)
        {


            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/ValidarDetalleEliminarDetalleConsumo";
            ajax.Params = new Dictionary<string, object>()
            {           
               {"idEmpresa", cboEmpresas.SelectedId},
               {"idSucursal", cboSucursales.SelectedId},
               {"idConsumosCombustiblesDetalle", id},
            };

            ajax.AjaxResponse = (ss, aa) =>
            {

                if (aa.Error == null)
                {
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                    if (resultado.success)
                    {
                        // "1" means the row is tied to a cheque, so deletion is refused with an
                        // alert.
                        if (resultado.message == "1")
                        {
                            CajaAlerta.Mostrar("No se puede eliminar el registro de Consumos Detalle por que esta relacionado a un Cheque.", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar, null);
                        }
                        else
                        {
                            callback(null, new EventArgs());
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se pudo eliminar el Registro", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("No se pudo eliminar el Registro", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                }


            };
            ajax.Request();

        }





        private bool EsCYVANO()
        {
            // Compares the selected company's Nombre with three fixed names using exact,
            // case-sensitive Equals; any match returns true.
            if (((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre.Equals("CORPORATIVO MUESTRA UNO, S.A."))
            {
                return true;
            }
            if (((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre.Equals("CORPORATIVO MUESTRA DOS, S.A."))
            {
                return true;
            }
            if (((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre.Equals("CORPORATIVO MUESTRA TRES, S.A."))
            {
                return true;
            }
            return false;

        }
        private void ResetearPosicionNavegacion(string nombreCliente)
        {

        }


        #endregion
        #region Obtener permisos
        /// <summary>
        /// Asks the server for the user's extra permissions and calls back when the answer arrives.
        /// </summary>
        void ObtenerPermisoUsuario(EventHandler callback)
        {

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";

            ajax.Params = new Dictionary<string, object>()
            {           
               {"idUsuario", Principal.DatosConexion.idUsuario},
            };

            ajax.AjaxResponse = (s, a) =>
            {
                // '|'-separated reply: field 0 goes into _tienePermiso and field 3 into
                // _consolidado. bool.Parse accepts "True" or "false" in any case and throws on
                // other text.
                var resultado = a.Result.Split('|');
                _tienePermiso = bool.Parse(resultado[0]);
                _consolidado = bool.Parse(resultado[3]);

                callback(null, new EventArgs());
            };

            ajax.Request();
        }
        #endregion
        #region Obtener Ruta reportes
        void ObtenerRutasReportes(EventHandler cb)
        {

        }
        #endregion
        #region Obtener Configuracion
        /// <summary>
        /// Reads the global configuration of the selected company and branch and passes two of its
        /// values to the callback.
        /// </summary>
        void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
        {
            string mensaje = "";
            string aNombreDe = "";
            AjaxRequest Ajax = new AjaxRequest();
            Ajax.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            Ajax.Params = new Dictionary<string, object>()
				{
                {"idEmp", cboEmpresas.SelectedId},	
                {"idSuc", cboSucursales.SelectedId},	
				};
            Ajax.AjaxResponse = (s, a) =>
            {
                // When a field appears more than once, the last occurrence wins.
                ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                foreach (ConfiguracionGlobal configuracion in lista)
                {
                    switch (configuracion.Campo)
                    {
                        case "DiversosEstadoCuentaHTML":
                            mensaje = configuracion.Valor;
                            break;
                        case "DiversosEstadoCuentaANombreDe":
                            aNombreDe = configuracion.Valor;
                            break;
                    }
                }
                // The callback sender is an object array of {mensaje, aNombreDe}; each value is ""
                // if its field was absent.
                cb(new object[]{mensaje,aNombreDe}, new EventArgs());
            };

            Ajax.Request();
        }
        #endregion
        #region Consulta de movimientos
        /// <summary>
        /// Loads the ledger movements (Auxiliares type) for one month from the receivables endpoint
        /// into gridDetalle, then updates the totals and the help text.
        /// </summary>
        void ObtenerMovimientosPorMes(int idEmp, int idSuc, int idClienteProveedor, int idCuenta, int anio, int mes)
        {
            AjaxRequest Ajax = new AjaxRequest();
            Ajax.Uri = "CuentasPorCobrar/ObtenerMovimientosCXCPorAnioMes";
            Ajax.Params = new Dictionary<string, object>()
				{
                {"idEmp", idEmp},	
                 {"idSuc", idSuc},	
                 {"idCliente", idClienteProveedor},	
                  {"idCuenta", idCuenta},	
                   {"anio", anio},	
                    {"mes", mes},	

                   {"tipo", (int)TipoConsultaSaldosClientes.Auxiliares},
                   {"chkNotasCredito",false},
				};
            Ajax.AjaxResponse = (s, a) =>
            {
                // The reply is plain JSON, not Base64 like the fuel endpoints.
                ListaAuxiliar listaAuxiliares = (ListaAuxiliar)JsonManager.ConvertJsonToObject(typeof(ListaAuxiliar), a.Result);
                gridDetalle.FuenteDatos = listaAuxiliares;

                ColocarTotalesAuxiliares(listaAuxiliares, false);

                // An empty result focuses the grid and marks the help text as having no movements;
                // otherwise row 1 is selected.
                if (listaAuxiliares.Count.Equals(0))
                {
                    AsignarAyudaAuxiliares(anio, mes, false);
                    gridDetalle.Foco(150);
                }
                else
                {
                    AsignarAyudaAuxiliares(anio, mes, true);
                    gridDetalle.SeleccionarRenglon(1);
                }
                busy_tab_auxiliares.IsBusy = false;
            };

            Ajax.Request();
        }

        void AsignarAyudaAuxiliares(int anio, int mes, bool existenMovs = true)
        {
            // Uses the real length of the month: 2024 with month 2 gives "del 1 al 29".
            gridDetalle.TextoAyuda = string.Format(@"Auxiliares, lista de los movimientos que se generaron del 1 al {0} de {1} del {2}{3}",
                    DateTime.DaysInMonth(anio, mes).ToString(), Tools.ObtenerMesNombre(mes, false), anio, (!existenMovs) ? " (No se encontraron movimientos.)" : ".");
        }

        void ColocarTotalesAuxiliares(ListaAuxiliar lista, bool esCxc)
        {
            lista.Sum(p => p.ImporteCargo);
            lista.Sum(p => p.ImporteAbono);

            // Only the count of rows with a non-zero ImporteCargo is shown; the two sums above are
            // not assigned.
            txtNumeroRegistros.Text = lista.Where(p => p.ImporteCargo != 0).Count().ToString();
        }
        #endregion

        /***************HIPERVINCULOS**********/

        void cboTipodeCarga_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens a generic catalogue window for load types. It has a numeric key of up to 2
            // digits, a name of up to 20 characters, and a Tipo combo stored as Tipo.Id, with key
            // and name marked unique.
            ctrlCatalogoGenerico catalogo = new ctrlCatalogoGenerico(cboTipodeCarga)
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.RelativeOrAbsolute)) }
                ,
                Titulo = "Tipo de Carga de Combustible (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,

                EtiquetaClave = "Tipo de Carga",
                EtiquetaTotales = "Tipos de Cargas",
                TituloReporte = "Tipo de Carga",
                TipoEntidad = typeof(TipoCargaCombustible),
                TipoEntidadLista = typeof(ListaTipoCargaCombustible),
                Columnas = new ListaColumnaGrid 
               { 
                   	new ColumnaGrid { Unico= true,Encabezado = "Clave", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.Numero, PropiedadMapeo = "Clave" },	
                    new ColumnaGrid { Unico= true,Encabezado = "Nombre", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = true, Longitud = 20, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.Texto, Width = 400, PropiedadMapeo = "Nombre" },

                    new ColumnaGrid 
                    { 
                        TipoEditor = enumTipoEditor.ComboText, 
                        Encabezado = "Tipo", 
                        EsObligatorio = true, 
                        Longitud = 20, 
                        Entidad = "TipoCargaCombustibleTipo",
                        TipoDato = enumTipoDato.Texto, 
                        Width = 70, 
                        PropiedadMapeo = "Tipo.Id"
                    },	
                   
                }
            };
            catalogo.Show();

        }

        void cboTanqueDeposito_Hipervinculo_onClick(object sender, EventArgs e)
        {

            // The tank combo's hyperlink opens the vehicles screen.
            Principal.AbrirPantalla("Vehículos");
        }
        #region METODOS EXTERNOS

        void ObtenerVehiculoResumen_Completado(object s, UploadStringCompletedEventArgs a)
        {
            // The message holds the vehicle summary as Base64-encoded JSON. It is applied to
            // whichever consumption row is selected when the reply arrives.
            ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
            Vehiculo vehiculoResumen = (Vehiculo)JsonManager.ConvertJsonToObject(typeof(Vehiculo), EncryptionHelper.Base64Decode(resultado.message));
            if (vehiculoResumen != null && vehiculoResumen.Id != 0)
            {

                if (vehiculoResumen.Chofer != null)
                {
                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).ChoferUsuario = vehiculoResumen.Chofer;
                    ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).QuienRecibe = vehiculoResumen.Chofer.Nombre;
                    
                   
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(13)).Text = vehiculoResumen.Chofer.Nombre;
                }
                ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).SucursalVehiculo = vehiculoResumen.Sucursal;
                ((Etiqueta)gridDetalle.ObtenerControlColumna(12)).Text = vehiculoResumen.Sucursal.Nombre;
                
                decimal kilometraje = 0;
                // For a vehicle with no recorded end km but an odometer reading, the odometer is
                // used: KilometrajeFinal 0 and Odometro 5000 give a start of 5000.
                if (vehiculoResumen.KilometrajeFinal == 0 && vehiculoResumen.Odometro >0)
                {
                    kilometraje = vehiculoResumen.Odometro;
                }
                else
                {
                    kilometraje = vehiculoResumen.KilometrajeFinal;
                }
                ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).KilometrajeInicial = kilometraje ;
                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = kilometraje.ToString();
                ((ConsumosCombustiblesDetalle)gridDetalle.ItemSeleccionado).HorasInicial = vehiculoResumen.HorasFinal;
                ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = vehiculoResumen.HorasFinal.ToString();
            }
        }
        #endregion

    }


}
