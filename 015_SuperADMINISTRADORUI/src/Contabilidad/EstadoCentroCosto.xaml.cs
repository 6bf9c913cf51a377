/*
 * Shows a cost-centre statement for a company, branch, year and cost centre picked on the page,
 * with accumulated balances in one tab and one period's movements ("auxiliares") in another. The
 * constructor wires combo, tab, grid and level-control events, and most of them funnel into
 * BuscarSaldoMensualCentroCosto. That method calls ObtenerAcumulados and, on the movements tab,
 * ObtenerMovimientosPorMes, each posting an AjaxRequest and filling grids and total labels in its
 * response. Initial values arrive in RequestManager_FormComplete, which restores the last saved
 * company and year, loads branches and then rebuilds the level control. The _loaded and
 * _soloPrimeraVez flags and the shared busy indicators track progress across these asynchronous
 * callbacks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;


namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class EstadoCentroCosto : PaginaBase
    {

        /// <summary>
        /// False until the first Loaded event has wired the host page; later Loaded events take the
        /// refresh path instead.
        /// </summary>
        bool _loaded;
        /// <summary>
        /// Stays true until the level control has been rebuilt once, either at the end of
        /// RequestManager_FormComplete or in Pmanager_ResultadoBusqueda, so that the search handler
        /// rebuilds it only on the first pass.
        /// </summary>
        bool _soloPrimeraVez;

        #region Properties

        Principal _principal;
        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        #endregion

        /// <summary>
        /// Finds the nearest ancestor of type PaginaBase each time it is read; it can be null, so
        /// the Loaded handler checks it before use.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Handlers are wired here, but data loading waits for the host form's FormComplete event;
        /// the busy indicator set at the end stays on until that chain finishes.
        /// </summary>
        public EstadoCentroCosto(Principal principal)
        {

            InitializeComponent();

            this._principal = principal;

            this._loaded = false;
            this._soloPrimeraVez = true;
            this.Loaded += new RoutedEventHandler(EstadoCuentaContable_Loaded);

            InicializarAP();

            // The sender is the id of the chosen cost-centre element. Once its balances load,
            // focus moves one level deeper. For example, with 4 levels and current level 2, level
            // 3 gets focus; at level 4 the next level would be 5, which exceeds the total, so
            // nothing is focused.
            this.ctrlNivelCentroCosto.ElementoSeleccionado += (s, a) =>
            {
                int _idElemento = (int)s;
                this.BuscarSaldoMensualCentroCosto(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, _idElemento, (ss, aa) =>
                {
                    int _nivelSigiente = this.ctrlNivelCentroCosto.ObtenerNivelActual() + 1;
                    if (_nivelSigiente <= this.ctrlNivelCentroCosto.TotalNiveles)
                        this.ctrlNivelCentroCosto.ObtenerControlPorNivel(this.ctrlNivelCentroCosto.ObtenerNivelActual() + 1).Foco(100);
                });
            };

            this.ctrlNivelCentroCosto.BuscarPorNiveles = true;
            // Switching between the balances and movements tabs reloads the data for the current
            // selection, since BuscarSaldoMensualCentroCosto fetches different data depending on
            // the selected tab.
            this.tcEstadoCuenta.SelectionChanged += (s, a) =>
            {
                BuscarSaldoMensualCentroCosto(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, this.ctrlNivelCentroCosto.ObtenerIdSeleccionado(true), (ss, aa) =>
                {
                });
            };

            // Tab index is zero-based and the period is one-based, so index 0 maps to period 1.
            // The export tooltip and the request both use that number, and the busy flag set here
            // is cleared in the movements response.
            this.tcAuxiliares.SelectionChanged += (s, a) =>
            {
                busy_tab_auxiliares.IsBusy = true;
                string _mesNombre = Tools.ObtenerMesNombre(this.tcAuxiliares.SelectedIndex + 1, false);
                ToolTipService.SetToolTip(this.btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", _mesNombre));

                this.ObtenerMovimientosPorMes(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, this.ctrlNivelCentroCosto.ObtenerIdSeleccionado(true));
            };

            cboAnio.ElementoSeleccionado += (s, a) =>
            {
                BuscarSaldoMensualCentroCosto(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, this.ctrlNivelCentroCosto.ObtenerIdSeleccionado(true), (ss, aa) =>
                {
                    this.grdAcumulados.Foco(100);
                });
            };

            // On a forward navigation key, balances for the company and year are reprocessed on
            // the server before the statement is reloaded. The ids are copied first so the
            // reprocess call uses the values present when the key was released.
            this.cboAnio.KeyUp += new System.Windows.Input.KeyEventHandler((s, a) =>
            {

                if (Tools.teclaNavegacionSiguiente(a))
                {
                    int _empresaFija = cboEmpresas.SelectedId;
                    int _anioFijo = cboAnio.SelectedId;
                    ServiciosCapturaPoliza.ReprocesarSaldos(_empresaFija, _anioFijo, (rs, ra) =>
                    {
                        BuscarSaldoMensualCentroCosto(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, this.ctrlNivelCentroCosto.ObtenerIdSeleccionado(true), (ss, aa) =>
                        {
                            this.grdAcumulados.Foco(100);
                        });
                    });
                }
            });


            // The last date is saved before anything reloads. GuardarUltimaFecha reads the newly
            // selected company and the current year. The level control is then rebuilt for the new
            // company, the branches are reloaded, and focus finally moves to the branch combo, in
            // that order.
            this.cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                this.GuardarUltimaFecha();

                this.RecargarControlNivel(cboEmpresas.SelectedId, (ns, na) =>
                {
                    this.RecargarSucursal(cboEmpresas.SelectedId, (ss, aa) =>
                    {
                        cboSucursales.Foco(100);
                    });
                });
            };

            // A branch change empties the movements grid so that rows from the previous branch are
            // not left on screen.
            this.cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                grdAuxiliares.FuenteDatos = new ListaEstadoCuentaContableMovimiento();
                this.ctrlNivelCentroCosto.Foco(100);
            };

            // Marking the press as handled stops the routed event from bubbling to parent
            // elements; the export itself runs on button release.
            this.btnExcel.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            // Tab index 0 exports the balances grid. Otherwise the movements grid is exported
            // under a name built from the period name, for example "Auxiliares_" followed by the
            // name for tab index 0 plus one.
            this.btnExcel.MouseLeftButtonUp += (s, a) =>
            {
                if (this.tcEstadoCuenta.SelectedIndex == 0)
                    this.grdAcumulados.Exportar("Acumulados");
                else
                    this.grdAuxiliares.Exportar(string.Format("Auxiliares_{0}", Tools.ObtenerMesNombre(this.tcAuxiliares.SelectedIndex + 1, true)));
            };

            this.grdAcumulados.RenglonClic += new EventHandler(grdAcumulados_RenglonClic);
            this.grdAcumulados.TipoEntidadCaptura = typeof(AcumuladoMensualCuentaContable);
            this.grdAcumulados.TipoEntidadCapturaLista = typeof(ListaAcumuladoMensualCuentaContable);
            this.grdAcumulados.ImagenCeldaClic += new EventHandler(grdAcumulados_ImagenCeldaClic);

            this.grdAuxiliares.TipoEntidadCaptura = typeof(EstadoCuentaContableMovimiento);
            this.grdAuxiliares.TipoEntidadCapturaLista = typeof(ListaEstadoCuentaContableMovimiento);
            this.grdAuxiliares.RenglonClic += new EventHandler(grdAuxiliares_RenglonClic);
            this.busy_estado_cuenta.IsBusy = true;
        }

        /// <summary>
        /// The first call wires the host page's print button and FormComplete event, hides the host
        /// toolbar and links the level control to this page's layout and persistence manager. Later
        /// calls reload the statement if a cost centre is selected, and otherwise focus the first
        /// level.
        /// </summary>
        void EstadoCuentaContable_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._loaded)
            {

                // Without a host page none of the toolbar, print or FormComplete wiring happens,
                // so the data-loading chain in RequestManager_FormComplete never starts.
                if (this.PaginaBase != null)
                {
                    this.ctrlNivelCentroCosto.ControlSiguiente = PaginaBase.ObtenerBarraBotones();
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
                    this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                }

                this.ctrlNivelCentroCosto.LayoutRoot = this.LayoutRoot_Fuente;
                this.ctrlNivelCentroCosto.PManager = this.Pmanager;
                this._loaded = true;
                return;
            }

            int _idCuentaContableSeleccionada = ctrlNivelCentroCosto.ObtenerIdSeleccionado(true);
            if (_idCuentaContableSeleccionada > 0)
            {
                 BuscarSaldoMensualCentroCosto(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, _idCuentaContableSeleccionada, (s, a) =>
                    {
                    });
                return;
            }
            ctrlNivelCentroCosto.ObtenerControlPorNivel(1).Foco(100);
        }

        /// <summary>
        /// Restores the saved company and year and then loads branches and levels. The company
        /// default comes from the connection, and is replaced only when the stored company key
        /// parses as an integer matching some item's ClaveNumero. For example, a stored "12"
        /// selects the item whose ClaveNumero is 12 and uses its Id.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.tcEstadoCuenta.SelectedIndex = 1;
            int _idEmpresa = this.Principal.DatosConexion.idEmpresa;
            rptContabilidadUltimaFechaUI _ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(this._principal);
            if (!string.IsNullOrEmpty(_ultimaFecha.Empresa))
            {
                int _idEmpresaTemp = 0;
                if (int.TryParse(_ultimaFecha.Empresa, out _idEmpresaTemp))
                {
                    foreach (ConsultaGenerica _empresa in this.cboEmpresas.ListaItems)
                    {
                        if (_empresa.ClaveNumero == _idEmpresaTemp)
                            _idEmpresa = _empresa.Id;
                    }
                }
            }

            // The year combo is filled and set to the saved start year inside its own callback,
            // independently of the branch and level chain below.
            ServiciosCapturaPoliza.ObtenerAniosContabilidad((s, a) =>
            {
                this.cboAnio.ItemsSource = (ListaConsultaGenerica)s;
                this.cboAnio.SelectedId = _ultimaFecha.FechaInicio.Year;
            });

            this.cboEmpresas.SelectedId = _idEmpresa;
            // After branches load, the first item in the list is selected (the loop breaks after
            // one pass, and an empty list selects nothing). The levels are rebuilt next, and only
            // then is the busy indicator cleared and the balances tab shown again.
            this.cboSucursales.Recargar("IdEmpresa=" + _idEmpresa.ToString(), (s, a) =>
            {
                foreach (ConsultaGenerica cg in cboSucursales.ListaItems)
                {
                    this.cboSucursales.SelectedId = cg.Id;
                    break;
                }
                this.RecargarControlNivel(_idEmpresa, (ss, aa) =>
                {
                    this._soloPrimeraVez = false;
                    this.busy_estado_cuenta.IsBusy = false;
                    this.ctrlNivelCentroCosto.ObtenerControlPorNivel(1).Foco(100);
                    this.tcEstadoCuenta.SelectedIndex = 0;
                });
            }, null, "0");
        }

        /// <summary>
        /// Moves the stored start and end dates into the selected year, keeping each one's month
        /// and day, and stores the selected company's Clave. RequestManager_FormComplete later maps
        /// that Clave back through ClaveNumero.
        /// </summary>
        void GuardarUltimaFecha()
        {
            rptContabilidadUltimaFechaUI _ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(this._principal);
            _ultimaFecha.FechaInicio = new DateTime(cboAnio.SelectedId, _ultimaFecha.FechaInicio.Month, _ultimaFecha.FechaInicio.Day);
            _ultimaFecha.FechaFin = new DateTime(cboAnio.SelectedId, _ultimaFecha.FechaFin.Month, _ultimaFecha.FechaFin.Day);
            _ultimaFecha.Empresa = ((ConsultaGenerica)cboEmpresas.SelectedItem).Clave;
            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(_ultimaFecha.FechaInicio, _ultimaFecha.FechaFin, _ultimaFecha.Empresa);
        }

        /// <summary>
        /// Does nothing unless a cost centre id is positive. Tab 0 loads only the accumulated
        /// balances. Tab 1 loads them and then the selected period's movements, invoking the
        /// callback after the second response. With any other tab index, the callback is never
        /// invoked.
        /// </summary>
        void BuscarSaldoMensualCentroCosto(int idEmpresa, int idSucursal, int anio, int idCentroCosto, EventHandler callback)
        {

            if (idCentroCosto > 0)
            {
                if (tcEstadoCuenta.SelectedIndex == 0)
                {
                    this.ObtenerAcumulados(idEmpresa, idSucursal, anio, idCentroCosto, (s, a) =>
                    {
                        callback.Invoke(null, new EventArgs());
                    });
                }
                else if (tcEstadoCuenta.SelectedIndex == 1)
                {
                    this.ObtenerAcumulados(idEmpresa, idSucursal, anio, idCentroCosto, delegate (object s, EventArgs a)
                    {
                        this.ObtenerMovimientosPorMes(idEmpresa, idSucursal, anio, idCentroCosto, (ss, aa) =>
                        {
                            callback.Invoke(null, new EventArgs());
                        });
                    });
                }
                // The level panel grows by 18 per level, and the outer panels grow with it. For
                // example, 3 levels give a 54 row, a 133 frame (79 + 54) and a 531 busy panel (477
                // + 54).
                double _alturaRow = this.ctrlNivelCentroCosto.TotalNiveles * 18;
                this.rowNivelCuenta.Height = new GridLength(_alturaRow);
                this.fs_1.Height = 79 + _alturaRow;
                this.busy_estado_cuenta.Height = 477 + _alturaRow;
            }
        }

        /// <summary>
        /// Posts company, branch, year and cost centre to the accumulated-balance endpoint and
        /// binds the deserialized list to the balances grid. The busy indicator is turned on after
        /// the request is sent and off when the response arrives.
        /// </summary>
        void ObtenerAcumulados(int idEmpresa, int idSucursal, int anio, int idCentroCosto, EventHandler callback = null)
        {
            if (idCentroCosto > 0)
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Contabilidad/ObtenerEstadoCentroAcumulado";
                ajax.Params = new Dictionary<string, object>() { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "anio", anio }, { "idCentroCosto", idCentroCosto } };
                ajax.AjaxResponse = (s, a) =>
                {
                    this.busy_estado_cuenta.IsBusy = false;
                    ListaAcumuladoMensualCentroCosto _result = (ListaAcumuladoMensualCentroCosto)JsonManager.ConvertJsonToObject(typeof(ListaAcumuladoMensualCentroCosto), a.Result);
                    this.grdAcumulados.FuenteDatos = _result;

                    // The entry at index 11 supplies the opening and closing balance totals, so
                    // the response must hold at least twelve entries. Charges and credits are
                    // instead summed over every entry.
                    this.lblTotalSaldoAnteriorDeudor.Text = _result[11].SaldoAnteriorDeudorRender;
                    this.lblTotalSaldoAnteriorAcreedor.Text = _result[11].SaldoAnteriorAcreedorRender;
                    this.lblTotalCargosAcumulados.Text = _result.Sum(f => f.Cargos).ToString("#,##0.00");
                    this.lblTotalAbonosAcumulados.Text = _result.Sum(f => f.Abonos).ToString("#,##0.00");
                    this.lblTotalSAldoActualDeudor.Text = _result[11].SaldoActualDeudorRender;
                    this.lblTotalSAldoActualAcreedor.Text = _result[11].SaldoActualAcreedorRender;

                    if (callback != null)
                        callback.Invoke(null, new EventArgs());
                    
                };
                ajax.Request();
                this.busy_estado_cuenta.IsBusy = true;
            }
        }

        /// <summary>
        /// Acts only when the grid reports 2 and a row is selected. A row with a cost centre
        /// repositions the level control on that centre and reloads its statement, then returns
        /// focus to this grid. Otherwise a row with a policy id opens the policy capture screen at
        /// that policy and detail line.
        /// </summary>
        void grdAuxiliares_RenglonClic(object sender, EventArgs e)
        {
            int _fila = (int)sender;
            if (_fila == 2 && this.grdAuxiliares.ItemSeleccionado != null)
            {
                EstadoCentroCostoMovimiento _item = (EstadoCentroCostoMovimiento)this.grdAuxiliares.ItemSeleccionado;
                if (_item.IdCentroCosto > 0)
                {
                    this.ctrlNivelCentroCosto.AsignarNivelEdicion(_item.IdCentroCosto, 0, true, (ars, ass) =>
                    {
                        this.BuscarSaldoMensualCentroCosto(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboAnio.SelectedId, _item.IdCentroCosto, (s, a) =>
                        {
                            this.grdAuxiliares.Foco(100);
                        });
                    }, false);
                }
                else if (_item.IdPoliza > 0)
                {
                    object[] param = new object[] { _item.IdPoliza, _item.IdPolizaDetalle };
                    Principal.AbrirPantalla("Captura de Póliza", null, null, "", false, true, param);
                }
            }
        }

        /// <summary>
        /// Requests the movements of the period shown by the movements tab (index plus one) for the
        /// given cost centre. The response binds the grid, highlights the matching row in the
        /// balances grid, fills the six balance totals and the charge and credit counts, and
        /// updates the help text and the empty-result label.
        /// </summary>
        void ObtenerMovimientosPorMes(int idEmpresa, int idSucursal, int anio, int idCentroCosto, EventHandler _callback = null)
        {
            if (idCentroCosto > 0)
            {
                this.busy_estado_cuenta.IsBusy = true;
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Contabilidad/ObtenerMovimientosMesEstadoCentro";
                ajax.Params = new Dictionary<string, object>() { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal }, { "anio", anio }, { "mes", this.tcAuxiliares.SelectedIndex + 1 }, { "idCentroCosto", idCentroCosto } };
                ajax.AjaxResponse = (s, a) =>
                {
                    ListaEstadoCentroCostoMovimiento _result = (ListaEstadoCentroCostoMovimiento)JsonManager.ConvertJsonToObject(typeof(ListaEstadoCentroCostoMovimiento), a.Result);
                    this.grdAuxiliares.FuenteDatos = _result;
                    this.busy_estado_cuenta.IsBusy = false;
                    this.grdAcumulados.SeleccionarRenglon(this.tcAuxiliares.SelectedIndex + 1, false, false, false, false, true, false);

                    this.lblSaldoAnteriorDeudor.Text = _result.Sum(p => p.SaldoAnteriorDeudor).ToString("#,##0.00");
                    this.lblSaldoAnteriorAcreedor.Text = _result.Sum(p => p.SaldoAnteriorAcreedor).ToString("#,##0.00");
                    this.lblTotalCargosAuxiliar.Text = _result.Sum(p => p.Debe).ToString("#,##0.00");
                    this.lblTotalAbonosAuxiliar.Text = _result.Sum(p => p.Haber).ToString("#,##0.00");
                    this.lblSaldoActualDeudor.Text = _result.Sum(p => p.SaldoActualDeudor).ToString("#,##0.00");
                    this.lblSaldoActualAcreedor.Text = _result.Sum(p => p.SaldoActualAcreedor).ToString("#,##0.00");

                    // Rows are counted separately: a row with both a positive Debe and a positive
                    // Haber counts once in each total. An empty result shows 0 for both counts and
                    // 0.00 for every sum.
                    this.lblNumeroCargos.Text = _result.Where(f => f.Debe > 0).Count().ToString("#,##0");
                    this.lblNumeroAbonos.Text = _result.Where(f => f.Haber > 0).Count().ToString("#,##0");

                    this.AsignarAyudaAuxiliares(cboAnio.SelectedId, this.tcAuxiliares.SelectedIndex + 1, _result.Count > 0);
                    this.lblNoRegistros.Visibility = _result.Count == 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    this.busy_tab_auxiliares.IsBusy = false;

                    if (_callback != null)
                        _callback.Invoke(this, new EventArgs());
                    
                };
                ajax.Request();
                this.busy_estado_cuenta.IsBusy = true;
                this.busy_tab_auxiliares.IsBusy = true;
            }
        }

        /// <summary>
        /// Builds help text giving the last day of the period from DateTime.DaysInMonth. For
        /// example, year 2024 and period 2 give 29. A note is appended when no movements were
        /// found.
        /// </summary>
        void AsignarAyudaAuxiliares(int anio, int mes, bool existenMovs = true)
        {
            this.grdAuxiliares.TextoAyuda = string.Format("Auxiliares, lista de los movimientos que se generaron del 1 al {0} de {1} del {2}{3}", DateTime.DaysInMonth(anio, mes).ToString(), Tools.ObtenerMesNombre(mes, false), anio, !existenMovs ? " (No se encontraron movimientos.)" : ".");
        }

        /// <summary>
        /// Points the level control at the company with branch 0 and a company filter, then
        /// rebuilds its structure. Every caller in this class passes a callback, which is invoked
        /// once the rebuild finishes.
        /// </summary>
        void RecargarControlNivel(int _idEmpresa, EventHandler _callBack = null)
        {
            busy_estado_cuenta.IsBusy = true;
            this.ctrlNivelCentroCosto.IdEmpresa = _idEmpresa;
            this.ctrlNivelCentroCosto.IdSucursal = 0;
            this.ctrlNivelCentroCosto.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
            this.ctrlNivelCentroCosto.ReiniciarEstructura((s, a) =>
            {
                busy_estado_cuenta.IsBusy = false;
                _callBack.Invoke(null, new EventArgs());
            });
        }

        void AsignarResultadoBusqueda()
        {
        }

        /// <summary>
        /// The sender is an object array whose first element is parsed as the one-based row number.
        /// </summary>
        void grdAcumulados_ImagenCeldaClic(object sender, EventArgs e)
        {
            int _mes = int.Parse(((Object[])sender)[0].ToString());
            this.VerAuxiliarDesdeAcumulado(_mes);
        }

        /// <summary>
        /// The movements tab index is set before switching the outer tab. When the outer tab's
        /// SelectionChanged reload runs, ObtenerMovimientosPorMes then reads the new period from
        /// tcAuxiliares.
        /// </summary>
        void VerAuxiliarDesdeAcumulado(int row)
        {
            this.tcAuxiliares.SelectedIndex = row - 1;
            this.tcEstadoCuenta.SelectedIndex = 1;
            this.grdAcumulados.SeleccionarRenglon(row, false, false, false, false, true, false);
        }

        /// <summary>
        /// Acts only when the grid reports 2; the selected row's Mes picks which movements tab to
        /// open.
        /// </summary>
        void grdAcumulados_RenglonClic(object sender, EventArgs e)
        {
            int _fila = (int)sender;
            if (_fila == 2)
            {
                AcumuladoMensualCentroCosto _item = (AcumuladoMensualCentroCosto)this.grdAcumulados.ItemSeleccionado;
                this.VerAuxiliarDesdeAcumulado(_item.Mes);
            }
        }

        /// <summary>
        /// Opens the print window with the current company, branch, cost centre and year.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            EstadoCentroCostoImpresion _estadoImpresion = new EstadoCentroCostoImpresion(cboEmpresas.SelectedId, cboSucursales.SelectedId, ctrlNivelCentroCosto.ObtenerIdSeleccionado(true), cboAnio.SelectedId);
            _estadoImpresion.Show();
        }

        /// <summary>
        /// Reloads branches filtered by company and clears the busy indicator before invoking the
        /// optional callback.
        /// </summary>
        void RecargarSucursal(int idEmpresa, EventHandler _callback = null)
        {
            this.busy_estado_cuenta.IsBusy = true;
            this.cboSucursales.Recargar("entidad.Empresa.Id=" + idEmpresa.ToString(), (s, a) =>
            {
                this.busy_estado_cuenta.IsBusy = false;
                if (_callback != null)
                {
                    _callback.Invoke(this, new EventArgs());
                }
            }, null, "0");
        }

        /// <summary>
        /// Configures the persistence manager to search monthly-balance entities keyed on "Anio"
        /// and to report results to Pmanager_ResultadoBusqueda.
        /// </summary>
        void InicializarAP()
        {
            this.Pmanager.Busy = busy_estado_cuenta;
            this.Pmanager.TipoEntidad = typeof(SaldoMensualCapturaPoliza);
            this.Pmanager.TipoEntidadLista = typeof(ListaSaldoMensualCapturaPoliza);
            this.Pmanager.PropiedadClave = "Anio";
            this.Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            
        }

        /// <summary>
        /// Picks the company and branch from the found entity when its Id is non-zero, and
        /// otherwise from the combos. Any value that is still zero falls back to the entity.
        /// Selection and reload continue only when both ids are positive.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            this.Pmanager.TotalRegistros();
            int _idEmpresa = ((SaldoMensualCapturaPoliza)this.Pmanager.Entidad).Id != 0 ? ((SaldoMensualCapturaPoliza)this.Pmanager.Entidad).Empresa.Id : this.cboEmpresas.SelectedId;
            int _idSucursal = ((SaldoMensualCapturaPoliza)this.Pmanager.Entidad).Id != 0 ? ((SaldoMensualCapturaPoliza)this.Pmanager.Entidad).Sucursal.Id : this.cboSucursales.SelectedId;

            _idEmpresa = _idEmpresa == 0 ? ((SaldoMensualCapturaPoliza)this.Pmanager.Entidad).Empresa.Id : _idEmpresa;
            _idSucursal = _idSucursal == 0 ? ((SaldoMensualCapturaPoliza)this.Pmanager.Entidad).Sucursal.Id : _idSucursal;
            if (_idEmpresa > 0 && _idSucursal > 0)
            {
                this.cboEmpresas.SelectedId = _idEmpresa;
                this.RecargarSucursal(_idEmpresa, (s, a) =>
                {
                    this.cboSucursales.SelectedId = _idSucursal;
                    this.ctrlNivelCentroCosto.RecargarNiveles = true;
                    // The level control is rebuilt for the company only while _soloPrimeraVez is
                    // still set; on later results the rebuild is skipped.
                    if (this._soloPrimeraVez)
                    {
                        this.RecargarControlNivel(_idEmpresa, (ss, aa) =>
                        {
                            this.AsignarResultadoBusqueda();
                            this._soloPrimeraVez = false;
                        });
                    }
                    else
                        this.AsignarResultadoBusqueda();
                });
            }
        }
    }
}
