/*
 * Builds the parameters for one of two printed reports and sends them to the server: with the
 * balance flag it is an as-of-month position statement, otherwise a month-range results statement,
 * each optionally in budget or comparative mode. The constructor wires control events and hides
 * options by mode. The first Loaded event fetches the accounting years asynchronously, and only in
 * that callback does it set up the host toolbar, fill the combos and restore the last-used values.
 * Month, year and content changes funnel into ValidarFechas, which refreshes the title and stores
 * the last date. Printing first validates the accounts for the year, then fills the bound
 * rptBalanceUI, posts it as Base64 JSON and opens the viewer, saving the parameters for next time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.SuperCALCULADORA;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class Balance : PaginaBase
    {
        #region Variables

        /// <summary>
        /// Re-entry guard for MetodoImprimir: set once the account validation callback runs and
        /// cleared on the server response or on error, so extra print clicks or Enter presses
        /// during a request send nothing.
        /// </summary>
        private bool _imprimiendo = false;
        /// <summary>
        /// Isolated-storage file holding the last printed rptBalanceUI as JSON; AbrirVisualizador
        /// writes it and CargarUltimosTecleados reads it back.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "contabilidad_balance.txt";
        /// <summary>
        /// Separates the first Loaded event, which does full setup, from later ones, which only
        /// reload the years; repeating setup would subscribe the print handler again and print more
        /// than once per click.
        /// </summary>
        private bool _loaded = false;
        /// <summary>
        /// True shows a single as-of month (no end month, no column print options); false shows a
        /// from-to month range.
        /// </summary>
        private bool _esBalance = false;
        private bool _esPresupuestos = false;
        private bool _esComparativo = false;
        /// <summary>
        /// Years returned by the service, null until the first callback; ObtenerRangoFechas reads
        /// it, so it must be set before any title is built.
        /// </summary>
        private ListaConsultaGenerica _listAnios;

        private Home.Principal _principal;

        #endregion

        #region Constructor

        public Balance(Home.Principal principal, bool esBalance = true,bool esPresupuestos=false,bool esComparativo=false)
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(Balance_Loaded);

            _imprimiendo = false;
            _principal = principal;
            _esBalance = esBalance;
            _esPresupuestos = esPresupuestos;
            _esComparativo = esComparativo;

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Keys typed in the company and branch filter boxes go to the generic search, which
            // filters against the matching entity type.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null);
            // Both the item-selected and selection-changed events run the same handler, so the
            // grouping checkboxes follow the combo however it changes.
            cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) => cboOrdenadoPrimeroPor_Cambio();

            cboOrdenadoPrimeroPor.CambioSelccion += (s, a) => cboOrdenadoPrimeroPor_Cambio();

            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;
            // These two handlers keep branch grouping from being on without company grouping:
            // unchecking company clears branch, and checking branch checks company.
            chkEmpresa.Click += (s, a) => { if (!chkEmpresa.IsChecked) { chkSucursal.IsChecked = false; } };
            chkSucursal.Click += (s, a) => { if (chkSucursal.IsChecked) { chkEmpresa.IsChecked = true; } };
            cboContenido.ElementoSeleccionado += (s, a) => cboContenido_Cambio();
            cboAnio.ElementoSeleccionado += (s, a) => ValidarFechas();

            // Accounts filter down to the fifth level and cost centers to the fourth, both scoped
            // to the connection's company and branch. Moving forward out of either filter starts a
            // print.
            txtFiltroCuentas.TipoNivel = enumTipoNivel.Quinto;
            txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
            txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;
            txtFiltroCuentas.ControlSiguiente = this.txtNombreReporte;
            txtFiltroCuentas.AntesControlAdelante += (s, a) => MetodoImprimir();
            txtFiltroCentros.TipoNivel = enumTipoNivel.Cuarto;
            txtFiltroCentros.IdEmpresa = _principal.DatosConexion.idEmpresa;
            txtFiltroCentros.IdSucursal = _principal.DatosConexion.idSucursal;
            txtFiltroCentros.ControlSiguiente = this.txtNombreReporte;
            txtFiltroCentros.AntesControlAdelante += (s, a) => MetodoImprimir();

            cfFechaDesde.ElementoSeleccionado += (s, a) => ValidarFechas();
            cfFechaHasta.ElementoSeleccionado += (s, a) => ValidarFechas();

            // In balance mode only one month is chosen, so the end month and the column print
            // options are hidden. The extra-book option stays hidden until permissions are checked
            // after loading.
            cfFechaHasta.Visibility = _esBalance ? Visibility.Collapsed : Visibility.Visible;
            chkExtraLibro.Visibility = Visibility.Collapsed;
            lblSoloImprimir.Visibility = _esBalance ? Visibility.Collapsed : Visibility.Visible;
            chkImprimirCol1.Visibility = _esBalance ? Visibility.Collapsed : Visibility.Visible;
            chkImprimirCol2.Visibility = _esBalance ? Visibility.Collapsed : Visibility.Visible;
            
        }

        #endregion

        #region Eventos

        void Balance_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // All setup waits for the years callback because the restore and title code below
                // select a year and read _listAnios.
                ServiciosCapturaPoliza.ObtenerAniosContabilidad((rs, ra) =>
                {
                    _listAnios = (ListaConsultaGenerica)rs;
                    cboAnio.ItemsSource = _listAnios;
                    if (_listAnios.Count > 0)
                    {
                        // Defaults to the last entry returned by the service.
                        cboAnio.SelectedId = _listAnios[_listAnios.Count - 1].Id;
                    }

                    // The host page is looked up on each PaginaBase access. This subscription is
                    // made only once, because it sits inside the first-load branch.
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = _esBalance ? "BALANCE" : "ESTADO DE RESULTADOS";
                    if (_esPresupuestos)
                    {
                        PaginaBase.AyudaPagina = _esBalance ? "Ayuda08-21-4Contabilidad-EdoResultadosPresupuestado.htm" : "Ayuda08-21-5Contabilidad-ResultadosComparativoVSPresupuesto.htm";
                    }
                    else
                    {
                        PaginaBase.AyudaPagina = _esBalance ? "Ayuda08-08-1Contabilidad-BalanceParametros.htm" : "Ayuda08-08-2Contabilidad-EdoResultadosParametros.htm";
                    }
                    // Hides every toolbar button except configuration, and hides the whole bar
                    // when the user may not configure. Closing the configuration popup reloads the
                    // stored values.
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, Principal.PermisosUsuario.VerConfiguracion);
                    PaginaBase.ObtenerBarraBotones().Visibility = Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += (s, a) =>
                    {
                        PopupConfigurarEstadoResultados pcer = new PopupConfigurarEstadoResultados(Principal.DatosConexion.idEmpresa, _principal, _esBalance, txtFiltroEmpresa.Text);
                        pcer.CerroConfiguracion += (ss, aa) => CargarUltimosTecleados();
                        pcer.Show();
                       
                    };

                    // The predefined-print control shares this page's bound source and report
                    // type, and the screen name follows the mode.
                    ctrlPredefinidoImp.NombrePantalla = _esBalance ? "ContabilidadBalance" : "EstadoDeResultados";
                    ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                    ctrlPredefinidoImp.TipoUI = typeof(rptBalanceUI);

                    // The combos must have items before CargarUltimosTecleados sets their
                    // SelectedId values.
                    CargarCombos();
                    CargarUltimosTecleados();

                    txtNombreReporte.Text = _esBalance ? "ESTADO DE POSICIÓN FINANCIERA " + ObtenerRangoFechas() : "ESTADO DE RESULTADOS " + ObtenerRangoFechas();

                    txtNombreReporte.Foco(150);

                    chkExtraLibro.Visibility = _principal.PermisosUsuario.CapturaPolizasExtraLibros ? Visibility.Visible : Visibility.Collapsed;
                   
                    _loaded = true;
                });
            }
            else
            {
                // Keeps the user's year when the page loads again, since replacing ItemsSource
                // could drop the selection.
                int _anio = cboAnio.SelectedId;
                ServiciosCapturaPoliza.ObtenerAniosContabilidad((rs, ra) =>
                {
                    _listAnios = (ListaConsultaGenerica)rs;
                    cboAnio.ItemsSource = _listAnios;
                    cboAnio.SelectedId = _anio;
                });
            }
        }

        public Home.Principal Principal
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
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Contents 2 and 3 are the full-year column formats, so the months are disabled and forced
        /// to January through December. Choosing 3, for example, gives from 1 and to 12. Mensual
        /// (1) re-enables them.
        /// </summary>
        private void cboContenido_Cambio()
        {
            cfFechaDesde.IsEnabled = cboContenido.SelectedId < 2;
            cfFechaHasta.IsEnabled = cboContenido.SelectedId < 2;
            if (!cfFechaDesde.IsEnabled)
            {
                cfFechaDesde.SelectedId = 1;
                cfFechaHasta.SelectedId = 12;
            }
            ValidarFechas();
        }

        #endregion

        #region Métodos

        private void ValidarFechas()
        {
            // Keeps the end month at or after the start month: from 7 and to 3 becomes from 7 and
            // to 7.
            if (cfFechaDesde.SelectedId > cfFechaHasta.SelectedId)
            {
                cfFechaHasta.SelectedId = cfFechaDesde.SelectedId;
            }
            txtNombreReporte.Text = _esBalance ? "ESTADO DE POSICIÓN FINANCIERA " + ObtenerRangoFechas() : "ESTADO DE RESULTADOS " + ObtenerRangoFechas();
            GuardarUltimaFechaTecleada();
        }

        private void GuardarUltimaFechaTecleada()
        {
            // Stores the date only for monthly content with a year chosen, so the forced 1–12
            // range of the column formats is never stored.
            if (cboContenido.SelectedId == 1 && cboAnio.SelectedId > 0)
            {
                if (_esBalance)
                {
                    // A balance picks a single month, so the previously stored start month is kept
                    // and the selected month is stored as the end.
                    rptContabilidadUltimaFechaUI Parametros = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);                    
                    ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(Parametros.FechaInicio.Month, cfFechaDesde.SelectedId, cboAnio.SelectedId, txtFiltroEmpresa.Text);
                }
                else
                {
                    ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(cfFechaDesde.SelectedId, cfFechaHasta.SelectedId, cboAnio.SelectedId, txtFiltroEmpresa.Text);
                }
            }
        }

        /// <summary>
        /// Defaults to the current month and year, then replaces the whole bound object with the
        /// stored JSON when the file has content and parses to a non-null object.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string strrptBalanceUI = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptBalanceUI rpt = new rptBalanceUI() { NombreReporte = _esBalance ? "BALANZA DE COMPROBACIÓN " : "ESTADO DE RESULTADOS ", FechaInicio = DateTime.Now.Month, FechaFin = DateTime.Now.Month, Contenido = 1, Orden = 1, TipoMovimiento = 3, Estado = 1, Anio = DateTime.Now.Year };
            LayoutRoot_Fuente.DataContext = rpt;

            if (strrptBalanceUI.Trim() != "")
            {
                rpt = (rptBalanceUI)JsonManager.ConvertJsonToObject(typeof(rptBalanceUI), strrptBalanceUI);
                if (rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = rpt;
                }
            }

            // The month, year and company from the service's last typed date override whatever the
            // JSON restored. A balance puts the stored end month into its single month combo.
            rptContabilidadUltimaFechaUI parametros = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            if (_esBalance)
            {
                cfFechaDesde.SelectedId = parametros.FechaFin.Month;
            }
            else
            {
                cfFechaDesde.SelectedId = parametros.FechaInicio.Month;
                cfFechaHasta.SelectedId = parametros.FechaFin.Month;
            }
            cboAnio.SelectedId = parametros.FechaInicio.Year;

            txtFiltroEmpresa.Text = parametros.Empresa;

            // Applies the month enabling for the restored content and runs ValidarFechas, which
            // also rebuilds the title.
            cboContenido_Cambio();

        }

        private void CargarCombos()
        {
            // Month ids equal month numbers, which ObtenerRangoFechas passes to
            // DateTime.DaysInMonth and Tools.ObtenerMesNombre.
            AgregarItemCombo(cfFechaDesde, 1, "Enero");
            AgregarItemCombo(cfFechaDesde, 2, "Febrero");
            AgregarItemCombo(cfFechaDesde, 3, "Marzo");
            AgregarItemCombo(cfFechaDesde, 4, "Abril");
            AgregarItemCombo(cfFechaDesde, 5, "Mayo");
            AgregarItemCombo(cfFechaDesde, 6, "Junio");
            AgregarItemCombo(cfFechaDesde, 7, "Julio");
            AgregarItemCombo(cfFechaDesde, 8, "Agosto");
            AgregarItemCombo(cfFechaDesde, 9, "Septiembre");
            AgregarItemCombo(cfFechaDesde, 10, "Octubre");
            AgregarItemCombo(cfFechaDesde, 11, "Noviembre");
            AgregarItemCombo(cfFechaDesde, 12, "Diciembre");

            AgregarItemCombo(cfFechaHasta, 1, "Enero");
            AgregarItemCombo(cfFechaHasta, 2, "Febrero");
            AgregarItemCombo(cfFechaHasta, 3, "Marzo");
            AgregarItemCombo(cfFechaHasta, 4, "Abril");
            AgregarItemCombo(cfFechaHasta, 5, "Mayo");
            AgregarItemCombo(cfFechaHasta, 6, "Junio");
            AgregarItemCombo(cfFechaHasta, 7, "Julio");
            AgregarItemCombo(cfFechaHasta, 8, "Agosto");
            AgregarItemCombo(cfFechaHasta, 9, "Septiembre");
            AgregarItemCombo(cfFechaHasta, 10, "Octubre");
            AgregarItemCombo(cfFechaHasta, 11, "Noviembre");
            AgregarItemCombo(cfFechaHasta, 12, "Diciembre");

            AgregarItemCombo(cboContenido, 1, "Mensual");
            // Budget mode offers only Mensual. The column labels read 12 for a balance and 13
            // otherwise.
            if (!_esPresupuestos)
            {
                AgregarItemCombo(cboContenido, 2, (_esBalance ? "12" : "13") + " Columnas Pesos");
                AgregarItemCombo(cboContenido, 3, (_esBalance ? "12" : "13") + " Columnas Miles");
            }

            // Only id 1 enables the company and branch grouping checkboxes; see
            // cboOrdenadoPrimeroPor_Cambio.
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");
        }

        /// <summary>
        /// Creates the list on the first item added to a combo, then appends to it.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(
                                                new ConsultaGenerica()
                                                {
                                                    Id = id,
                                                    Clave = nombre,
                                                    ClaveNombre = nombre
                                                }
                                          );
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            // Runs only when no print is pending and the controls under busy_balance validate.
            if (!_imprimiendo && Tools.ValidarControles(busy_balance))
            {
                int _anio = cboAnio.SelectedId;
                // Last-level accounts are checked over the whole calendar year of the selected
                // year. For 2023 the range is "20230101" to "20231231".
                string fechaInicialAnio = new DateTime(_anio, 1, 1).ToString("yyyyMMdd");
                string fechaFinalAnio = new DateTime(_anio, 12, 31).ToString("yyyyMMdd");
                ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(fechaInicialAnio, fechaFinalAnio, txtFiltroEmpresa.Text, (vs, va) =>
                {
                    _imprimiendo = true;
                    string _strWhere = string.Empty, _rangoFechas = string.Empty, _nombreParams = string.Empty, _registrosPorPagina = string.Empty;
                    IList<object> _listaControles = new List<object>();
                    _listaControles.Add(txtFiltroEmpresa);
                    _listaControles.Add(txtFiltroSucursal);
                    _listaControles.Add(txtFiltroCuentas);
                    _listaControles.Add(txtFiltroCentros);
                    ServiciosImpresionGenerica SIG = new ServiciosImpresionGenerica();

                    // Turns the four filter controls into the report's where clause.
                    SIG.ObtenerFiltros(out _strWhere, out _nombreParams, "rptBalance", "", "", _listaControles, true);

                    // Works on the bound DataContext object itself, so the values set here are
                    // also what AbrirVisualizador saves to isolated storage.
                    rptBalanceUI _rpt = (rptBalanceUI)LayoutRoot_Fuente.DataContext;
                    _rpt.EsBalance = _esBalance;
                    _rpt.StrWhere = _strWhere;
                    _rpt.RangoFechas = ObtenerRangoFechas();
                    // A monthly balance covers a single month, so the end equals the start. A
                    // start of 6 and an end of 9 both become 6.
                    if (_esBalance && _rpt.Contenido == 1)
                    {
                        _rpt.FechaFin = _rpt.FechaInicio;
                    }

                    // The five level lines of each filter are sent separately as well as being
                    // part of StrWhere.
                    _rpt.CuentaNivel1 = txtFiltroCuentas.txtFiltroLinea1.Text;
                    _rpt.CuentaNivel2 = txtFiltroCuentas.txtFiltroLinea2.Text;
                    _rpt.CuentaNivel3 = txtFiltroCuentas.txtFiltroLinea3.Text;
                    _rpt.CuentaNivel4 = txtFiltroCuentas.txtFiltroLinea4.Text;
                    _rpt.CuentaNivel5 = txtFiltroCuentas.txtFiltroLinea5.Text;

                    _rpt.CentroNivel1 = txtFiltroCentros.txtFiltroLinea1.Text;
                    _rpt.CentroNivel2 = txtFiltroCentros.txtFiltroLinea2.Text;
                    _rpt.CentroNivel3 = txtFiltroCentros.txtFiltroLinea3.Text;
                    _rpt.CentroNivel4 = txtFiltroCentros.txtFiltroLinea4.Text;
                    _rpt.CentroNivel5 = txtFiltroCentros.txtFiltroLinea5.Text;

                    _rpt.EsPresupuesto = _esPresupuestos;
                    _rpt.esComparativo = _esComparativo;
                    busy_balance.IsBusy = true;

                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Contabilidad/ObtenerBalanceEstadoResultado";
                    // The parameters are serialized to JSON and Base64-encoded under the key
                    // objParametros.
                    ajax.Params = new Dictionary<string, object>() { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) } };
                    ajax.AjaxResponseError += (s, a) => _imprimiendo = false;
                    ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        _imprimiendo = false;
                        busy_balance.IsBusy = false;
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        // An empty message opens the viewer at once. Otherwise the message is
                        // shown first, and the viewer opens from the alert's callback.
                        if (string.IsNullOrEmpty(result.message))
                        {
                            AbrirVisualizador(_rpt);
                        }
                        else
                        {
                            string _mensaje = result.message;
                            CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Continuar, enumTipoSecuenciaBotones.No, (rs, ra) => { AbrirVisualizador(_rpt); });
                        }

                    });
                    ajax.Request();
                }, false);
            }
        }

        /// <summary>
        /// Opens the viewer, then saves the parameters and the last date so the next load restores
        /// them.
        /// </summary>
        private void AbrirVisualizador(rptBalanceUI _rpt)
        {
            Tools.AbrirVisualizadorReporte(true);
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
            GuardarUltimaFechaTecleada();
        }

        private string ObtenerRangoFechas()
        {
            string mensaje = "";
            // Falls back to the last listed year when none is selected, which also changes the
            // combo itself.
            if (cboAnio.SelectedId == 0 && _listAnios.Count > 0)
            {
                cboAnio.SelectedId = _listAnios[_listAnios.Count - 1].Id;
            }
            int anio = cboAnio.SelectedId;
            int numerosAnios = _listAnios.Count;

            int mesDesde = cfFechaDesde.SelectedId;
            int mesHasta = cfFechaHasta.SelectedId;

            // A balance reads "AL <last day> DE <month> <year>", with the day padded to two
            // digits. February 2024 gives day 29. The column formats use the end month instead,
            // which cboContenido_Cambio has set to 12.
            if (_esBalance)
            {
                mensaje = string.Format("AL {0} DE {1} {2}", DateTime.DaysInMonth(anio, mesDesde).ToString("0#"), Tools.ObtenerMesNombre(mesDesde, true), anio);
                if (cboContenido.SelectedId > 1)
                {
                    mensaje = string.Format("AL {0} DE {1} {2}", DateTime.DaysInMonth(anio, mesHasta).ToString("0#"), Tools.ObtenerMesNombre(mesHasta, true), anio);
                }
            }
            else
            {
                // A results statement over one month gives "DE <month> <year>", and over a range
                // "DE <from> A <to> <year>".
                if (cfFechaDesde.SelectedId == cfFechaHasta.SelectedId)
                {
                    mensaje = string.Format("DE {0} {1}", Tools.ObtenerMesNombre(mesDesde, true), anio);
                }
                else
                {
                    mensaje = string.Format("DE {0} A {1} {2}", Tools.ObtenerMesNombre(mesDesde, true), Tools.ObtenerMesNombre(mesHasta, true), anio);
                }
            }
            return mensaje;
        }

        private void cboOrdenadoPrimeroPor_Cambio()
        {
            // Grouping by company or branch can only be changed while ordering is by company and
            // branch (id 1).
            chkEmpresa.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
            chkSucursal.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
        }

        #endregion
    }
}
