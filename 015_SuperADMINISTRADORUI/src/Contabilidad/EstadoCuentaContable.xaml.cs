/*
 * Runs a Silverlight page that looks up a chart-of-accounts account's statement for a company,
 * branch and year, and shows its monthly totals, monthly ledger entries, cost-centre entries and
 * receivables in tabs. Selecting a company, branch, year, account level or tab calls
 * BuscarSaldoMensualCuentaContable. That method chains the server requests for the current tab
 * (ObtenerAcumulados, ObtenerCentrosCostos, ObtenerCartera, ObtenerMovimientosPorMes), each
 * starting the next from its response callback. The monthly-totals grid is filled first because
 * the ledger and cost-centre handlers read its selected month row for the opening and closing
 * balances. Initial setup waits for the host page's FormComplete, which restores the last company
 * and year and reloads branches and account levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Net;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.DataVisualization.Charting;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class EstadoCuentaContable : PaginaBase
    {
        #region Atributos.....
        /// <summary>
        /// Distinguishes the first Loaded event, which wires the page to its host, from later ones,
        /// which only refresh the data.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Starts true and is cleared once the account-level control has been reloaded for the
        /// first time, so Pmanager_ResultadoBusqueda reloads levels only on that first search.
        /// </summary>
        private bool _soloPrimeraVez;
        private Principal _principal;
        #endregion

        #region Constructor

        /// <summary>
        /// Controls are created by InitializeComponent, so every handler below is attached only
        /// after it returns.
        /// </summary>
        public EstadoCuentaContable(Principal principal)
        {
            InitializeComponent();

            _principal = principal;
            _loaded = false;
            _soloPrimeraVez = true;

            this.Loaded += new RoutedEventHandler(EstadoCuentaContable_Loaded);

            #region AP
            InicializarAP();
            #endregion

            #region Delegados
            // The sender is cast to int and passed as the account id to search; afterwards focus
            // moves to the next level if there is one. For example, with 3 levels and level 2
            // current, the next level is 3 (3 <= 3) and gets focus; at level 3 the next would be 4
            // and focus stays.
            ctrlNivelCuentaContable.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                int _nivelActual = (int)s;
                BuscarSaldoMensualCuentaContable(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, _nivelActual, new EventHandler((ssss, aa) =>
                {
                    int _nivelSiguiente = ctrlNivelCuentaContable.ObtenerNivelActual() + 1;
                    if (_nivelSiguiente <= ctrlNivelCuentaContable.TotalNiveles) // Si existe el siguiente nivel.
                    {
                        ctrlNivelCuentaContable.ObtenerControlPorNivel(ctrlNivelCuentaContable.ObtenerNivelActual() + 1).Foco();
                    }
                }));
            });
            // Makes the account-level control search level by level.
            ctrlNivelCuentaContable.BuscarPorNiveles = true;
            // Any tab change re-runs the search for the selected account; the chained requests
            // depend on which tab is now current.
            tcEstadoCuenta.SelectionChanged += new SelectionChangedEventHandler((s, a) =>
            {
                BuscarSaldoMensualCuentaContable(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, ctrlNivelCuentaContable.ObtenerIdSeleccionado(true), new EventHandler((ssss, aa) => 
                {
                    
                }));
            });
            // Each ledger tab stands for a month: index 0 is month 1, so index 4 names month 5 in
            // the export tooltip and requests month 5.
            tcAuxiliares.SelectionChanged += new SelectionChangedEventHandler((s, a) =>
            {
                busy_tab_auxiliares.IsBusy = true;
                string _mes = VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(tcAuxiliares.SelectedIndex + 1);
                System.Windows.Controls.ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", _mes));
                ObtenerMovimientosPorMes(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, ctrlNivelCuentaContable.ObtenerIdSeleccionado(true));
            });
            tcCentros.SelectionChanged += new SelectionChangedEventHandler((s, a) =>
            {
                busy_tab_centros.IsBusy = true;
                string _mes = VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(tcAuxiliares.SelectedIndex + 1);
                System.Windows.Controls.ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", _mes));
                ObtenerCentrosCostos(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, ctrlNivelCuentaContable.ObtenerIdSeleccionado(true));
            });
            // Choosing a year reloads the data for the selected account and then focuses the
            // monthly-totals grid.
            cboAnio.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                BuscarSaldoMensualCuentaContable(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, ctrlNivelCuentaContable.ObtenerIdSeleccionado(true), new EventHandler((ssss, aa) =>
                {
                    grdAcumulados.Foco();
                }));
            });
            // On the key that moves to the next field, the server reprocesses the balances for the
            // company and year, and only after that does the data reload, so the totals shown
            // include the reprocessing.
            cboAnio.KeyUp += new KeyEventHandler((s, a) =>
            {
                if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(a))
                {
                    int _idEmpresa = cboEmpresas.SelectedId;
                    int _anio = cboAnio.SelectedId;

                    ServiciosCapturaPoliza.ReprocesarSaldos(_idEmpresa, _anio, new EventHandler((rs, ra) => 
                    {
                        BuscarSaldoMensualCuentaContable(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, ctrlNivelCuentaContable.ObtenerIdSeleccionado(true), new EventHandler((ssss, aa) =>
                        {
                            grdAcumulados.Foco();
                        }));
                    }));
                }
            });
            // A company change stores the last-used company and year, then reloads the account
            // levels and afterwards the branch list, because both depend on the company.
            cboEmpresas.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                int _anio = cboAnio.SelectedId;
                GuardarUltimaFecha();
                RecargarControlNivel(cboEmpresas.SelectedId, new EventHandler((ns, na) =>
                    {
                        RecargarSucursal(cboEmpresas.SelectedId, new EventHandler((ss, aa) =>
                            {
                                cboSucursales.Foco();
                            }));
                    }));
            });
            // A branch change empties the ledger grid and sends focus to the account levels so an
            // account can be picked again.
            cboSucursales.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                AsignarAcumulados(true);
                grdAuxiliares.FuenteDatos = new ListaEstadoCuentaContableMovimiento();
                ctrlNivelCuentaContable.Foco();
            });
            // The press is marked handled so it does not bubble to parent elements; the export
            // itself runs when the button is released.
            btnExcel.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });
            btnExcel.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
            {
                // Tab 0 exports the monthly totals; any other tab exports the ledger of the month
                // picked in the ledger tabs.
                if (tcEstadoCuenta.SelectedIndex == 0)
                    grdAcumulados.Exportar("Acumulados");
                else
                    grdAuxiliares.Exportar(string.Format("Auxiliares_{0}", VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(tcAuxiliares.SelectedIndex + 1, true)));
            });
            #endregion

            // Both grids are told which entity and list types to build their rows from.
            grdAcumulados.RenglonClic += new EventHandler(grdAcumulados_RenglonClic);
            #region Grids
            
            grdAcumulados.TipoEntidadCaptura = typeof(AcumuladoMensualCuentaContable);
            grdAcumulados.TipoEntidadCapturaLista = typeof(ListaAcumuladoMensualCuentaContable);

            grdAcumulados.ImagenCeldaClic += new EventHandler(grdAcumulados_ImagenCeldaClic);
            grdAuxiliares.TipoEntidadCaptura = typeof(EstadoCuentaContableMovimiento);
            grdAuxiliares.TipoEntidadCapturaLista = typeof(ListaEstadoCuentaContableMovimiento);

            grdAuxiliares.RenglonClic += new EventHandler(grdAuxiliares_RenglonClic);
            #endregion
            #region Busy
            // The page stays busy until FormComplete has loaded companies, branches and levels;
            // the cost-centre tab stays hidden until a response holds entries.
            busy_estado_cuenta.IsBusy = true;
            this.tabCentros.Visibility = Visibility.Collapsed;
            #endregion


            #region Delegados Agregados
            // Toggling all branches re-reads only the receivables, because only ObtenerCartera
            // uses this checkbox.
            chkTodasSucursalesCXP.Click += new EventHandler((s, a) =>
            {
                ObtenerCartera(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, ctrlNivelCuentaContable.ObtenerIdSeleccionado(true), new EventHandler((sss, aaa) =>
                {
                }));
            });
            #endregion
        }

        #endregion
        #region Métodos.....

        #region EstadoCuentaContable_Loaded

        /// <summary>
        /// The host page is found through the visual tree, so the wiring waits for Loaded rather
        /// than the constructor; it runs once, guarded by _loaded.
        /// </summary>
        void EstadoCuentaContable_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded == false)
            {
                #region PaginaBase
                // PaginaBase resolves to null when the page is not hosted, and in that case the
                // host wiring is skipped.
                if (this.PaginaBase != null)
                {
                    this.ctrlNivelCuentaContable.ControlSiguiente = this.PaginaBase.ObtenerBarraBotones();
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    this.PaginaBase.Titulo = "Consulta y/o Impresión";
                    this.PaginaBase.AyudaPagina = "Ayuda08-06Contabilidad-EstadoCuentaContable.htm";
                    this.PaginaBase.MostrarRegistros = false;
                    this.PaginaBase.EsNuevoRegistro = false;
                    this.PaginaBase.EsCatalogo = false;
                    this.MostrarRegistros = false;
                    this.EsNuevoRegistro = false;
                    this.EsCatalogo = false;
                    // All toolbar buttons are hidden; printing reaches this page through
                    // btnImprimir_onClick.
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                }
                #endregion
                this.ctrlNivelCuentaContable.KeyDownNivel += new KeyEventHandler(ctrlNivelCuentaContable_KeyDownNivel);
                this.ctrlNivelCuentaContable.LayoutRoot = LayoutRoot_Fuente;
                this.ctrlNivelCuentaContable.PManager = Pmanager;
                _loaded = true;
            }
            else
            {
                // On a later Loaded the page refreshes the selected account, or if none is
                // selected (id 0 or less) puts focus on level 1.
                int _idCtaContableNivel = ctrlNivelCuentaContable.ObtenerIdSeleccionado(true);
                if (_idCtaContableNivel > 0)
                {
                    BuscarSaldoMensualCuentaContable(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, _idCtaContableNivel, new EventHandler((ss, aa) =>
                    {

                    }));
                }
                else
                    ctrlNivelCuentaContable.ObtenerControlPorNivel(1).Foco();
            }
        }

        #endregion EstadoCuentaContable_Loaded
        #region PaginaBase_btnImprimir_onClick

        /// <summary>
        /// The print window gets the same company, branch, account, year and all-branches flag that
        /// drive the on-screen queries.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            new EstadoCuentaContableImpresion(cboEmpresas.SelectedId, cboSucursales.SelectedId, ctrlNivelCuentaContable.ObtenerIdSeleccionado(true), cboAnio.SelectedId, chkTodasSucursalesCXP.IsChecked).Show();
        }

        #endregion

        #region RequestManager_FormComplete

        /// <summary>
        /// Restores the last company and year the user worked with, then loads branches and account
        /// levels and ends on the monthly-totals tab with focus on level 1.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            tcEstadoCuenta.SelectedIndex = 1;

            // Defaults to the connection's company; the stored company key replaces it only if it
            // parses as an integer and matches an item's ClaveNumero, and if several items match,
            // the last one wins.
            int _idEmpresa = this.Principal.DatosConexion.idEmpresa;
            rptContabilidadUltimaFechaUI _ultimaFecha = Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);

            if (!string.IsNullOrEmpty(_ultimaFecha.Empresa))
            {
                int _clave = 0;
                if (int.TryParse(_ultimaFecha.Empresa, out _clave))
                {
                    foreach (VelleLio.Silverlight.Controls.Core.ConsultaGenerica item in cboEmpresas.ListaItems)
                    {
                        if (item.ClaveNumero == _clave)
                        {
                            _idEmpresa = item.Id;
                        }
                    }
                }
            }

            // The years arrive through a callback, so the company and branch below are set without
            // waiting for the year list.
            Servicios.ServiciosCapturaPoliza.ObtenerAniosContabilidad(new EventHandler((s, a) => 
            {
                ListaConsultaGenerica _anios = (ListaConsultaGenerica)s;
                cboAnio.ItemsSource = _anios;

                if (_anios.Count > 0)
                {
                    // Uses the year of the stored start date if it is above 0 and present in the
                    // list; otherwise uses the first year in the list.
                    int _anio = _ultimaFecha.FechaInicio.Year > 0 ? _ultimaFecha.FechaInicio.Year : _anios[0].Id;
                    var _aniosEncontrado = _anios.Where(f => f.Id == _anio).ToList();
                    _anio = _aniosEncontrado.Count > 0 ? _aniosEncontrado[0].Id : _anios[0].Id;
                    cboAnio.SelectedId = _anio;
                }
            }));
            cboEmpresas.SelectedId = _idEmpresa;
            // Picks the first branch in the reloaded list, if there is any, before reloading the
            // account levels.
            cboSucursales.Recargar("IdEmpresa=" + _idEmpresa.ToString(), new EventHandler((s, a) =>
            {
                foreach (VelleLio.Silverlight.Controls.Core.ConsultaGenerica item in cboSucursales.ListaItems)
                {
                    cboSucursales.SelectedId = item.Id;
                    break;
                }
                RecargarControlNivel(_idEmpresa, new EventHandler((ss, aa) =>
                {
                    // Switching back to tab 0 raises the tab's SelectionChanged, which searches
                    // again only if an account is already selected.
                    _soloPrimeraVez = false;
                    busy_estado_cuenta.IsBusy = false;
                    ctrlNivelCuentaContable.ObtenerControlPorNivel(1).Foco();
                    tcEstadoCuenta.SelectedIndex = 0;
                }));
            }), null, "0");
        }

        #endregion

        #region InicializarAP

        /// <summary>
        /// Ties Pmanager to this page: its busy indicator, the entity types it builds, the key
        /// property "Anio", and the handler for its results.
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.Busy = busy_estado_cuenta;
            Pmanager.TipoEntidad = typeof(SaldoMensualCapturaPoliza);
            Pmanager.TipoEntidadLista = typeof(ListaSaldoMensualCapturaPoliza);
            Pmanager.PropiedadClave = "Anio";
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
        }

        #endregion

        #region Pmanager_ResultadoBusqueda

        /// <summary>
        /// Uses the company and branch of the found entity when it has an Id, otherwise the current
        /// combo selections; a zero left from either source falls back to the entity's own ids. For
        /// example, entity Id 0 and company combo 0 gives the entity's Empresa.Id.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            int _total = Pmanager.TotalRegistros();
            int _idEmpresa = ((SaldoMensualCapturaPoliza)Pmanager.Entidad).Id != 0 ? ((SaldoMensualCapturaPoliza)Pmanager.Entidad).Empresa.Id : cboEmpresas.SelectedId;
            int _idSucursal = ((SaldoMensualCapturaPoliza)Pmanager.Entidad).Id != 0 ? ((SaldoMensualCapturaPoliza)Pmanager.Entidad).Sucursal.Id : cboSucursales.SelectedId;
            
            _idEmpresa = _idEmpresa == 0 ? ((SaldoMensualCapturaPoliza)Pmanager.Entidad).Empresa.Id : _idEmpresa;
            _idSucursal = _idSucursal == 0 ? ((SaldoMensualCapturaPoliza)Pmanager.Entidad).Sucursal.Id : _idSucursal;

            // Nothing happens unless both the company and the branch resolve to positive ids.
            if (_idEmpresa > 0 && _idSucursal > 0)
            {
                cboEmpresas.SelectedId = _idEmpresa;
                // The branch can only be selected after the branch list for the company has been
                // reloaded.
                RecargarSucursal(_idEmpresa, new EventHandler((s, a) =>
                {
                    cboSucursales.SelectedId = _idSucursal;
                    ctrlNivelCuentaContable.RecargarNiveles = true;
                    if (_soloPrimeraVez == true)
                    {
                        RecargarControlNivel(_idEmpresa, new EventHandler((ss, aa) =>
                            {
                                AsignarResultadoBusqueda();
                                _soloPrimeraVez = false;
                            }));
                    }
                    else
                    {
                        AsignarResultadoBusqueda();
                    }
                }));
            }
        }

        #endregion

        #region BuscarSaldoMensualCuentaContable

        /// <summary>
        /// Does nothing unless idCuentaContable is positive. Tab 0 loads totals, cost centres and
        /// receivables; tab 1 adds the monthly ledger; tab 2 loads cost centres only; tab 3 loads
        /// receivables only; callback runs after the last response.
        /// </summary>
        private void BuscarSaldoMensualCuentaContable(int idEmpresa, int idSucursal, int anio, int idCuentaContable, EventHandler callback)
        {
            if (idCuentaContable > 0)
            {
                if (tcEstadoCuenta.SelectedIndex == 0)
                {
                    ObtenerAcumulados(idEmpresa, idSucursal, anio, idCuentaContable, new EventHandler((s, a) => 
                    {
                        // Selects the twelfth cost-centre tab, so the cost-centre and receivables
                        // requests that follow ask for month 12.
                        tcCentros.SelectedIndex = 11;
                        ObtenerCentrosCostos(idEmpresa, idSucursal, anio, idCuentaContable, new EventHandler((ss, aa) =>
                        {
                            ObtenerCartera(idEmpresa, idSucursal, anio, idCuentaContable, new EventHandler((sss, aaa) =>
                            {
                                callback.Invoke(null, new EventArgs());
                            }));
                        }));
                    }));
                }
                else if (tcEstadoCuenta.SelectedIndex == 1)
                {
                    ObtenerAcumulados(idEmpresa, idSucursal, anio, idCuentaContable, new EventHandler((s, a) => 
                    {
                        tcCentros.SelectedIndex = 11;
                        ObtenerCentrosCostos(idEmpresa, idSucursal, anio, idCuentaContable, new EventHandler((ss, aa) =>
                        {
                            ObtenerCartera(idEmpresa, idSucursal, anio, idCuentaContable, new EventHandler((sss, aaa) =>
                            {
                                ObtenerMovimientosPorMes(idEmpresa, idSucursal, anio, idCuentaContable, new EventHandler((ssss, aaaa) =>
                                {
                                    callback.Invoke(null, new EventArgs());
                                }));
                            }));
                        }));
                    }));
                }
                else if (tcEstadoCuenta.SelectedIndex == 2)
                {
                    ObtenerCentrosCostos(idEmpresa, idSucursal, anio, idCuentaContable, new EventHandler((s, a) =>
                    {
                        callback.Invoke(null, new EventArgs());
                    }));
                }
                else if (tcEstadoCuenta.SelectedIndex == 3)
                {
                    ObtenerCartera(idEmpresa, idSucursal, anio, idCuentaContable, new EventHandler((s, a) =>
                    {
                        callback.Invoke(null, new EventArgs());
                    }));
                }
                // The account panel grows by 18 per level: with 3 levels the row is 54, fs_1 is
                // 133 and the busy area is 531. The resize runs right away, not in a callback.
                double _altura = ctrlNivelCuentaContable.TotalNiveles * 18;
                this.rowNivelCuenta.Height = new GridLength(_altura);
                this.fs_1.Height = 79 + _altura;
                this.busy_estado_cuenta.Height = 477 + _altura;
            }
        }

        #endregion

        #region ObtenerSaldoMensualCuentaContable

        /// <summary>
        /// The response sets the grid; the saldo anterior and saldo actual labels come from the
        /// twelfth row, so the list must hold at least twelve rows, while cargos and abonos are
        /// summed over all rows.
        /// </summary>
        private void ObtenerAcumulados(int idEmpresa, int idSucursal, int anio, int idCuentaContable, EventHandler callback = null)
        {
            if (idCuentaContable > 0)
            {
                AjaxRequest _ajaxRequest = new AjaxRequest()
                {
                    Uri = "Contabilidad/ObtenerEstadoCuentaAcumulado",
                    Params = new Dictionary<string, object> 
                    {
                        { "idEmpresa", idEmpresa },
                        { "idSucursal", idSucursal },
                        { "anio", anio },
                        { "idCuentaContable", idCuentaContable }
                    }
                };
                // Busy is set true after the request is sent and cleared again in this response.
                _ajaxRequest.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_estado_cuenta.IsBusy = false;
                    ListaAcumuladoMensualCuentaContable _lista = (ListaAcumuladoMensualCuentaContable)JsonManager.ConvertJsonToObject(typeof(ListaAcumuladoMensualCuentaContable), a.Result);
                    grdAcumulados.FuenteDatos = _lista;
                    lblTotalSaldoAnterior.Text = _lista[11].SaldoAnteriorRender;
                    lblTotalCargosAcumulados.Text = _lista.Sum(f => f.Cargos).ToString("#,##0.00");
                    lblTotalAbonosAcumulados.Text = _lista.Sum(f => f.Abonos).ToString("#,##0.00");
                    lblTotalSAldoActual.Text = _lista[11].SaldoActualRender;

                    #region callback
                    if (callback != null)
                    {
                        callback.Invoke(null, new EventArgs());
                    }
                    #endregion
                });
                _ajaxRequest.Request();
                busy_estado_cuenta.IsBusy = true;
            }
        }
        /// <summary>
        /// The month is the ledger tab index plus one. After loading, the response selects that
        /// month's row in the totals grid and reads its opening and closing balances, so the totals
        /// grid must already hold the year's rows.
        /// </summary>
        private void ObtenerMovimientosPorMes(int idEmpresa, int idSucursal, int anio, int idCuentaContable, EventHandler _callback = null)
        {
            if (idCuentaContable > 0)
            {
                busy_estado_cuenta.IsBusy = true;
                AjaxRequest _ajaxRequest = new AjaxRequest()
                {
                    Uri = "Contabilidad/ObtenerMovimientosMesEstadoCuenta",
                    Params = new Dictionary<string, object> 
                    {
                        { "idEmpresa", idEmpresa },
                        { "idSucursal", idSucursal },
                        { "anio", anio },
                        { "mes", tcAuxiliares.SelectedIndex + 1 },
                        { "idCuentaContable", idCuentaContable}
                    }
                };
                _ajaxRequest.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    ListaEstadoCuentaContableMovimiento _lista = (ListaEstadoCuentaContableMovimiento)JsonManager.ConvertJsonToObject(typeof(ListaEstadoCuentaContableMovimiento), a.Result);
                    grdAuxiliares.FuenteDatos = _lista;

                    busy_estado_cuenta.IsBusy = false;
                    grdAcumulados.SeleccionarRenglon(tcAuxiliares.SelectedIndex + 1, false, false, false, false, true, false);

                    lblTotalSaldoAnteriorAuxiliar.Text = ((AcumuladoMensualCuentaContable)grdAcumulados.ItemSeleccionado).SaldoAnterior.ToString("#,##0.00");
                    lblTotalCargosAuxiliar.Text = _lista.Sum(p => p.Debe).ToString("#,##0.00");
                    lblTotalAbonosAuxiliar.Text = _lista.Sum(p => p.Haber).ToString("#,##0.00");
                    lblSaldoActualAuxiliar.Text = ((AcumuladoMensualCuentaContable)grdAcumulados.ItemSeleccionado).SaldoActual.ToString("#,##0.00");
                    // Counts entries with a positive debit and a positive credit separately; an
                    // entry with both counts in both.
                    lblNumeroCargos.Text = _lista.Where(f => f.Debe > 0).Count().ToString("#,##0");
                    lblNumeroAbonos.Text = _lista.Where(f => f.Haber > 0).Count().ToString("#,##0");

                    AsignarAyudaAuxiliares(cboAnio.SelectedId, tcAuxiliares.SelectedIndex + 1, _lista.Count > 0);

                    lblNoRegistros.Visibility = _lista.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                    busy_tab_auxiliares.IsBusy = false;

                    #region callback
                    if (_callback != null)
                    {
                        _callback.Invoke(this, new EventArgs());
                    }
                    #endregion
                });
                _ajaxRequest.Request();

                busy_estado_cuenta.IsBusy = true;
                busy_tab_auxiliares.IsBusy = true;
            }
        }

        /// <summary>
        /// Queries the month of the current cost-centre tab. The cost-centre tab is shown only when
        /// entries exist, but its visibility is left alone while it is the current tab (index 2).
        /// </summary>
        private void ObtenerCentrosCostos(int idEmpresa, int idSucursal, int anio, int idCuentaContable, EventHandler _callback = null)
        {
            if (idCuentaContable > 0)
            {
                AjaxRequest _ajaxRequest = new AjaxRequest()
                {
                    Uri = "Contabilidad/ObtenerCentrosCostosEstadoCuenta",
                    Params = new Dictionary<string, object> 
                    {
                        { "idEmpresa", idEmpresa },
                        { "idSucursal", idSucursal },
                        { "anio", anio },
                        { "mes", tcCentros.SelectedIndex + 1 },
                        { "idCuentaContable", idCuentaContable}
                    }
                };
                _ajaxRequest.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_estado_cuenta.IsBusy = false;
                    ListaEstadoCuentaContableMovimiento _lista = (ListaEstadoCuentaContableMovimiento)JsonManager.ConvertJsonToObject(typeof(ListaEstadoCuentaContableMovimiento), a.Result);

                    if (tcEstadoCuenta.SelectedIndex != 2)
                        this.tabCentros.Visibility = _lista.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

                    grdCentros.FuenteDatos = _lista;
                    // Like the ledger, the totals grid row for the cost-centre month supplies the
                    // opening and closing balances.
                    grdAcumulados.SeleccionarRenglon(tcCentros.SelectedIndex + 1, false, false, false, false, true, false);

                    lblTotalSaldoAnteriorAuxiliarCentro.Text = ((AcumuladoMensualCuentaContable)grdAcumulados.ItemSeleccionado).SaldoAnterior.ToString("#,##0.00");
                    lblTotalCargosAuxiliarCentro.Text = _lista.Sum(p => p.Debe).ToString("#,##0.00");
                    lblTotalAbonosAuxiliarCentro.Text = _lista.Sum(p => p.Haber).ToString("#,##0.00");
                    lblSaldoActualAuxiliarCentro.Text = ((AcumuladoMensualCuentaContable)grdAcumulados.ItemSeleccionado).SaldoActual.ToString("#,##0.00");
                    lblNumeroCargosCentro.Text = _lista.Where(f => f.Debe > 0).Count().ToString("#,##0");
                    lblNumeroAbonosCentro.Text = _lista.Where(f => f.Haber > 0).Count().ToString("#,##0");

                    lblNoRegistrosCentro.Visibility = _lista.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                    busy_tab_centros.IsBusy = false;

                    #region callback
                    if (_callback != null)
                    {
                        _callback.Invoke(this, new EventArgs());
                    }
                    #endregion
                });
                _ajaxRequest.Request();

                busy_estado_cuenta.IsBusy = true;
                busy_tab_centros.IsBusy = true;
            }
        }

        /// <summary>
        /// When the all-branches checkbox is checked, branch 0 is sent in place of the selected
        /// branch. The month comes from the cost-centre tabs, and the receivables tab's visibility
        /// is left alone while it is current (index 3).
        /// </summary>
        private void ObtenerCartera(int idEmpresa, int idSucursal, int anio, int idCuentaContable, EventHandler _callback = null)
        {
            if (idCuentaContable > 0)
            {
                AjaxRequest _ajaxRequest = new AjaxRequest()
                {
                    Uri = "Contabilidad/ObtenerCarteraEstadoCuenta",
                    Params = new Dictionary<string, object> 
                    {
                        { "idEmpresa", idEmpresa },
                        { "idSucursal", chkTodasSucursalesCXP.IsChecked ? 0 : idSucursal },
                        { "anio", anio },
                        { "mes", tcCentros.SelectedIndex + 1 },
                        { "idCuentaContable", idCuentaContable}
                    }
                };
                _ajaxRequest.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_estado_cuenta.IsBusy = false;
                    ListaEstadoCuentaContableMovimiento _lista = (ListaEstadoCuentaContableMovimiento)JsonManager.ConvertJsonToObject(typeof(ListaEstadoCuentaContableMovimiento), a.Result);

                    if (tcEstadoCuenta.SelectedIndex != 3)
                        this.tabCartera.Visibility = _lista.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

                    grdCartera.FuenteDatos = _lista;
                    // The receivables total is the sum of each entry's Saldo.
                    lblTotalSaldoCartera.Text = _lista.Sum(f => f.Saldo).ToString("#,##0.00");
                    lblNoRegistrosCartera.Visibility = _lista.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                    busy_tab_cartera.IsBusy = false;

                    #region callback
                    if (_callback != null)
                    {
                        _callback.Invoke(this, new EventArgs());
                    }
                    #endregion
                });
                _ajaxRequest.Request();

                busy_estado_cuenta.IsBusy = true;
                busy_tab_cartera.IsBusy = true;
            }
        }

        #endregion

        #region GuardarUltimaFecha
        /// <summary>
        /// Keeps the month and day of the stored start and end dates but replaces their year with
        /// the selected one, and stores the selected company's Clave, so FormComplete can restore
        /// them next time.
        /// </summary>
        private void GuardarUltimaFecha()
        {
            rptContabilidadUltimaFechaUI _ultimaFecha = Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            _ultimaFecha.FechaInicio = new DateTime(cboAnio.SelectedId, _ultimaFecha.FechaInicio.Month, _ultimaFecha.FechaInicio.Day);
            _ultimaFecha.FechaFin = new DateTime(cboAnio.SelectedId, _ultimaFecha.FechaFin.Month, _ultimaFecha.FechaFin.Day);
            _ultimaFecha.Empresa = ((ConsultaGenerica)cboEmpresas.SelectedItem).Clave;

            Servicios.ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(_ultimaFecha.FechaInicio, _ultimaFecha.FechaFin, _ultimaFecha.Empresa);
        }
        #endregion
        #region grdAuxiliares_RenglonClic

        /// <summary>
        /// Reacts only when the grid reports event code 2 with a row selected. A row that carries
        /// an account moves the level control to that account and reloads its data; otherwise a row
        /// with a policy id opens the policy-capture screen on that policy and detail line.
        /// </summary>
        private void grdAuxiliares_RenglonClic(object sender, EventArgs e)
        {
            int _eventoClic = (int)sender;
            if (_eventoClic == 2 && grdAuxiliares.ItemSeleccionado != null)
            {
                EstadoCuentaContableMovimiento _item = (EstadoCuentaContableMovimiento)grdAuxiliares.ItemSeleccionado;
                if (_item.IdCuentaContable > 0)
                {
                    ctrlNivelCuentaContable.AsignarNivelEdicion(_item.IdCuentaContable, 0, true, new EventHandler((s, ass) =>
                    {
                        BuscarSaldoMensualCuentaContable(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, _item.IdCuentaContable, new EventHandler((ss, aa) =>
                        {
                            grdAuxiliares.Foco(100);
                        }));
                    }), false);
                }
                else if (_item.IdPoliza > 0)
                {
                    object[] _parametros = new object[] { _item.IdPoliza, _item.IdPolizaDetalle };
                    this.Principal.AbrirPantalla("Captura de Póliza", parametros: _parametros);
                }
            }
        }

        #endregion

        #region AsignarAyudaAuxiliares

        /// <summary>
        /// Help text for the ledger grid covers day 1 to the last day of the month, e.g. month 4
        /// gives 30, and notes when no entries were found.
        /// </summary>
        private void AsignarAyudaAuxiliares(int anio, int mes, bool existenMovs = true)
        {
            grdAuxiliares.TextoAyuda = string.Format("Auxiliares, lista de los movimientos que se generaron del 1 al {0} de {1} del {2}{3}",
                DateTime.DaysInMonth(anio, mes),
                VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(mes, false),
                anio,
                !existenMovs ? " (No se encontraron movimientos.)" : ".");
        }

        #endregion

        #region AsignarAcumulados

        private void AsignarAcumulados(bool enBlanco = false)
        {
        }

        #endregion

        #region RecargarControlNivel
        /// <summary>
        /// Points the level control at the company with branch 0 and a company filter, rebuilds its
        /// structure, and then clears busy and calls _callBack.
        /// </summary>
        private void RecargarControlNivel(int _idEmpresa, EventHandler _callBack = null)
        {
            busy_estado_cuenta.IsBusy = true;
            ctrlNivelCuentaContable.IdEmpresa = _idEmpresa;
            ctrlNivelCuentaContable.IdSucursal = 0;
            ctrlNivelCuentaContable.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
            ctrlNivelCuentaContable.ReiniciarEstructura(new EventHandler((s, a) =>
            {
                busy_estado_cuenta.IsBusy = false;
                _callBack.Invoke(null, new EventArgs());
            }));
        }
        #endregion RecargarControlNivel

        #region AsignarResultadoBusqueda

        private void AsignarResultadoBusqueda()
        {
        }

        #endregion

        #region grdAcumulados_ImagenCeldaClic
        /// <summary>
        /// The sender is an object array whose first element holds the row number as text.
        /// </summary>
        private void grdAcumulados_ImagenCeldaClic(object sender, EventArgs e)
        {
            int _row = int.Parse(((object[])sender)[0].ToString());
            VerAuxiliarDesdeAcumulado(_row);
        }
        #endregion

        #region VerAuxiliarDesdeAcumulado
        /// <summary>
        /// The row is a 1-based month, so row 3 picks ledger tab index 2. Changing the ledger tab
        /// and then the main tab to 1 fires their SelectionChanged handlers, which load that
        /// month's entries.
        /// </summary>
        private void VerAuxiliarDesdeAcumulado(int row)
        {
            tcAuxiliares.SelectedIndex = row - 1;

            tcEstadoCuenta.SelectedIndex = 1;
            grdAcumulados.SeleccionarRenglon(row, false, false, false, false, true, false);
        }
        #endregion VerAuxiliarDesdeAcumulado

        #region grdAcumulados_RenglonClic

        /// <summary>
        /// On event code 2 the selected totals row's Mes is used as the month to open in the ledger
        /// tabs.
        /// </summary>
        private void grdAcumulados_RenglonClic(object sender, EventArgs e)
        {
            int _eventoClic = (int)sender;
            if (_eventoClic == 2)
            {
                AcumuladoMensualCuentaContable _item = (AcumuladoMensualCuentaContable)grdAcumulados.ItemSeleccionado;
                // Al seleccionar el registro. Mostrar en el tab de auxiliares.
                VerAuxiliarDesdeAcumulado(_item.Mes);
            }
        }

        #endregion

        #region ctrlNivelCuentaContable_KeyDownNivel
        void ctrlNivelCuentaContable_KeyDownNivel(object sender, KeyEventArgs e)
        {
            
        }
        #endregion ctrlNivelCuentaContable_KeyDownNivel
        /// <summary>
        /// Filters branches by company id; the branch list is reloaded before _callback, if given,
        /// runs.
        /// </summary>
        private void RecargarSucursal(int idEmpresa, EventHandler _callback = null)
        {
            busy_estado_cuenta.IsBusy = true;
            cboSucursales.Recargar("entidad.Empresa.Id=" + idEmpresa.ToString(), new EventHandler((s, a) =>
            {
                busy_estado_cuenta.IsBusy = false;
                if (_callback != null)
                {
                    _callback.Invoke(this, new EventArgs());
                }
            }), null, "0");
        }
        #endregion

        #region Propiedades.....
        /// <summary>
        /// The main shell, used to read the connection's company and to open other screens.
        /// </summary>
        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        /// <summary>
        /// Found on every read by walking up to the nearest PaginaBase parent; the result is null
        /// when there is none.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        #endregion



    }
}
