/*
 * Lets the user set up and request the purchases daily report ("Diario de Compras"). It wires
 * lookup boxes, mutually exclusive check boxes and order combos, restores the last criteria from
 * isolated storage, and loads global display options from the server. On print it has a shared
 * filter service build a where clause from the filter controls, rewrites it, packs it with every
 * option into a positional string array, and posts it to the server. When the server answers, it
 * opens the report viewer and saves the current criteria for the next session. The `_loaded` and
 * `imprimiendo` flags keep setup from running twice and stop a second print request while one is
 * pending.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels.Common;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    /// <summary>
    /// Ayuda05 05: Diario de Compras -> Diario de Compras
    /// </summary>
    public partial class DiariodeCompras : PaginaBase
    {
        /// <summary>
        /// Sent as-is in the parameter array. Nothing in this class changes it, so that entry is
        /// always "False".
        /// </summary>
        private bool impNomVendedor = false;
        /// <summary>
        /// Set when a print request starts and cleared only in the response callback. While it is
        /// true, further print clicks do nothing.
        /// </summary>
        private bool imprimiendo;
        /// <summary>
        /// Guards the Loaded handler so wiring and initial loading happen once, even if Loaded
        /// fires again.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Filled from the server by BuscarOpcionesEspeciales. It stays false until that
        /// asynchronous response arrives.
        /// </summary>
        private bool _subtotalDescuento;
        private bool _usarColumnaDesc;
        private bool _noModPredefinidos;
        private bool _mostrarDetAnticipo;
        /// <summary>
        /// Filled by BuscarOpcionesEspeciales and sent as the last entry of the print parameter
        /// array.
        /// </summary>
        private bool _usaColumnaUtililidad;

        /// <summary>
        /// Obtiene la página padre que contiene este control
        /// </summary>
        private PaginaBase PaginaBase
        {
            // Looks up the enclosing page of type PaginaBase by walking up from this control. It
            // can be null, which is why the Loaded handler checks it before wiring the toolbar.
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        /// <summary>
        /// Isolated-storage file holding the last criteria as JSON. The Loaded handler swaps in the
        /// purchases file name, but only when a parent page is found, before CargarUltimoTeclado
        /// reads it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "DiariosNetas_rptDiarioVentas.txt";

        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public DiariodeCompras(int tipo)
        {
            // InitializeComponent has to run first so the named controls used below exist when
            // handlers are attached.
            InitializeComponent();
            _loaded = false;

            Loaded += DiariodeVentas_Loaded;

            ViewModels.ServiciosImpresionGenerica sig = new ViewModels.ServiciosImpresionGenerica();

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Each lookup box below passes its key press to FiltrarBusqueda, giving the entity
            // type to search, the field shown in the box, and an optional extra where clause.
            txtFiltroCategoria.OnControlAdelante += new EventHandler(txtFiltroCategoria_OnControlAdelante);
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), txtFiltroEmpresa, true, null, "Clave", 0, ""); };
            txtVehiculo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Vehiculo), txtVehiculo, true, null, "Clave", 0, ""); };
            // Lines are limited to first-level records (NumeroNivel = 1) and show the
            // LineaImpresion field instead of Clave.
            txtFiltroLinea.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Linea), txtFiltroLinea, true, null, "LineaImpresion", 1, " where obj.NumeroNivel = 1 "); };
            txtDepartamento.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Departamento), txtDepartamento, true, null, "Clave", 0, ""); };
            // The branch lookup is scoped by the chosen company. It builds a filter from the
            // company box only, then renames the report alias "Venta.Empresa.Clave" to the lookup
            // alias "obj.Empresa.Clave" so the clause applies to the branch query.
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                string wstrSQL = string.Empty;
                string strRangoFechas = string.Empty;

                IList<object> _objparams = new List<object>();
                _objparams.Add(txtFiltroEmpresa);

                new ViewModels.ServiciosImpresionGenerica().ObtenerFiltros(out wstrSQL, out strRangoFechas, "rptDiarioCompras", "", "", _objparams, true, "", "");
                wstrSQL = wstrSQL.Replace("Venta.Empresa.Clave", "obj.Empresa.Clave");
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), txtFiltroSucursal, true, null, "Clave", 0, wstrSQL);
            };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.TipoComprobanteCompra), txtFiltroTipoComprobante, true, null, "Clave", 0, ""); };
            // The series lookup is scoped by both company and branch, with both aliases renamed to
            // "obj". It passes false and an empty callback, and shows the Serie field rather than
            // Clave.
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) =>
            {
                string wstrSQL = string.Empty;
                string strRangoFechas = string.Empty;

                IList<object> _objparams = new List<object>();
                _objparams.Add(txtFiltroEmpresa);
                _objparams.Add(txtFiltroSucursal);

                new ViewModels.ServiciosImpresionGenerica().ObtenerFiltros(out wstrSQL, out strRangoFechas, "rptDiarioCompras", "", "", _objparams, true, "", "");
                wstrSQL = wstrSQL.Replace("Venta.Empresa.Clave", "obj.Empresa.Clave");
                wstrSQL = wstrSQL.Replace("Venta.Sucursal.Clave", "obj.Sucursal.Clave");

                sbg.FiltrarBusqueda(a.Key, typeof(Core.SerieFolioComprobanteCompra), txtFiltroSerie, false, (aa, ss) => { return; }, "Serie", 0, wstrSQL);
            };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Proveedor), txtFiltroCliente, true, null, "Clave", 0, ""); };
            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Moneda), txtFiltroMoneda, true, null, "Clave", 0, ""); };
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.CategoriaArticulo), txtFiltroCategoria, true, null, "Clave", 0, ""); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.CuentaCompra), txtFiltroCuenta, true, null, "Clave", 0, ""); };
            // Only users flagged as buyers (EsComprador = 1) are offered for the worker filter.
            txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Usuario), txtFiltroTrabajador, true, null, "Clave", 0, " where obj.EsComprador = 1 "); };

            // When a date box loses focus empty, today's date is put back, so printing always has
            // both dates.
            cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
            cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);

            // The three amount-comparison boxes act like a radio group, and each click handler
            // below sets its own box.
            chkMenor.Click += chkMenor_Click;
            chkIgual.Click += chkIgual_Click;
            chkMayor.Click += chkMayor_Click;

            // The two advance-payment boxes exclude each other, but both may be left unchecked.
            chkSinAticipos.Click += chkSinAticipos_Click;
            chkSoloAnticipos.Click += chkSoloAnticipos_Click;
        }

        #endregion

        /// <summary>
        /// Checking "only advances" clears "without advances". Unchecking it leaves the other box
        /// as it was.
        /// </summary>
        private void chkSoloAnticipos_Click(object sender, EventArgs e)
        {
            if (chkSoloAnticipos.IsChecked)
            {
                chkSinAticipos.IsChecked = false;

            }

        }

        private void chkSinAticipos_Click(object sender, EventArgs e)
        {
            if (chkSinAticipos.IsChecked)
            {
                chkSoloAnticipos.IsChecked = false;
            }


        }

        /// <summary>
        /// Forces this box on even when the click would uncheck it, so once any of the three is
        /// clicked exactly one stays checked.
        /// </summary>
        private void chkMayor_Click(object sender, EventArgs e)
        {
            chkMenor.IsChecked = false;
            chkIgual.IsChecked = false;
            chkMayor.IsChecked = true;
        }

        private void chkMenor_Click(object sender, EventArgs e)
        {
            chkMenor.IsChecked = true;
            chkIgual.IsChecked = false;
            chkMayor.IsChecked = false;
        }

        private void chkIgual_Click(object sender, EventArgs e)
        {
            chkMenor.IsChecked = false;
            chkIgual.IsChecked = true;
            chkMayor.IsChecked = false;
        }

        /// <summary>
        /// Asks the server for five global settings named in one comma-separated list. The reply is
        /// read as a string of space-separated booleans in the same order.
        /// </summary>
        private void BuscarOpcionesEspeciales()
        {
            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalEspecifica",
                Params = new Dictionary<string, object> 
                { 
                    {"campo", "DiversosVentaDiariaSubtotalConDesc,DiversosVentaDiariaUsaColumnaDesc,DiversosVentaNoModPredefinidos,DiversosVentaMostrarDetAnticipo,DiversosVentaDiariaUsaColumnaUtil"}
                },
                AjaxResponse = (s, a) =>
                {
                    // Each token is parsed by position. For a reply "True False False True False",
                    // `_subtotalDescuento` becomes true, `_usarColumnaDesc` false,
                    // `_noModPredefinidos` false, `_mostrarDetAnticipo` true and
                    // `_usaColumnaUtililidad` false. A reply with fewer than five tokens, or a
                    // token that is not a boolean, throws inside the callback.
                    string json = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);
                    _subtotalDescuento = bool.Parse(json.Split(' ')[0].ToString());
                    _usarColumnaDesc = bool.Parse(json.Split(' ')[1].ToString());
                    _noModPredefinidos = bool.Parse(json.Split(' ')[2].ToString());
                    _mostrarDetAnticipo = bool.Parse(json.Split(' ')[3].ToString());
                    _usaColumnaUtililidad = bool.Parse(json.Split(' ')[4].ToString());
                }
            }.Request();
        }

        /// <summary>
        /// Handles DiariodeVentas.Loaded
        /// </summary>
        private void DiariodeVentas_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once for the same control, and without this guard the
            // toolbar handlers would be attached again and printing would run several times per
            // click.
            if (!_loaded)
            {
                if (PaginaBase != null)
                {
                    // The page's print button goes straight to Imprimir, and the configuration
                    // button opens the daily sales configuration popup.
                    PaginaBase.btnImprimir_onClick += (s, a) =>
                    {
                        Imprimir();
                    };
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += (s, a) => { new Ventas.PopupConfiguracionDiarioDeVentas().Show(); };
                    PaginaBase.EsCatalogo = false;
                    // Switches the criteria file to the purchases name before CargarUltimoTeclado
                    // reads it below.
                    _nombreArchivoUltimosTecleados = "DiariosNetas_rptDiarioCompras.txt";
                    PaginaBase.Titulo = "Diario de Compras";
                    PaginaBase.AyudaPagina = "Ayuda05-05Compras-Diario-Compras.htm";
                }

                // Order matters: CargarDatosIniciales fills the combos and defaults first, then
                // CargarUltimoTeclado replaces the data context with the saved or default
                // criteria.
                CargarDatosIniciales();
                CargarUltimoTeclado();

                // Falls back to "A detalle" (Id 1) when nothing shows in the content combo.
                if (cboContenido.Text == "")
                {
                    cboContenido.SelectedId = 1;
                }
                // The category filter is offered only for contents 1, 3, 5 and 6, the same set
                // Imprimir uses to decide whether to include it.
                if (cboContenido.SelectedId == 5 || cboContenido.SelectedId == 6 || cboContenido.SelectedId == 1 || cboContenido.SelectedId == 3)
                    txtFiltroCategoria.Visibility = Visibility.Visible;
                else
                    txtFiltroCategoria.Visibility = Visibility.Collapsed;
                txtNombreReporte.Foco(400);
                ctrlPredefinidoImp.NombrePantalla = "DiarioCompra";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(Core.rptDiariodeCompras);
                // After a predefined set of criteria loads, the content rules are re-applied, the
                // second order is restored from the data context's OrdenadoPor, and then the line
                // filter visibility is updated to match.
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) =>
                {
                    seleccionComboContenido();
                    cboOrdenadoDespuesPor.SelectedId = ((dynamic)LayoutRoot_Fuente.DataContext).OrdenadoPor;
                    seleccionComboOrdenadoDespuesPor();
                };
                // Focus moves on to the start date after the predefined selector.
                ctrlPredefinidoImp.ControlSiguiente = cfFechaDesde;
                _loaded = true;

                PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Visible;
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Guardar, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                // The global options arrive asynchronously, so a print started before the reply
                // sends the default false values.
                BuscarOpcionesEspeciales();
                seleccionComboOrdenadoDespuesPor();
            }
        }

        /// <summary>
        /// Imprimir
        /// </summary>
        private void Imprimir()
        {
            // Nothing is sent unless the controls inside the busy indicator pass validation.
            if (Tools.ValidarControles(busy_diario_de_ventas) == true)
            {
                // Makes sure a content is chosen, because its Id is read and cast below.
                if (cboContenido.SelectedItem == null || cboContenido.Text=="")
                {
                    cboContenido.SelectedId = 1;
                }
                if (!imprimiendo)
                {
                    imprimiendo = true;
                    string wstrWhere = string.Empty;
                    string strWhereFecha;
                    string strRangoFechas;
                    string strNombreArchivo = string.Empty;

                    string[] wstrParametros;

                    // Filter controls passed to the shared filter builder. Each one that has a
                    // value adds a condition to the where clause.
                    IList<object> _objparams = new List<object>();
                    _objparams.Add(txtFiltroEmpresa);
                    _objparams.Add(txtFiltroSucursal);
                    _objparams.Add(txtFiltroTipoComprobante);
                    _objparams.Add(txtFiltroSerie);
                    _objparams.Add(txtFiltroFolio);
                    _objparams.Add(cboEstadoSAT);
                    _objparams.Add(txtFiltroCliente);
                    _objparams.Add(txtFiltroMoneda);
                    _objparams.Add(txtFiltroFacturaProveedor);
                    _objparams.Add(txtFiltroCuenta);
                    _objparams.Add(txtFiltroTrabajador);
                    _objparams.Add(txtVehiculo);
                    _objparams.Add(txtDepartamento);
                    _objparams.Add(cboTipoServicio);
                    // The category filter is added only for contents 1, 3, 5 and 6, where the
                    // category box is visible.
                    if (cboContenido.SelectedId == 5 || cboContenido.SelectedId == 6 || cboContenido.SelectedId == 1 || cboContenido.SelectedId == 3)
                        _objparams.Add(txtFiltroCategoria);

                    ViewModels.ServiciosImpresionGenerica sig = new ViewModels.ServiciosImpresionGenerica();

                    // Builds the where clause for report "rptDiarioCompras" with the alias "c",
                    // and also returns a date range text that is not used here.
                    sig.ObtenerFiltros(out wstrWhere, out strRangoFechas, "rptDiarioCompras", "", "", _objparams, true, "c", "");
                    wstrWhere = wstrWhere.Replace("c.Estado = 'Vigentes'", " (c.Estado = 1 or (Total > 0 and c.Estado = 1)) ");
                    wstrWhere = wstrWhere.Replace("c.Estado = 'Cancelados'", "c.Estado = 0 ");
                    wstrWhere = wstrWhere.Replace("where  ( c.Estado = 'Todos')", "");
                    wstrWhere = wstrWhere.Replace("and  ( c.Estado = 'Todos')", "");
                    wstrWhere = wstrWhere.Replace("'Todos'", "3");
                    // Removes the extra "vd." prefix from the account alias in the generated
                    // clause.
                    wstrWhere = wstrWhere.Replace("vd.ca.Clave", "ca.Clave");

                    string strNombreReporte = txtNombreReporte.Text.ToUpper();
                    // The three combo Ids are sent as text. The casts assume each combo has a
                    // selected ConsultaGenerica.
                    string strContenidoSL = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                    string strOrdenAgrupadoPorRow = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();

                    string strOrdenAgrupadoPorCol = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id.ToString();
                    if (!string.IsNullOrEmpty(strOrdenAgrupadoPorCol))
                    {
                        // Passes each order Id through as its own number, except Proveedor (Id 6),
                        // which is sent as the column expression " c.Proveedor.Clave ". For
                        // example, choosing "Cuenta" (Id 5) sends "5", while choosing "Proveedor"
                        // sends the column. Contents 5 and 6 reuse Ids 1–3 for account-based
                        // orders, so the same number means a different order there.
                        switch (int.Parse(strOrdenAgrupadoPorCol))
                        {
                            case 1: strOrdenAgrupadoPorCol = "1"; break;
                            case 2: strOrdenAgrupadoPorCol = "2"; break;
                            case 3: strOrdenAgrupadoPorCol = "3"; break;
                            case 4: strOrdenAgrupadoPorCol = "4"; break;
                            case 5: strOrdenAgrupadoPorCol = "5"; break;
                            case 6: strOrdenAgrupadoPorCol = " c.Proveedor.Clave "; break;
                            case 7: strOrdenAgrupadoPorCol = "7"; break;
                        }

                    }

                    string strAplicaEmpresaSL = chkEmpresa.IsChecked.ToString();
                    string strAplicaSucursalSL = chkSucursal.IsChecked.ToString();
                    string strAplicaTipoComprobanteSL = chkTipoComp.IsChecked.ToString();

                    // Date condition built from the two date boxes. It is sent alongside the
                    // formatted dates.
                    strWhereFecha = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);


                    // The entries are read by position, so inserting, removing or reordering one
                    // shifts every later entry. Dates use the yyyy/MM/dd format, and the literal
                    // "" and "false" entries hold fixed positions.
                    wstrParametros = new string[]{
                                strNombreReporte,
                                cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),
                                cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),
                                strContenidoSL,
                                strOrdenAgrupadoPorRow,
                                strOrdenAgrupadoPorCol,
                                strAplicaEmpresaSL,
                                strAplicaSucursalSL,
                                wstrWhere,
                                strNombreArchivo,
                                strWhereFecha,
                                "",
                                strAplicaTipoComprobanteSL,
                                chkSinCargos.IsChecked.ToString(),
								txtFiltroLinea.Text,
								"false",
								"false",
								_subtotalDescuento.ToString(),
								_usarColumnaDesc.ToString(),
                                "false",
                                cboTercerOrdenado.SelectedId.ToString(),
                                chkMonedaNacional.IsChecked.ToString(),
                                chkSinAcumulado.IsChecked.ToString(),
                                chkMenor.IsChecked.ToString(),
                                chkIgual.IsChecked.ToString(),
                                chkMayor.IsChecked.ToString(),
                                chkSinAticipos.IsChecked.ToString(),
                                chkSoloAnticipos.IsChecked.ToString(),
                                "false",
                                chkMostrarTotalKilos.IsChecked.ToString(),
                                impNomVendedor.ToString(),
								_usaColumnaUtililidad.ToString()
                              };
                    busy_diario_de_ventas.IsBusy = true;
                    // Contents 14 and 15 send the whole data context instead: it is serialized to
                    // JSON, Base64-encoded, and stamped first with the date range and the
                    // rewritten where clause.
                    if(cboContenido.SelectedId == 14 || cboContenido.SelectedId == 15)
                    {
                        Core.rptDiariodeVentas _obj = (Core.rptDiariodeVentas)LayoutRoot_Fuente.DataContext;
                        _obj.RangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
                        _obj.StrWhere = wstrWhere;
                        new AjaxRequest
                        {
                            Uri = "Ventas/GuardarParametrosDiarioVentasGrupoCliente",
                            Params = new Dictionary<string, object>
                            {
                                {"obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_obj)) }
                            },
                            AjaxResponse = (s, a) =>
                            {
                                // In both branches the callback hides the busy indicator, opens
                                // the report viewer, and saves the data context JSON under the
                                // criteria file name so CargarUltimoTeclado can restore it.
                                busy_diario_de_ventas.IsBusy = false;
                                Tools.AbrirVisualizadorReporte(true);

                                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_obj), _nombreArchivoUltimosTecleados);
                                // A predefined selection with SelectedId above 0 is updated with
                                // the criteria just used.
                                if (ctrlPredefinidoImp.SelectedId > 0)
                                {
                                    ctrlPredefinidoImp.ActualizarPredefinido();
                                }
                                // Rebuilds the second-order list from the data context, then
                                // clears `imprimiendo` so a new print is accepted.
                                CargarOrdenadoDespuesPor();
                                imprimiendo = false;

                            }
                        }.Request();
                    }
                    else
                    {
                        // Every other content posts only the positional parameter array.
                        new AjaxRequest
                        {
                            Uri = "Compras/GuardarParametrosDiarioComprasSL",
                            Params = new Dictionary<string, object>
                            {
                                {"parametrosSL",wstrParametros}
                            },
                            AjaxResponse = (s, a) =>
                            {
                                busy_diario_de_ventas.IsBusy = false;
                                Tools.AbrirVisualizadorReporte(true);
                                Core.rptDiariodeCompras _obj = (Core.rptDiariodeCompras)LayoutRoot_Fuente.DataContext;
                                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_obj), _nombreArchivoUltimosTecleados);
                                if (ctrlPredefinidoImp.SelectedId > 0)
                                {
                                    ctrlPredefinidoImp.ActualizarPredefinido();
                                }
                                CargarOrdenadoDespuesPor();
                                imprimiendo = false;

                            }
                        }.Request();
                    }
                }
            }
        }

        /// <summary>
        /// Mostrar datos iniciales
        /// </summary>
        private void CargarDatosIniciales()
        {
            // The combos must be filled before their SelectedId values are set below.
            cargarCombos();

            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;

            txtNombreReporte.Text = "DIARIO DE COMPRAS";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }

        /// <summary>
        /// The combos are built from fixed lists of ConsultaGenerica. Their Ids are what other
        /// methods test and what gets sent to the server.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lst = new ListaConsultaGenerica();

            //combo de ordenado por primero
            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = lst;
            //fin combo de ordenado por primero

            //comb estado SAT
            lst = new ListaConsultaGenerica();
            // These Clave texts are the words the status replacements in Imprimir look for.
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lst.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = lst;
            //fin estado sat

            //combo de contenido
            lst = new ListaConsultaGenerica();
            // Content Ids are not consecutive (1, 3, 5, 6, 7, 8). The visibility, locking and
            // order rules elsewhere test these exact numbers.
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            lst.Add(new ConsultaGenerica { Id = 3, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            lst.Add(new ConsultaGenerica { Id = 5, Clave = "A totales por Categoría", Nombre = "A totales por Categoría", ClaveNombre = "A totales por Categoría" });
            lst.Add(new ConsultaGenerica { Id = 6, Clave = "A detalle por Categoría", Nombre = "A detalle por Categoría", ClaveNombre = "A detalle por Categoría" });
            lst.Add(new ConsultaGenerica { Id = 7, Clave = "A detalle con poliza", Nombre = "A detalle con poliza", ClaveNombre = "A detalle con poliza" });
            lst.Add(new ConsultaGenerica { Id = 8, Clave = "A detalle con Fecha Fact. Prov.", Nombre = "A detalle con Fecha Fact. Prov.", ClaveNombre = "A detalle con Fecha Fact. Prov." });
            cboContenido.ItemsSource = lst;
            cboContenido.SeleccionarPrimerItem();
            //fin cmbo de contenido
            cboContenido.ElementoSeleccionado += (s, a) =>
            {
                seleccionComboContenido();
            };
            cboContenido.CambioSelccion += (s, a) =>
            {
                seleccionComboContenido();
            };
            cboOrdenadoDespuesPor.ElementoSeleccionado += (s, a) =>
            {
                seleccionComboOrdenadoDespuesPor();
            };
            //combo de tercer ordenado
            lst = new ListaConsultaGenerica();
            // The Id chosen here goes into the parameter array as the third order.
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Importe (menor a mayor)", Nombre = "Importe (menor a mayor)", ClaveNombre = "Importe (menor a mayor)" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Importe (mayor a menor)", Nombre = "Importe (mayor a menor)", ClaveNombre = "Importe (mayor a menor)" });
            lst.Add(new ConsultaGenerica { Id = 3, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboTercerOrdenado.ItemsSource = lst;
            //fin combo de tercer ordenado
            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Preventivo", Nombre = "Preventivo", ClaveNombre = "Proventivo" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Correctivo", Nombre = "Correctivo", ClaveNombre = "Correctivo" });
            cboTipoServicio.ItemsSource = lst;


            // Builds the second-order list last, because which options it offers depends on the
            // content already selected.
            CargarOrdenadoDespuesPor();
        }

        private void seleccionComboOrdenadoDespuesPor()
        {
            // The line filter is shown only for second-order Ids 8, 11 and 12.
            if (cboOrdenadoDespuesPor.SelectedId == 8 || cboOrdenadoDespuesPor.SelectedId == 11 || cboOrdenadoDespuesPor.SelectedId == 12)
            {
                txtFiltroLinea.Visibility = Visibility.Visible;
            }
            else
            {
                txtFiltroLinea.Visibility = Visibility.Collapsed;
            }
        }

        private void seleccionComboContenido()
        {
            // Contents 7 and 8 pin the second order to its first item and disable that combo.
            if (cboContenido.SelectedId == 8 || cboContenido.SelectedId == 7)
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
                cboOrdenadoDespuesPor.Habilitar = false;
            }
            else
            {
                cboOrdenadoDespuesPor.Habilitar = true;
            }

            // Contents 12 and 13 clear and disable the voucher-type filter.
            if (cboContenido.SelectedId == 12 || cboContenido.SelectedId == 13)
            {
                txtFiltroTipoComprobante.Text = "";
                txtFiltroTipoComprobante.Habilitar = false;
            }
            else
            {
                txtFiltroTipoComprobante.Habilitar = true;
            }

            if (cboContenido.SelectedId == 5 || cboContenido.SelectedId == 6 || cboContenido.SelectedId == 1 || cboContenido.SelectedId == 3)
                txtFiltroCategoria.Visibility = Visibility.Visible;
            else
                txtFiltroCategoria.Visibility = Visibility.Collapsed;
            // The second-order options depend on the content, so the list is rebuilt after every
            // content change.
            CargarOrdenadoDespuesPor();
        }
        private void CargarOrdenadoDespuesPor()
        {
            ListaConsultaGenerica lst = new ListaConsultaGenerica();
            // Contents 5 and 6 get account-based orders with Ids 1–3. All others get Ids 1, 6, 4,
            // 5 and 7, listed in that display order.
            if (cboContenido.SelectedId == 5 || cboContenido.SelectedId == 6)
            {
                lst.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
                lst.Add(new ConsultaGenerica { Id = 2, Clave = "Proveedor - Cuenta", Nombre = "Proveedor - Cuenta", ClaveNombre = "Proveedor - Cuenta" });
                lst.Add(new ConsultaGenerica { Id = 3, Clave = "Comprador - Cuenta", Nombre = "Comprador - Cuenta", ClaveNombre = "Comprador - Cuenta" });
            }
            else
            {
                lst.Add(new ConsultaGenerica { Id = 1, Clave = "Tipo Comprobante - Serie - Folio - Estado", Nombre = "Tipo Comprobante - Serie - Folio - Estado", ClaveNombre = "Tipo Comprobante - Serie - Folio - Estado" });
                lst.Add(new ConsultaGenerica { Id = 6, Clave = "Proveedor", Nombre = "Proveedor", ClaveNombre = "Proveedor" });
                lst.Add(new ConsultaGenerica { Id = 4, Clave = "Comprador", Nombre = "Comprador", ClaveNombre = "Comprador" });
                lst.Add(new ConsultaGenerica { Id = 5, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
                lst.Add(new ConsultaGenerica { Id = 7, Clave = "Vehículo", Nombre = "Vehículo", ClaveNombre = "Vehículo" });
            }

            cboOrdenadoDespuesPor.ItemsSource = lst;
            // Restores the saved OrdenadoPor through a dynamic read. If the data context is
            // missing or has no such member, the first item is selected instead.
            try
            {
                cboOrdenadoDespuesPor.SelectedId = ((dynamic)LayoutRoot_Fuente.DataContext).OrdenadoPor;
            }
            catch
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }
            // Applied after the restore so that contents 7 and 8 always end on Id 1, whatever was
            // saved.
            if (cboContenido.SelectedId == 8 || cboContenido.SelectedId == 7)
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
                cboOrdenadoDespuesPor.SelectedId = 1;
            }

        }
        /// <summary>
        /// Llena la lista para el orden del combo de Grupo Cliente
        /// </summary>
        private ListaConsultaGenerica ObtenerListaGrupoCliente()
        {
            ListaConsultaGenerica lst = new ListaConsultaGenerica();

            string wstrNombre = "Tipo Comprobante - Fecha Emision - Grupo Tipo - Grupo Cliente - Serie - Folio";
            lst.Add(new ConsultaGenerica { Id = 1, Clave = wstrNombre, Nombre = wstrNombre, ClaveNombre = wstrNombre });

            return lst;
        }

        /// <summary>
        ///Cargar el último criterio tecleado
        /// </summary>
        private void CargarUltimoTeclado()
        {
            // An empty read means no saved criteria, and the defaults below are used.
            string textoArchivo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Core.rptDiariodeCompras _obj = new Core.rptDiariodeCompras();
            if (textoArchivo != "")
            {
                try
                {
                    // If the saved JSON fails to deserialize, it falls back to the same defaults
                    // as an empty file and resets the controls.
                    _obj = (Core.rptDiariodeCompras)JsonManager.ConvertJsonToObject(typeof(Core.rptDiariodeCompras), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    _obj = new Core.rptDiariodeCompras();
                    _obj.FechaInicio = DateTime.Now;
                    _obj.FechaFin = DateTime.Now;
                    _obj.Orden = 1;
                    _obj.OrdenadoPor = 1;
                    _obj.NombreReporte = "DIARIO DE COMPRAS";
                    _obj.SaltoEmpresa = false;
                    _obj.SaltoSucursal = false;
                    CargarDatosIniciales();
                }
            }
            else
            {
                _obj.FechaInicio = DateTime.Now;
                _obj.FechaFin = DateTime.Now;
                _obj.Orden = 1;
                _obj.OrdenadoPor = 1;
                _obj.NombreReporte = "DIARIO DE COMPRAS";
                _obj.SaltoEmpresa = false;
                _obj.SaltoSucursal = false;
                CargarDatosIniciales();
            }
            // From here the restored criteria become the form's data context. The second order is
            // then rebuilt so it follows the restored OrdenadoPor.
            LayoutRoot_Fuente.DataContext = _obj;
            CargarOrdenadoDespuesPor();
        }

        private void chkEmpresa_Click(object sender, EventArgs e)
        {
            // Unchecking company also unchecks branch, since a branch option without a company is
            // not kept.
            if (!((CajaCheck)sender).IsChecked)
            {
                chkSucursal.IsChecked = false;
            }

        }

        private void chkSucursal_Click(object sender, EventArgs e)
        {
            // Checking branch also checks company, keeping the same rule from the other side.
            if (((CajaCheck)sender).IsChecked)
            {
                chkEmpresa.IsChecked = true;
            }
        }

        /// <summary>
        /// Re-applies the category visibility rule when focus moves forward from the category box.
        /// </summary>
        private void txtFiltroCategoria_OnControlAdelante(object sender, EventArgs e)
        {
            if (cboContenido.SelectedId == 5 || cboContenido.SelectedId == 6 || cboContenido.SelectedId == 1 || cboContenido.SelectedId == 3)
                txtFiltroCategoria.Visibility = Visibility.Visible;
            else
                txtFiltroCategoria.Visibility = Visibility.Collapsed;
        }

        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!cfFechaHasta.Fecha.HasValue)
            {
                // Uses today's date at midnight, which keeps the `Fecha.Value` reads in Imprimir
                // from finding an empty date.
                cfFechaHasta.Fecha = DateTime.Now.Date;
            }
        }

        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!cfFechaDesde.Fecha.HasValue)
            {
                cfFechaDesde.Fecha = DateTime.Now.Date;
            }
        }
    }
}
