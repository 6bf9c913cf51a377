/*
 * Builds a company snapshot as of a cutoff date on a Silverlight page. When the page first loads
 * it fetches the page configuration and the foreign-currency exchange rate. A search then runs
 * CargarBalance, which chains server requests for loans, banks, receivable aging, inventories, the
 * Compras/ObtenerTotalesPesca figures and payable aging, each started from the previous one's
 * callback. Every step stores a sum in a decimal field and rows in datosParaImpresion, and
 * ColocarTotales turns those sums into activo and pasivo circulante and their difference. _config
 * decides which sections are shown and which requests run, and several steps read it without a
 * null check, so it must arrive before a search. Printing sends datosParaImpresion as JSON, while
 * clicks on tree rows request detail reports.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Linq;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class FotografiaEmpresa : PaginaBase
    {
        /// <summary>
        /// PB and PaginaBase both look up a PaginaBase parent of this page through
        /// AdministradorPersistencia.ObtenerPadre each time they are read. Nothing is cached, so
        /// each access repeats the lookup.
        /// </summary>
        PaginaBase PB { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        /// <summary>
        /// PaginaPrincipal and Principal are the same lookup for a Principal parent. They supply
        /// the connection ids, permissions and AbrirPantalla used by the handlers below.
        /// </summary>
        Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); } }
        Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); } }
        /// <summary>
        /// Stays null until the ObtenerConfiguracionesFotografia response arrives, and becomes a
        /// default instance when that response is empty. CargarBalance,
        /// ObtenerInformaciondeInventarios, ObtenerPescas, Imprimir and part of
        /// ObtenerAnalisisSaldos dereference it directly.
        /// </summary>
        private ConfiguracionesFotografia _config;
        /// <summary>
        /// Guards the Loaded handler so the event wiring and the initial requests happen once, even
        /// if Loaded fires again, for example after the page is re-added to the visual tree.
        /// </summary>
        bool _cargo = false;
        /// <summary>
        /// Collects every list and total that Imprimir serializes. CargarBalance replaces it with a
        /// fresh instance, and each fetch method and ColocarTotales fills its own part of it.
        /// </summary>
        ImpresionFotografia datosParaImpresion = new ImpresionFotografia();
        /// <summary>
        /// Set before a bank report request and cleared in that request's response. A second click
        /// on a bank row while the first request is pending is ignored.
        /// </summary>
        bool imprimiendo = false;
        /// <summary>
        /// Both fields are replaced from _config in ObtenerInformaciondeInventarios.
        /// monedaPrecio.TipoMoneda.Nombre is compared with "Nacional" to decide whether prices are
        /// multiplied by the exchange rate.
        /// </summary>
        Moneda monedaPrecio = new Moneda();
        UnidadMedida unidadInventario = new UnidadMedida();
        /// <summary>
        /// Cached value of the exchange-rate box, refreshed only inside
        /// CalcularImportesInventariosProduccion.
        /// </summary>
        decimal _tipoDeCambioDia = 0;
        /// <summary>
        /// Section totals read by ColocarTotales. Each fetch overwrites its own total when its
        /// request succeeds and leaves it unchanged otherwise.
        /// </summary>
        decimal _totalCXC = 0;
        decimal _totalCXP = 0;
        decimal _totalBancos = 0;
        decimal _totalInventarios = 0;
        decimal _totalActivoCirculante = 0;
        decimal _totalPasivioCirculante = 0;
        decimal _totalAcreedoresDiversos = 0;
        /// <summary>
        /// Inputs and results of CalcularImportesInventariosProduccion, one set for each of two
        /// products.
        /// </summary>
        decimal _precioUnitarioProductoUno = 0;
        decimal _precioImporteProductoUno = 0;
        decimal _precioUnitarioProductoDos = 0;
        decimal _precioImporteProductoDos = 0;
        decimal _costoImporteProductoUno = 0;
        decimal _costoImporteProductoDos = 0;
        decimal _utilidadProductoUno = 0;
        decimal _utilidadProductoDos = 0;
        decimal _pesoProductoUno = 0;
        decimal _pesoProductoDos = 0;
        /// <summary>
        /// Filled from the first '|' field of the VerificarPermisoOtrasOpcionesUsuario response.
        /// </summary>
        bool _otrasOpciones = false;
        public FotografiaEmpresa()
        {
            InitializeComponent();
            // All setup waits for Loaded, because it needs the parent pages found by the lookup
            // properties, which exist only once the page is in the visual tree.
            Loaded += InformeGlobalEmpresarial_Loaded;
        }

        #region Eventos

        #region Menu

        /// <summary>
        /// Opens the configuration popup for the current company, branch and user taken from the
        /// main page's connection data.
        /// </summary>
        void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopupConfiguracionFotografia popup = new PopupConfiguracionFotografia(
                                                            PaginaPrincipal.DatosConexion.idEmpresa,
                                                            PaginaPrincipal.DatosConexion.idSucursal,
                                                            PaginaPrincipal.DatosConexion.idUsuario);
            popup.Show();
        }

        #endregion


        #endregion


        #region Eventos

        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            // A cutoff date is required because almost every request formats
            // txtFechaAl.Fecha.Value. The alert's callback returns focus to the date box.
            if (!txtFechaAl.Fecha.HasValue)
            {
                CajaAlerta.Mostrar(
                    "Debe de indicar la fecha de corte.",
                    enumTipoAlerta.Advertencia,
                    enumTipoSecuenciaBotones.Aceptar,
                    delegate(object s, EventArgs a) {
                        this.txtFechaAl.Foco();
                    });
                return;
            }
            CargarBalance();
        }

        /// <summary>
        /// One-time initialisation: it wires the toolbar, filters and grids, then starts two
        /// independent requests, one for the exchange rate and one for the configuration.
        /// </summary>
        void InformeGlobalEmpresarial_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                // A single search helper is shared by both key-down lambdas below, so the company
                // and branch filters use the same instance.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                // The flag is set before any wiring so a re-entrant Loaded cannot attach the
                // handlers twice.
                _cargo = true;
                // The date box starts at today, so the rate request at the end of this block
                // always runs on first load.
                this.txtFechaAl.Fecha = DateTime.Today;
                this.PB.CajaTotalRegistros.Visibility = Visibility.Collapsed;
                this.PB.btnImprimir_onClick += new EventHandler(PB_btnImprimir_onClick);
                this.btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
                this.PB.Titulo = "Consulta e Impresión";
                this.PB.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.TemporadaImpresión, false);
                this.PaginaBase.AyudaPagina = "Ayuda08-07Contabilidad-FotografiaEmpresa.htm";
                this.PB.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, this.Principal.PermisosUsuario.VerConfiguracion);
                this.txtFiltroEmpresa.Hipervinculo_onClick += delegate(object s, EventArgs a)
                {
                    Principal.AbrirPantalla("Empresas");
                };
                this.txtFiltroSucursal.Hipervinculo_onClick += delegate(object s, EventArgs a)
                {
                    Principal.AbrirPantalla("Sucursales");
                };
                this.txtTipoCambio.Hipervinculo_onClick += new EventHandler(txtTipoCambio_Hipervinculo_onClick);
                // Each key press in the company or branch filter is passed to FiltrarBusqueda
                // together with the entity type to search.
                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
                txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
                // The busy indicator stays on until the first exchange-rate request calls back.
                // ObtenerConfiguracionesFotografia also clears it when its own response arrives,
                // so it turns off at whichever finishes first.
                busy_balance.IsBusy = true;
                // Re-reads the rate whenever the date box loses focus, so the rate follows the
                // chosen date. No callback is passed here, so the busy indicator is not touched.
                txtFechaAl.LostFocus += delegate(object s, RoutedEventArgs a)
                {
                    if (txtFechaAl.Fecha !=null)
                    {
                        ObtenerTipoCambio(txtFechaAl.Fecha.Value.ToString("yyyyMMdd"));  
                    }
                };
                if (txtFechaAl.Fecha != null)
                {
                    // The initial rate request also moves focus to the company filter after a 500
                    // delay, once the rate has been applied.
                    ObtenerTipoCambio(txtFechaAl.Fecha.Value.ToString("yyyyMMdd"), delegate(object s, EventArgs a)
                    {
                        busy_balance.IsBusy = false;
                        this.txtFiltroEmpresa.Foco(500);
                    });
                }

                VelleLio.Silverlight.Controls.BarraBotones mnu = PaginaBase.ObtenerBarraBotones();
                mnu.btnConfiguracion_onClick += new System.EventHandler(barra_btnConfiguracion_onClick);

                // Both grids share the same row types and start with empty lists.
                // ObtenerInformaciondeInventarios later binds both to one shared list instance.
                this.gridInventario.TipoEntidadCaptura = typeof(ExistenciaCostoParametros);
                this.gridInventario.TipoEntidadCapturaLista = typeof(ListaExistenciaCostoParametros);
                this.gridInventario.FuenteDatos = new ListaExistenciaCostoParametros();
                this.gridPrecioCostoParametro.TipoEntidadCaptura = typeof(ExistenciaCostoParametros);
                this.gridPrecioCostoParametro.TipoEntidadCapturaLista = typeof(ListaExistenciaCostoParametros);
                this.gridPrecioCostoParametro.FuenteDatos = new ListaExistenciaCostoParametros();
                // Cell edits in the price grid reprice that row and refresh the inventory totals
                // through TerminaEdicionCelda.
                gridPrecioCostoParametro.FinEdicionCelda += new System.EventHandler(gridPrecioCostoParametro_FinEdicionCelda);

                // The configuration must be loaded before a search, because the CargarBalance
                // chain reads _config without null checks.
                ObtenerConfiguracionesFotografia();
            }
        }

        void PB_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        void gridPrecioCostoParametro_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }

        void txtTipoCambio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Passes the cutoff date as yyyyMMdd followed by "|0" as the filter of the "Tipos de
            // Cambio" screen. With no date the click does nothing.
            string filtro = "";
            if (this.txtFechaAl.Fecha!=null)
            {
                filtro = this.txtFechaAl.Fecha.Value.ToString("yyyyMMdd")+"|"+0;
                this.PaginaPrincipal.AbrirPantalla("Tipos de Cambio",true,filtro: filtro);
            }
        }

        /// <summary>
        /// Marking the down event handled stops it from bubbling to enclosing elements. The
        /// matching MouseLeftButtonUp handler then does the work for that row.
        /// </summary>
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void StackPanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Reads the row template: the first child StackPanel holds TextBlocks, where child 1
            // is "key - text" and child 3 is the name. For a child 1 text of "0012 - Cliente" the
            // id is "0012".
            string id = ((TextBlock)((StackPanel)((StackPanel)sender).Children[0]).Children[1]).Text.Split('-')[0].Trim();
            string nombre = ((TextBlock)((StackPanel)((StackPanel)sender).Children[0]).Children[3]).Text.Trim();

            // Asks for the receivable (tipo 1) aging report for this account. imprimir=true makes
            // the response open the report viewer instead of rebuilding the tree, and the child 3
            // text becomes the fEmpresa company condition.
            ObtenerAnalisisSaldos(true, id, 1, nombre);
        }

        private void StackPanel_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void StackPanel_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            string id = ((TextBlock)((StackPanel)((StackPanel)sender).Children[0]).Children[1]).Text.Split('-')[0].Trim();
            string nombre = ((TextBlock)((StackPanel)((StackPanel)sender).Children[0]).Children[3]).Text.Trim();
            // Same as the receivable row handler but with tipo 2, so the payable condition paths
            // and the CXP endpoint are used.
            ObtenerAnalisisSaldos(true, id, 2, nombre);
        }

        private void StackPanel_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void StackPanel_MouseLeftButtonUp_2(object sender, MouseButtonEventArgs e)
        {
            // In loan rows the numeric key sits in child 3, not child 1. int.Parse throws if the
            // text before the first '-' is not an integer.
            string id = ((TextBlock)((StackPanel)((StackPanel)sender).Children[0]).Children[3]).Text.Split('-')[0].Trim();
            int idCuenta = int.Parse(id);
            ObtenerPrestamoPorId(idCuenta);
            
        }

        private void StackPanel_MouseLeftButtonUp_3(object sender, MouseButtonEventArgs e)
        {
            // Only child 3 is used, and it is passed to ImpresionBancos, where it becomes the
            // e.clave condition. The id read here is not passed on.
            string id = ((TextBlock)((StackPanel)((StackPanel)sender).Children[0]).Children[1]).Text.Split('-')[0].Trim();
            string nombre = ((TextBlock)((StackPanel)((StackPanel)sender).Children[0]).Children[3]).Text.Trim();
            // Ignores the click while a previous bank report request is still pending.
            if (!imprimiendo)
            {
                imprimiendo = true;
                ImpresionBancos(nombre);
            }
        }

        /// <summary>
        /// Saves the parameters of the daily bank report for one company on the server, then opens
        /// the report viewer once the server answers.
        /// </summary>
        void ImpresionBancos(string empresa)
        {
            string filtrosAdicionales = string.Empty;
            string filtros = string.Empty;
            IList<object> listaParaFiltros = new List<object>();
            listaParaFiltros.Add(txtFiltroEmpresa);
            listaParaFiltros.Add(txtFiltroSucursal);
            ServiciosImpresionGenerica ig = new ServiciosImpresionGenerica();
            // The filter helper builds both strings from the company and branch boxes for
            // rptDiarioTesoreria.
            ig.ObtenerFiltros(
                out filtrosAdicionales,
                out filtros,
                "rptDiarioTesoreria",
                "",
                "",
                listaParaFiltros);
            // Whatever ObtenerFiltros returned in filtrosAdicionales is replaced by one condition
            // on e.clave, with the value appended as raw text.
            filtrosAdicionales = " and e.clave = "+empresa;
            string tituloReporte = "Informe diario de Banco" + txtFechaAl.Fecha.Value.ToString("yyyy/MM/dd");
            string fechaInicial = "";
            string fechaFinal = "";
            fechaFinal = txtFechaAl.Fecha.Value.ToString("yyyy/MM/dd");
            // Builds the period start from the first two '/'-separated parts of the displayed date
            // plus "01". For text in year/month/day order this is the first day of that month, and
            // DateTime.Parse below turns it back into a date.
            string a = txtFechaAl.Text.Split('/')[0];
            fechaInicial = a + "/" + txtFechaAl.Text.Split('/')[1] + "/01";

            // Sixteen positional strings: the report name, the period start and end, literal
            // flags, the company condition, the title, five empty slots and a final "False". Their
            // order is what the endpoint receives.
            string[] parametros = {"Informe Diario de Bancos Fotografía",
                DateTime.Parse(fechaInicial).ToString("yyyy/MM/dd"),
                txtFechaAl.Fecha.Value.ToString("yyyy/MM/dd"),
                "2",
                "1",
                "1",
                "False",
                "False",
                filtrosAdicionales,
                tituloReporte, "", "", "", "", "",
                "False"};
            busy_balance.IsBusy = true;
            VelleLio.Silverlight.Base.AjaxRequest _ajaxRequest = new VelleLio.Silverlight.Base.AjaxRequest();
            _ajaxRequest.Uri = "Tesoreria/GuardarParametrosInformeDiariodeBancos";
            _ajaxRequest.Params = new Dictionary<string, object> { { "parametrosSL", parametros } };
            // The response is not inspected. It always clears the busy indicator, opens the viewer
            // and releases the imprimiendo guard.
            _ajaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy_balance.IsBusy = false;
                VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                imprimiendo = false;
            };
            _ajaxRequest.Request();
        }

        #endregion

        /// <summary>
        /// Enter in the first product's price box recalculates both products, not just this one.
        /// </summary>
        private void txtPrecioProducto1_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                CalcularImportesInventariosProduccion();
            }
        }

        /// <summary>
        /// Calculates the production inventory value of two products. For each, importe = unit
        /// price × weight × rate, with the rate replaced by 1 when it is 0. For example, price 2 ×
        /// weight 100 × rate 17 = 3400, and with a cost of 3000 the utility is 400.
        /// </summary>
        void CalcularImportesInventariosProduccion()
        {
            // decimal.Parse throws on text that is not a number. An empty box keeps the previously
            // cached rate.
            if (!string.IsNullOrEmpty(txtTipoCambio.Text))
            { _tipoDeCambioDia = decimal.Parse(txtTipoCambio.Text); }

            _precioImporteProductoUno = _precioUnitarioProductoUno * _pesoProductoUno * (_tipoDeCambioDia != 0 ? _tipoDeCambioDia : 1);
            _utilidadProductoUno = _precioImporteProductoUno - _costoImporteProductoUno;
            // This label text does not last: ColocarTotales at the end writes _totalInventarios
            // into the same label.
            lblTotalImportePrecioInventarios.Text = (_precioImporteProductoDos + _precioImporteProductoDos).ToString("#,###,##0.00");
            // The total is computed again after product two is updated, so the value that remains
            // is the sum of both fresh importes.
            _totalInventarios = _precioImporteProductoUno + _precioImporteProductoDos;

            _precioImporteProductoDos = _precioUnitarioProductoDos * _pesoProductoDos * (_tipoDeCambioDia != 0 ? _tipoDeCambioDia : 1);
            _utilidadProductoDos = _precioImporteProductoDos - _costoImporteProductoDos;
            lblTotalImportePrecioInventarios.Text = (_precioImporteProductoDos + _precioImporteProductoDos).ToString("#,###,##0.00");
            _totalInventarios = _precioImporteProductoUno + _precioImporteProductoDos;
            // Pushes the new inventory total into the on-screen and print totals.
            ColocarTotales();
        }

        private void txtPrecioProducto2_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                CalcularImportesInventariosProduccion();
            }
        }
        /// <summary>
        /// Starts a full reload. It clears both inventory grids and the print data, copies the
        /// filters into the print data, then runs six requests one after another.
        /// </summary>
        private void CargarBalance()
        {
            this.gridInventario.FuenteDatos = new ListaExistenciaCostoParametros();
            this.gridPrecioCostoParametro.FuenteDatos = new ListaExistenciaCostoParametros();
            datosParaImpresion = new ImpresionFotografia();
            if (!string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            { datosParaImpresion.EmpresaClaveFiltro = txtFiltroEmpresa.Text; }
            if (!string.IsNullOrEmpty(txtFiltroSucursal.Text))
            { datosParaImpresion.SucursalClaveFiltro = txtFiltroSucursal.Text; }
            // The check is on the box text, but the value comes from Fecha, which
            // btnBuscar_Boton_Click has already required.
            if (!string.IsNullOrEmpty(txtFechaAl.Text))
            { datosParaImpresion.FechaFiltro = txtFechaAl.Fecha.Value; }
            if (!string.IsNullOrEmpty(txtTipoCambio.Text))
            { datosParaImpresion.TipoCambioFiltro = decimal.Parse(txtTipoCambio.Text); }

            
            busy_balance.IsBusy = true;
            // The order is fixed: loans, banks, receivables, inventories, the
            // Compras/ObtenerTotalesPesca figures, then payables. Each callback calls
            // ColocarTotales so the labels update as sections arrive. Every fetch method invokes
            // its callback even when its request returns nothing, so one empty section does not
            // stop the chain.
            ObtenerPrestamoConSaldoPorFecha(false, "", 1, "", new EventHandler(delegate(object s, EventArgs a)
            {
                ColocarTotales();
                ObtenerBancos(false, "", 1, "", new EventHandler(delegate(object ss, EventArgs aa)
                {
                    ColocarTotales();
                    ObtenerAnalisisSaldos(false, "", 1, "", new EventHandler(delegate(object sss, EventArgs aaa)
                    {
                        ColocarTotales();
                        ObtenerInformaciondeInventarios(new EventHandler(delegate(object ssss, EventArgs aaaa)
                        {
                            ColocarTotales();
                            ObtenerPescas(new EventHandler(delegate(object sssss, EventArgs aaaaa)
                            {
                                ColocarTotales();
                                ObtenerAnalisisSaldos(false, "", 2, "", new EventHandler(delegate(object ssssss, EventArgs aaaaaa) 
                                {
                                    // Production inventory is recalculated only when the inventory
                                    // is not grouped by company and branch. In the grouped case
                                    // _totalInventarios comes from
                                    // ObtenerInformaciondeInventarios.
                                    if (!_config.InventarioGlobalEmpresaSucursal)
                                    {
                                        CalcularImportesInventariosProduccion();
                                    }
                                    ColocarTotales();
                                    // The only place the busy indicator is cleared during a
                                    // search, although the intermediate requests set it again.
                                    busy_balance.IsBusy = false;
                                }));
                            }));
                        }));
                    }));
                }));
            }));
        }

        /// <summary>
        /// Loads loan balances for the company and branch filters. A missing configuration or a
        /// missing Plazo sends 0 for the term fields.
        /// </summary>
        private void ObtenerPrestamoConSaldoPorFecha(bool imprimir = false, string cuenta = "", int tipo = 1,string fEmpresa="",EventHandler callback = null)
        {
            busy_balance.IsBusy = true;
            AjaxRequest _ajaxRequest = new AjaxRequest();
            _ajaxRequest.Uri = "Tesoreria/ObtenerPrestamoConSaldoPorFecha";
            _ajaxRequest.Params = new Dictionary<string, object>
            {
                { "idEmpresa", txtFiltroEmpresa.Text },
                { "idSucursal", txtFiltroSucursal.Text },
                { "numPlazo", this._config == null ? 0 : this._config.NumeroPlazo},
                { "plazo", _config == null ? 0 : _config.Plazo == null ? 0 : _config.Plazo.Id},
            };
            _ajaxRequest.AjaxResponse += delegate(object sa, System.Net.UploadStringCompletedEventArgs aa)
            {
                // This endpoint wraps its payload in a ServerResult whose message holds the JSON
                // list. The bank and pesca requests, by contrast, receive the payload directly.
                ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                if (res.success)
                {
                    ListaPrestamoFotografia lista = (ListaPrestamoFotografia)JsonManager.ConvertJsonToObject(typeof(ListaPrestamoFotografia), res.message);
                    datosParaImpresion.ListaAcreedores = new List<ImpresionFotografiaCarteras>();
                    _totalAcreedoresDiversos = 0;
                    // The total adds every detail Saldo across all companies. For example, one
                    // company with details 100 and 50 and another with 25 give 175.
                    for (int i = 0; i < lista.Count; i++)
                    {
                        for (int j = 0; j < lista[i].PrestamoDetalleFotografia.Count; j++)
                        {
                            _totalAcreedoresDiversos += lista[i].PrestamoDetalleFotografia[j].Saldo;
                        }
                    }
                    datosParaImpresion.ListaAcreedoresTotal = _totalAcreedoresDiversos;
                    // Flattens the company/detail tree into one print row per loan detail. Each
                    // row carries the company key and name and the loan key, name and balance.
                    foreach (PrestamoFotografia item in lista)
                    {
                        foreach (PrestamoDetalleFotografia cuentaCLiente in item.PrestamoDetalleFotografia)
                        {
                            datosParaImpresion.ListaAcreedores.Add(new ImpresionFotografiaCarteras()
                            {
                                ClaveEmpresa = item.EmpresaClave,
                                NombreEmpresa = item.EmpresaNombre,
                                NumeroCuenta = cuentaCLiente.PrestamoClave,
                                NombreCuenta = cuentaCLiente.PrestamoNombre,
                                Importe = cuentaCLiente.Saldo
                            });
                        }
                    }
                    // The tree is bound to the nested list itself, so each company node shows its
                    // own loan details.
                    TreePrestamos.ItemsSource = lista;
                }
                // The callback runs whether or not the request succeeded. On failure the previous
                // acreedores total is kept.
                if (callback != null)
                { callback(null, new EventArgs()); }
            };
            _ajaxRequest.Request();
        }
        /// <summary>
        /// Loads bank balances for each company as of the cutoff date, sent as dd/MM/yyyy, along
        /// with the exchange-rate box text.
        /// </summary>
        void ObtenerBancos(bool imprimir = false, string cuenta = "", int tipo = 1, string fEmpresa = "", EventHandler callback = null)
        {
            busy_balance.IsBusy = true;
            AjaxRequest _ajaxRequest = new AjaxRequest();
            _ajaxRequest.Uri = "Tesoreria/ObtenerBancosPorEmpresa";
            _ajaxRequest.Params = new Dictionary<string, object>
            {
                { "tipoCambio", txtTipoCambio.Text },
                { "Empresas", txtFiltroEmpresa.Text },
                { "Sucursales", txtFiltroSucursal.Text },
                { "FechaAl", txtFechaAl.Fecha.Value.ToString("dd/MM/yyyy") },
            };
            _ajaxRequest.AjaxResponse += delegate(object sa, System.Net.UploadStringCompletedEventArgs aa)
            {
                // An empty response is treated as failure. Any other text is taken as the JSON
                // list itself.
                ServerResult res = new ServerResult() { message = aa.Result, success = aa.Result == "" ? false : true };
                if (res.success)
                {
                    ListaBancosEmpresa bancos = (ListaBancosEmpresa)JsonManager.ConvertJsonToObject(typeof(ListaBancosEmpresa), res.message);
                    _totalBancos = 0;
                    // The bank total is the sum of every detail Saldo across all companies.
                    for (int i = 0; i < bancos.Count; i++)
                    {
                        for (int j = 0; j < bancos[i].Detalle.Count; j++)
                        {
                            _totalBancos += bancos[i].Detalle[j].Saldo;
                        }
                    }
                    datosParaImpresion.ListaBancosTotal = _totalBancos;
                    datosParaImpresion.ListaBancos = new List<ImpresionFotografiaCarteras>();
                    foreach (BancosEmpresa empresas in bancos)
                    {
                        foreach (BancosEmpresaDetalle cuentaBancos in empresas.Detalle)
                        {
                            // Each print row is one currency line of a company: the currency key
                            // and name fill the account number and name columns.
                            datosParaImpresion.ListaBancos.Add(new ImpresionFotografiaCarteras()
                            {
                                ClaveEmpresa = empresas.ClaveEmpresa,
                                NombreEmpresa = empresas.NombreEmpresa,
                                NumeroCuenta = cuentaBancos.ClaveMoneda,
                                NombreCuenta = cuentaBancos.NombreMoneda,
                                ClaveMoneda = cuentaBancos.IdMoneda,
                                Importe = cuentaBancos.Saldo
                            });
                        }
                    }
                    TreeBancos.ItemsSource = bancos;
                }
                if (callback != null)
                { callback(null, new EventArgs()); }
            };
            _ajaxRequest.Request();
        }

        /// <summary>
        /// Builds a condition string for receivable (tipo 1) or payable (any other tipo) aging,
        /// then posts it with 27 other positional parameters. With imprimir=true the server
        /// response opens the report viewer. Otherwise the rows are grouped by company and account
        /// into the matching tree and the print data.
        /// </summary>
        void ObtenerAnalisisSaldos(bool imprimir = false, string cuenta = "", int tipo = 1, string fEmpresa = "", EventHandler callback = null)
        {
            busy_balance.IsBusy = true;
            string condiciones = " where 1=1 ";
            // Tools.ObtenerFiltro turns the filter box text into a condition on the company or
            // branch key path for the chosen side. An empty result adds nothing.
            string filtroEmpresa = Tools.ObtenerFiltro("det.MovimientoCX" + (tipo == 1 ? "C" : "P") + ".Empresa.Clave", txtFiltroEmpresa.Text);
            string filtroSucursal = Tools.ObtenerFiltro("det.MovimientoCX" + (tipo == 1 ? "C" : "P") + ".Sucursal.Clave", txtFiltroSucursal.Text);
            if (!(string.IsNullOrEmpty(filtroEmpresa)))
            { condiciones += " and " + filtroEmpresa; }
            if (!(string.IsNullOrEmpty(filtroSucursal)))
            { condiciones += " and " + filtroSucursal; }
            string exentas = string.Empty;

            // A specific account from a clicked row takes precedence over the configured account
            // lists.
            if (!string.IsNullOrEmpty(cuenta))
            {
                condiciones += " and det." + (tipo == 1 ? "CXC" : "CXP") + ".Clave = " + cuenta;
            }
            else 
            {
                if (_config != null)
                {
                    // The configured peso and dollar account lists are joined into one in(...)
                    // list. For example, CuentasCxC "10,11" and CuentasCxCDolares "12" give " and
                    // det.CXC.Clave in(10,11,12)".
                    if (!string.IsNullOrEmpty(_config.CuentasCxC) && tipo == 1)
                    { 
                        condiciones += " and det.CXC.Clave in(" + _config.CuentasCxC;
                        if (!string.IsNullOrEmpty(_config.CuentasCxCDolares))
                        {
                            condiciones += "," + _config.CuentasCxCDolares + ")";
                        }
                        else
	                    {
                            condiciones += ")";
	                    }
                    }
                    else if (!string.IsNullOrEmpty(_config.CuentasCxP) && tipo == 2)
                    {
                        condiciones += " and det.CXP.Clave in(" + _config.CuentasCxP;
                        if (!string.IsNullOrEmpty(_config.CuentasCxPDolares))
                        {
                            condiciones += "," + _config.CuentasCxPDolares + ")";
                        }
                        else
                        {
                            condiciones += ")";
                        }
                    }
                }
            }
            // An explicit company value overrides the configured company lists. Unlike the account
            // branch, these else-if checks read _config without a null test, so _config must be
            // set whenever fEmpresa is empty.
            if (!string.IsNullOrEmpty(fEmpresa))
            {
                condiciones += " and det.MovimientoCX" + (tipo == 1 ? "C" : "P") + ".Empresa.Clave = " + fEmpresa;
            }
            else if(!string.IsNullOrEmpty(_config.EmpresasCxC) && tipo == 1)
            {
                condiciones +=  " and det.MovimientoCXC.Empresa.Clave in(" + _config.EmpresasCxC+")";
            }
            else if (!string.IsNullOrEmpty(_config.EmpresasCxP) && tipo == 2)
            {
                condiciones += " and det.MovimientoCXP.Empresa.Clave in(" + _config.EmpresasCxP+")";
            }
            ServiciosImpresionGenerica igen = new ServiciosImpresionGenerica();
            // The period text built from the cutoff date is used only in the report title at index
            // 3.
            string periodo = igen.ObtenerRangoFechas(txtFechaAl.Fecha, txtFechaAl.Fecha, 0, false);
            // Twenty-eight positional strings. Index 0 is the cutoff date, index 5 is the name
            // field to sort by, index 7 is the company and branch grouping fields, index 11 is the
            // condition built above, and index 17 is "true" only for receivables. The others are
            // literal flags or empty values.
            string[] parametros = new string[28];
            parametros[0] = txtFechaAl.Fecha.Value.ToString("dd/MM/yyyy");
            parametros[1] = "False";
            parametros[2] = "False";
            parametros[3] = "ANALÍSIS DE ANTIGÜEDAD DE SALDOS DE " + (tipo == 1 ? "CXC" : "CXP") + " " + periodo;
            parametros[4] = "1";
            parametros[5] = tipo == 1 ? "det.Cliente.Nombre" : "det.Proveedor.Nombre";
            parametros[6] = "ninguno";
            parametros[7] = "det.MovimientoCX"+(tipo == 1 ? "C" : "P")+".Empresa.Clave,det.MovimientoCX"+(tipo == 1 ? "C" : "P")+".Sucursal.Clave";
            parametros[8] = "False";
            parametros[9] = "False";
            parametros[10] = "False";
            parametros[11] = condiciones;
            parametros[12] = "DEL";
            parametros[13] = "false";
            parametros[14] = "false";
            parametros[15] = "";
            parametros[16] = "";
            parametros[17] = tipo == 1 ? "true" : "false";
            parametros[18] = "false";
            parametros[19] = "0";
            parametros[20] = "false";
            parametros[21] = exentas;
            parametros[22] = "";
            parametros[23] = "1";
            parametros[24] = "false";
            parametros[25] = "false";
            parametros[26] = "false";
            parametros[27] = "0";

            AjaxRequest _ajaxRequest = new AjaxRequest();
            // Only tipo 2 uses the payable endpoint. Any other value goes to the receivable one.
            _ajaxRequest.Uri = tipo == 2 ? "CuentasPorPagar/GuardarParametrosSaldosCXPSL":"CuentasPorCobrar/GuardarParametrosSaldosCXCSL";
            _ajaxRequest.Params = new Dictionary<string, object> { { "parametrosSL", parametros }, { "tipo", tipo } };
            _ajaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                // An empty response skips all processing but still runs the callback.
                if (!string.IsNullOrEmpty(a.Result))
                {
                    // In report mode the totals and trees are left unchanged. The viewer opens and
                    // the busy indicator is cleared here, because no CargarBalance chain is
                    // waiting.
                    if (imprimir)
                    {
                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                        busy_balance.IsBusy = false;
                    }
                    else
                    {
                        if (tipo == 1)
                        {
                            IList<AnalisisSaldoDTO> lista = (ListaAnalisisSaldoDTO)JsonManager.ConvertJsonToObject(typeof(ListaAnalisisSaldoDTO), a.Result);
                            // Sorting by company and then account puts the rows of each account
                            // next to each other. The grouping loop below depends on that, because
                            // it compares each row only with the next one.
                            lista = lista.OrderBy(P => P.EmpresaClave).ThenBy(P => P.CuentaClave).Cast<AnalisisSaldoDTO>().ToList();
                            decimal tipoCambio = !string.IsNullOrEmpty(txtTipoCambio.Text) ? decimal.Parse(txtTipoCambio.Text) : 0;
                            // The dollar account setting is parsed as one integer account key.
                            // Rows of that account are multiplied by the exchange rate, but only
                            // when the rate is greater than 0.
                            int cuentaClaveDls = !string.IsNullOrEmpty(_config.CuentasCxCDolares) ? int.Parse(_config.CuentasCxCDolares) : 0;
                            ListaGrupoEmpresaAnalisisSaldoDTO parcial = new ListaGrupoEmpresaAnalisisSaldoDTO();
                            ListaGrupoAnalisisSaldoDTO result = new ListaGrupoAnalisisSaldoDTO();
                            GrupoAnalisisSaldoDTO grupo = new GrupoAnalisisSaldoDTO();

                            // A single pass with look-ahead. For example, take rows (E1,A1,100),
                            // (E1,A1,50), (E1,A2,30), (E2,A1,20) and no dollar account. Row 0 adds
                            // 100. Row 1 ends account A1 at 150. Row 2 ends company E1 with groups
                            // [A1 150, unnamed 30]. Row 3 is the last row and closes E2 with [A1
                            // 20].
                            for (int i = 0; i < lista.Count; i++)
                            {
                                if (i < lista.Count - 1)
                                {
                                    if (lista[i].EmpresaClave == lista[i + 1].EmpresaClave)
                                    {
                                        if (lista[i].CuentaClave == lista[i + 1].CuentaClave)
                                        {
                                            // Rate conversion applies per row. With a rate of 17,
                                            // a dollar-account row of 10 adds 170 to the group.
                                            if (tipoCambio > 0 && cuentaClaveDls == lista[i].CuentaClave)
                                            {
                                                grupo.TotalCuenta += (lista[i].ImporteMovimiento * tipoCambio);
                                            }
                                            else
                                            {
                                                grupo.TotalCuenta += lista[i].ImporteMovimiento;
                                            }
                                            // The name label is "0000 - name", for example account
                                            // 7 becomes "0007 - Name". The print step later parses
                                            // the part before the first space back into the
                                            // account number.
                                            grupo.CuentaClaveNombre = string.Format("{0} - {1}", (lista[i].CuentaClave).ToString("0000"), lista[i].CuentaNombre);
                                        }
                                        else
                                        {
                                            // The next row is the same company but a different
                                            // account, so the current account group is finished,
                                            // stored in result and restarted.
                                            grupo.EmpresaClave = lista[i].EmpresaClave.ToString();
                                            if (tipoCambio > 0 && cuentaClaveDls == lista[i].CuentaClave)
                                            {
                                                grupo.TotalCuenta += (lista[i].ImporteMovimiento * tipoCambio);
                                            }
                                            else
                                            {
                                                grupo.TotalCuenta += lista[i].ImporteMovimiento;
                                            }
                                            grupo.CuentaClaveNombre = string.Format("{0} - {1}", (lista[i].CuentaClave).ToString("0000"), lista[i].CuentaNombre);
                                            result.Add(grupo);
                                            grupo = new GrupoAnalisisSaldoDTO();
                                        }
                                    }
                                    else
                                    {
                                        // The next row belongs to another company, so both the
                                        // account group and the company group close.
                                        // CuentaClaveNombre is not set on this path, so a group
                                        // made of only this row has no name.
                                        if (tipoCambio > 0 && cuentaClaveDls == lista[i].CuentaClave)
                                        {
                                            grupo.TotalCuenta += (lista[i].ImporteMovimiento * tipoCambio);
                                        }
                                        else
                                        {
                                            grupo.TotalCuenta += lista[i].ImporteMovimiento;
                                        }
                                        grupo.EmpresaClave = lista[i].EmpresaClave.ToString();
                                        result.Add(grupo);
                                        parcial.Add(new GrupoEmpresaAnalisisSaldoDTO
                                        {
                                            ClaveEmpresa = lista[i].EmpresaClave,
                                            NombreEmpresa = lista[i].EmpresaClave + " - " + lista[i].EmpresaNombre
                                        });
                                        // result is cleared and reused right after this, so the
                                        // company receives a copy made by a JSON round trip
                                        // instead of the live list.
                                        parcial[parcial.Count - 1].Grupos = (ListaGrupoAnalisisSaldoDTO)JsonManager.ConvertJsonToObject(typeof(ListaGrupoAnalisisSaldoDTO),
                                                                                        JsonManager.ConvertObjectToJSON(result));
                                        grupo = new GrupoAnalisisSaldoDTO();
                                        result.Clear();
                                    }
                                }
                                else
                                {
                                    grupo.CuentaClaveNombre = string.Format("{0} - {1}", (lista[i].CuentaClave).ToString("0000"), lista[i].CuentaNombre);
                                    grupo.EmpresaClave = lista[i].EmpresaClave.ToString();
                                    if (tipoCambio > 0 && cuentaClaveDls == lista[i].CuentaClave)
                                    {
                                        grupo.TotalCuenta += (lista[i].ImporteMovimiento * tipoCambio);
                                    }
                                    else
                                    {
                                        grupo.TotalCuenta += lista[i].ImporteMovimiento;
                                    }
                                    result.Add(grupo);
                                    parcial.Add(new GrupoEmpresaAnalisisSaldoDTO
                                    {
                                        ClaveEmpresa = lista[i].EmpresaClave,
                                        NombreEmpresa = lista[i].EmpresaClave + " - " + lista[i].EmpresaNombre
                                    });
                                    // The last row needs no copy, because result is not cleared
                                    // again after this.
                                    parcial[parcial.Count - 1].Grupos = result;
                                }
                            }
                            // The receivable total is the sum of the group totals, so it includes
                            // any dollar-rate conversion.
                            _totalCXC = parcial.Sum(P => P.Grupos.Sum(PP => (PP.TotalCuenta)));
                            treeCXC.ItemsSource = parcial;
                            datosParaImpresion.ListaClientesTotal = _totalCXC;
                            datosParaImpresion.ListaClientes = new List<ImpresionFotografiaCarteras>();
                            foreach (GrupoEmpresaAnalisisSaldoDTO empresa in parcial)
                            {
                                foreach (GrupoAnalisisSaldoDTO saldo in empresa.Grupos)
                                {
                                    // Groups that never received a name, such as a single-row
                                    // account at a company boundary, stay in the tree but are left
                                    // out of the receivable print list.
                                    if (saldo.CuentaClaveNombre != null)
                                    {
                                        datosParaImpresion.ListaClientes.Add(new ImpresionFotografiaCarteras()
                                        {
                                            ClaveEmpresa = empresa.ClaveEmpresa,
                                            NombreEmpresa = empresa.NombreEmpresa,
                                            NumeroCuenta = int.Parse(saldo.CuentaClaveNombre.Split(' ')[0]),
                                            NombreCuenta = saldo.CuentaClaveNombre,
                                            Importe = saldo.TotalCuenta
                                        });
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The payable branch repeats the receivable grouping exactly, but uses
                            // the CXP row type and the CuentasCxPDolares setting.
                            IList<AnalisisSaldoCXPDTO> lista = (ListaAnalisisSaldoCXPDTO)JsonManager.ConvertJsonToObject(typeof(ListaAnalisisSaldoCXPDTO), a.Result);
                            lista = lista.OrderBy(P => P.EmpresaClave).ThenBy(P => P.CuentaClave).Cast<AnalisisSaldoCXPDTO>().ToList();
                            decimal tipoCambio = !string.IsNullOrEmpty(txtTipoCambio.Text) ? decimal.Parse(txtTipoCambio.Text) : 0;
                            int cuentaClaveDls = !string.IsNullOrEmpty(_config.CuentasCxPDolares) ? int.Parse(_config.CuentasCxPDolares) : 0;
                            ListaGrupoEmpresaAnalisisSaldoDTO parcial = new ListaGrupoEmpresaAnalisisSaldoDTO();
                            ListaGrupoAnalisisSaldoDTO result = new ListaGrupoAnalisisSaldoDTO();
                            GrupoAnalisisSaldoDTO grupo = new GrupoAnalisisSaldoDTO();

                            for (int i = 0; i < lista.Count; i++)
                            {
                                if (i < lista.Count - 1)
                                {
                                    if (lista[i].EmpresaClave == lista[i + 1].EmpresaClave)
                                    {
                                        if (lista[i].CuentaClave == lista[i + 1].CuentaClave)
                                        {
                                            if (tipoCambio > 0 && cuentaClaveDls == lista[i].CuentaClave)
                                            {
                                                grupo.TotalCuenta += (lista[i].ImporteMovimiento * tipoCambio);
                                            }
                                            else
                                            {
                                                grupo.TotalCuenta += lista[i].ImporteMovimiento;
                                            }
                                            grupo.CuentaClaveNombre = string.Format("{0} - {1}", (lista[i].CuentaClave).ToString("0000"), lista[i].CuentaNombre);
                                        }
                                        else
                                        {
                                            grupo.EmpresaClave = lista[i].EmpresaClave.ToString();
                                            if (tipoCambio > 0 && cuentaClaveDls == lista[i].CuentaClave)
                                            {
                                                grupo.TotalCuenta += (lista[i].ImporteMovimiento * tipoCambio);
                                            }
                                            else
                                            {
                                                grupo.TotalCuenta += lista[i].ImporteMovimiento;
                                            }
                                            grupo.CuentaClaveNombre = string.Format("{0} - {1}", (lista[i].CuentaClave).ToString("0000"), lista[i].CuentaNombre);
                                            result.Add(grupo);
                                            grupo = new GrupoAnalisisSaldoDTO();
                                        }
                                    }
                                    else
                                    {
                                        if (tipoCambio > 0 && cuentaClaveDls == lista[i].CuentaClave)
                                        {
                                            grupo.TotalCuenta += (lista[i].ImporteMovimiento * tipoCambio);
                                        }
                                        else
                                        {
                                            grupo.TotalCuenta += lista[i].ImporteMovimiento;
                                        }
                                        grupo.EmpresaClave = lista[i].EmpresaClave.ToString();
                                        result.Add(grupo);
                                        parcial.Add(new GrupoEmpresaAnalisisSaldoDTO
                                        {
                                            ClaveEmpresa = lista[i].EmpresaClave,
                                            NombreEmpresa = lista[i].EmpresaClave + " - " + lista[i].EmpresaNombre
                                        });
                                        parcial[parcial.Count - 1].Grupos = (ListaGrupoAnalisisSaldoDTO)JsonManager.ConvertJsonToObject(typeof(ListaGrupoAnalisisSaldoDTO),
                                                                                        JsonManager.ConvertObjectToJSON(result));
                                        grupo = new GrupoAnalisisSaldoDTO();
                                        result.Clear();
                                    }
                                }
                                else
                                {
                                    grupo.CuentaClaveNombre = string.Format("{0} - {1}", (lista[i].CuentaClave).ToString("0000"), lista[i].CuentaNombre);
                                    grupo.EmpresaClave = lista[i].EmpresaClave.ToString();
                                    if (tipoCambio > 0 && cuentaClaveDls == lista[i].CuentaClave)
                                    {
                                        grupo.TotalCuenta += (lista[i].ImporteMovimiento * tipoCambio);
                                    }
                                    else
                                    {
                                        grupo.TotalCuenta += lista[i].ImporteMovimiento;
                                    }
                                    result.Add(grupo);
                                    parcial.Add(new GrupoEmpresaAnalisisSaldoDTO
                                    {
                                        ClaveEmpresa = lista[i].EmpresaClave,
                                        NombreEmpresa = lista[i].EmpresaClave + " - " + lista[i].EmpresaNombre
                                    });
                                    parcial[parcial.Count - 1].Grupos = result;
                                }
                            }
                            // The payable total sums ImporteMovimiento over all sorted rows
                            // directly, rather than summing the group totals as the receivable
                            // branch does.
                            _totalCXP = lista.Sum(P => P.ImporteMovimiento);
                            treeCXP.ItemsSource = parcial;
                            datosParaImpresion.ListaProveedoresTotal = _totalCXP;
                            datosParaImpresion.ListaProveedores = new List<ImpresionFotografiaCarteras>();
                            foreach (GrupoEmpresaAnalisisSaldoDTO empresa in parcial)
                            {
                                foreach (GrupoAnalisisSaldoDTO saldo in empresa.Grupos)
                                {
                                    // Unlike the receivable print list, groups without a name are
                                    // still printed here, with account number 0.
                                    int prov = saldo.CuentaClaveNombre != null ? int.Parse(saldo.CuentaClaveNombre.Split(' ')[0]) : 0;
                                    datosParaImpresion.ListaProveedores.Add(new ImpresionFotografiaCarteras()
                                    {
                                        ClaveEmpresa = empresa.ClaveEmpresa,
                                        NombreEmpresa = empresa.NombreEmpresa,
                                        NumeroCuenta = prov,
                                        NombreCuenta = saldo.CuentaClaveNombre,
                                        Importe = saldo.TotalCuenta
                                    });
                                }
                            }
                        }
                    }
                }
                // The callback runs in every case, including an empty response and report mode.
                if (callback != null)
                { callback(null, new EventArgs()); }
            };
            _ajaxRequest.Request();
        }

        /// <summary>
        /// Loads one of two inventory views, or none. Production inventory is loaded when neither
        /// IncluirInventarios nor InventarioGlobalEmpresaSucursal is set. A company/branch summary
        /// is loaded when InventarioGlobalEmpresaSucursal is set. Otherwise only the callback is
        /// invoked.
        /// </summary>
        private void ObtenerInformaciondeInventarios(EventHandler callback = null)
        {
            ServiciosImpresionGenerica igen = new ServiciosImpresionGenerica();
            string  periodo = igen.ObtenerRangoFechas(txtFechaAl.Fecha, txtFechaAl.Fecha, 0, false);
            if (!_config.IncluirInventarios && !_config.InventarioGlobalEmpresaSucursal)
            {
                ListaArticuloCalidadFotografia listaCalidad = _config.ArticulosCalidad;
                // The price currency and inventory unit are taken from the configuration here.
                // TerminaEdicionCelda and AplicarTipodeCambionuevo read them later.
                monedaPrecio = _config.MonedaDelPrecio;
                unidadInventario = _config.UnidadMedidaInventario;
                string articulosCalidad = string.Empty;
                // Quality articles are sent as a JSON string, or as an empty string when none are
                // configured.
                if (listaCalidad != null && listaCalidad.Count > 0)
                {
                    articulosCalidad = JsonManager.ConvertObjectToJSON(listaCalidad);
                }
                string[] parametrosSL = new string[] {
                    txtFiltroEmpresa.Text,
                    txtFiltroSucursal.Text,
                    txtFechaAl.Fecha.Value.ToString("yyyyMMdd"),
                    articulosCalidad
                    };
                VelleLio.Silverlight.Base.AjaxRequest _ajaxRequest = new VelleLio.Silverlight.Base.AjaxRequest();
                _ajaxRequest.Uri = "Produccion/ObtenerListaInventarioProduccionParaResumenDireccion";
                _ajaxRequest.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
                _ajaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            IList<ExistenciaCostoParametros> lista = (List<ExistenciaCostoParametros>)JsonManager.ConvertJsonToObject(typeof(List<ExistenciaCostoParametros>), a.Result);
                            if (lista.Count > 0)
                            {
                                ListaExistenciaCostoParametros existencias = new ListaExistenciaCostoParametros();
                                foreach (ExistenciaCostoParametros item in lista)
                                {
                                    // When a row's second unit is the configured inventory unit,
                                    // its second-unit quantity, cost and cost amount are copied
                                    // into the first-unit fields. The grids and print data show
                                    // the first-unit fields.
                                    if (item.UnidadMedidaDos.Clave == unidadInventario.Clave)
                                    {
                                        item.CantidadUnidadUno = item.CantidadUnidadDos;
                                        item.CostoUnitarioUM1 = item.CostoUnitarioUM2;
                                        item.ImporteCostoUM1 = item.ImporteCostoUM2;
                                    }
                                    existencias.Add(item);
                                    // Each item with a non-zero parameter overwrites the column 3
                                    // header, so the last such item decides the header.
                                    if (item.ClaveParametro != 0)//solo se ponen estos si el parametro es diferente de 0
                                    {
                                        gridPrecioCostoParametro.Columnas[3].Encabezado = item.NombreParametro;
                                    }
                                }
                                gridInventario.Columnas[1].Encabezado = unidadInventario.Nombre;
                                // Both grids are bound to the same list instance. That is why
                                // price edits in one grid can be summed through the other's
                                // FuenteDatos.
                                gridInventario.FuenteDatos = existencias;
                                gridPrecioCostoParametro.FuenteDatos = existencias;
                                datosParaImpresion.ListaInventarios = new List<ExistenciaCostoParametros>();
                                datosParaImpresion.ListaInventarios.AddRange(existencias);
                            }
                        }
                        if (callback != null)
                        { 
                            callback(null, new EventArgs());
                        }
                    };
                _ajaxRequest.Request();
            }
            else
            {
                if (_config.InventarioGlobalEmpresaSucursal)
                {
                    string[] parametrosSL = new string[] {
                        txtFiltroEmpresa.Text,
                        txtFiltroSucursal.Text,
                        txtFechaAl.Fecha.Value.ToString("yyyyMMdd"),
                        };
                    VelleLio.Silverlight.Base.AjaxRequest _ajaxRequest = new VelleLio.Silverlight.Base.AjaxRequest();
                    _ajaxRequest.Uri = "Inventarios/GenerarImpresiondeExistenciasoconCostosFotografia";
                    _ajaxRequest.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
                    _ajaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            // Summary rows are grouped into one node per company key, in the order
                            // the server returns them. A company whose rows are not consecutive
                            // would open a second node.
                            IList<ArticuloExistenciaResumenFotografia> lista = (List<ArticuloExistenciaResumenFotografia>)JsonManager.ConvertJsonToObject(typeof(List<ArticuloExistenciaResumenFotografia>), a.Result);
                            if (lista.Count > 0)
                            {
                                ListaGrupoArticuloExistenciaResumenFotografia vendedores = new ListaGrupoArticuloExistenciaResumenFotografia();
                                
                                int empresa = 0;
                                GrupoArticuloExistenciaResumenFotografia grupoEmpresa = new GrupoArticuloExistenciaResumenFotografia();
                                foreach (ArticuloExistenciaResumenFotografia item in lista)
                                {
                                    if (empresa != item.IdEmpresaClave)
                                    {
                                        // Starting from 0, the first row only opens a group. Each
                                        // later company change first stores the previous group.
                                        if (empresa != 0)
                                        {
                                            vendedores.Add(grupoEmpresa);
                                        }
                                        grupoEmpresa = new GrupoArticuloExistenciaResumenFotografia();
                                        grupoEmpresa.IdEmpresa = item.IdEmpresaClave;
                                        grupoEmpresa.IdEmpresaClave = item.IdEmpresaClave;
                                        grupoEmpresa.IdEmpresaNombre = item.IdEmpresaNombre;
                                        grupoEmpresa.Detalle = new ListaArticuloExistenciaResumenFotografia();
                                        empresa = item.IdEmpresaClave;
                                    }
                                    ArticuloExistenciaResumenFotografia detalle = new ArticuloExistenciaResumenFotografia();
                                    detalle.IdEmpresa = item.IdEmpresa;
                                    detalle.IdEmpresaClave = item.IdEmpresaClave;
                                    detalle.IdEmpresaNombre = item.IdEmpresaNombre;
                                    detalle.IdSucursal = item.IdSucursal;
                                    detalle.IdSucursalClave = item.IdSucursalClave;
                                    detalle.IdSucursalNombre = item.IdSucursalNombre;
                                    detalle.Importe = item.Importe;
                                    grupoEmpresa.Detalle.Add(detalle);
                                    // Each row's Importe is added to _totalInventarios here.
                                    _totalInventarios += item.Importe;
                                }
                                // The last open group is stored after the loop, because no later
                                // company change will store it.
                                vendedores.Add(grupoEmpresa);
                                treeInventario.ItemsSource = vendedores;
                                datosParaImpresion.ListaInventariosResumen = new List<ArticuloExistenciaResumenFotografia>();
                                datosParaImpresion.ListaInventariosResumen.AddRange(lista);
                                // Tells the print side to use the company/branch summary instead
                                // of the production grid list.
                                datosParaImpresion.InventarioGlobalEmpresaSucursal = true;
                                ColocarTotales();
                            }
                        }
                        if (callback != null)
                        {
                            callback(null, new EventArgs());
                        }
                    };
                    _ajaxRequest.Request();
                }
                else if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Fills the "Otros" block from Compras/ObtenerTotalesPesca unless IncluirControlCompras is
        /// set. The request covers the range from the configured FechaInicio to the cutoff date.
        /// </summary>
        void ObtenerPescas(EventHandler callback = null)
        {
            if (!_config.IncluirControlCompras)
            {
                // Without a start date the request cannot be built. The alert is shown and the
                // callback still runs, so the CargarBalance chain continues.
                if (_config.FechaInicio == null)
                {
                    CajaAlerta.Mostrar("No ha capturado en la configuracion la Fecha Inicio para poder sacar la pesca de un rango de fechas",
                        enumTipoAlerta.Advertencia,
                        enumTipoSecuenciaBotones.Aceptar,
                        delegate(object aa, EventArgs ss) {
                            return;
                        });
                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                    return;
                }
                busy_balance.IsBusy = true;
                AjaxRequest _ajaxRequest = new AjaxRequest();
                _ajaxRequest.Uri = "Compras/ObtenerTotalesPesca";
                _ajaxRequest.Params = new Dictionary<string, object>
                {
                    { "provEnt", _config.ProveedorEnt },
                    { "artEnt", _config.ArticuloEnt },
                    { "provVic", _config.ProveedorVic },
                    { "artVic", _config.ArticuloVic },
                    { "fechaInicio", _config.FechaInicio.Value.ToString("yyyy/MM/dd") },
                    { "fechaFin", txtFechaAl.Fecha.Value.ToString("yyyy/MM/dd") },
                    { "cliMatPrim", _config.ClienteMatPri },
                    { "artMatPrim", _config.ArticuloMatPrim },
                    { "empresa", txtFiltroEmpresa.Text },
                    { "sucursal", txtFiltroSucursal.Text },
                    { "tipoComprobanteMatPrim", _config.TipoComprobanteMatPrim}
                };
                _ajaxRequest.AjaxResponse += delegate(object sa, System.Net.UploadStringCompletedEventArgs aa)
                {
                    // An empty response counts as failure and leaves the boxes as they were.
                    ServerResult res = new ServerResult() { message = aa.Result, success = aa.Result == "" ? false : true };
                    busy_balance.IsBusy = false;
                    if (res.success)
                    {
                        // The response is comma-separated, and fields 0, 1 and 3 are used. Field 2
                        // is not read, and fewer than four fields throws. For "1200.5,300,x,100"
                        // the boxes become 1,200.50 and 300.00, the total becomes 1,500.50, the
                        // third box becomes 100.00 and the difference becomes 1,400.50.
                        txtParametroValor1.Text = ((object)res.message.Split(',')[0]).ToString() == "" ? "" : decimal.Parse(((object)res.message.Split(',')[0]).ToString()).ToString("#,##0.00");
                        txtParametroValor2.Text = ((object)res.message.Split(',')[1]).ToString() == "" ? "" : decimal.Parse(((object)res.message.Split(',')[1]).ToString()).ToString("#,##0.00");
                        // The total and difference are computed by parsing the formatted box text
                        // back, group separators included. An empty value counts as 0.
                        txtTotalParametros.Text = ((txtParametroValor1.Text == "" ? 0 : decimal.Parse(txtParametroValor1.Text)) + (txtParametroValor2.Text == "" ? 0 : decimal.Parse(txtParametroValor2.Text))).ToString("#,##0.00");
                        txtParametroValor3.Text = ((object)res.message.Split(',')[3]).ToString() == "" ? "0.00" : decimal.Parse(((object)res.message.Split(',')[3]).ToString()).ToString("#,##0.00");
                        txtTotalDiferencia.Text = ((txtParametroValor1.Text == "" ? 0 : decimal.Parse(txtParametroValor1.Text)) + (txtParametroValor2.Text == "" ? 0 : decimal.Parse(txtParametroValor2.Text)) - (txtParametroValor3.Text == "0.00" ? 0 : decimal.Parse(txtParametroValor3.Text))).ToString("#,##0.00");
                    }
                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                };
                _ajaxRequest.Request();
            }
            else if (callback != null)
            {
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Saves the parameters of a report for one loan on the server, then opens the report
        /// viewer whatever the response contains.
        /// </summary>
        void ObtenerPrestamoPorId(int id)
        { 
            busy_balance.IsBusy = true;
            AjaxRequest _ajaxRequest = new AjaxRequest();
            _ajaxRequest.Uri = "Tesoreria/GuardarParametrosPrestamoFotografiaSL";
            _ajaxRequest.Params = new Dictionary<string, object>
            {
                {"id",id.ToString()}
            };
            _ajaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy_balance.IsBusy = false;
                VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
            };
            _ajaxRequest.Request();
        }

        /// <summary>
        /// Recomputes everything from the section totals: activo = CxC + bancos + inventarios,
        /// pasivo = CxP + acreedores, and the grand total is activo − pasivo. For example, 1000 +
        /// 500 + 300 = 1800 and 700 + 200 = 900, giving 900. The same figures are written into the
        /// print data, so the method can be called repeatedly.
        /// </summary>
        private void ColocarTotales()
        {
            lblTotalCXC.Text = (_totalCXC).ToString("#,##0.00");
            lblTotalCXP.Text = (_totalCXP).ToString("#,##0.00");
            lblTotalBancos.Text = (_totalBancos).ToString("#,##0.00");
            lblTotalAcreedores.Text = (_totalAcreedoresDiversos).ToString("#,##0.00");
            lblTotalImportePrecioInventarios.Text = (_totalInventarios).ToString("#,##0.00");
            _totalActivoCirculante = _totalCXC + _totalBancos + _totalInventarios;
            _totalPasivioCirculante = _totalCXP + _totalAcreedoresDiversos;
            lblActivoCirculante.Text = (_totalActivoCirculante).ToString("#,##0.00");
            lblPasivoCirculante.Text = (_totalPasivioCirculante).ToString("#,##0.00");
            lblGranTotal.Text = ((_totalActivoCirculante) - (_totalPasivioCirculante)).ToString("#,##0.00");
            datosParaImpresion.TotalActivoCirculante = _totalActivoCirculante;
            datosParaImpresion.TotalPasivoCirculante = _totalPasivioCirculante;
            datosParaImpresion.TotalGeneral = (_totalActivoCirculante) - (_totalPasivioCirculante);
        }

        /// <summary>
        /// Two-step lookup. The first request returns the id of the default foreign currency,
        /// parsed with int.Parse. Then ServiciosTipoCambio gets the rate for that id and the date
        /// given as yyyyMMdd. cb runs after the rate is applied, or straight away when the id is 0
        /// or less.
        /// </summary>
        void ObtenerTipoCambio(string fecha, EventHandler cb = null) {
            AjaxRequest ajax = new AjaxRequest
            {
                Uri = "Configuracion/ObtenerIdMonedaExtranjera",
                AjaxResponse = delegate(object _s, System.Net.UploadStringCompletedEventArgs _a) { 
                        int idMonedaExtrangeraPorDefecto = int.Parse(_a.Result);
                        if (idMonedaExtrangeraPorDefecto > 0) {

                            SuperADMINISTRADOR.UI.Servicios.ServiciosTipoCambio.ObtenerTipoCambio(idMonedaExtrangeraPorDefecto, fecha, delegate(object s, EventArgs a)
                            {
                                // A null result means no rate exists for that date, and the box is
                                // set to 0.000000. The rate is taken from Venta and shown with six
                                // decimals.
                                if (s != null)
                                {
                                    TipoCambio t = (TipoCambio)s;
                                    this.txtTipoCambio.ValorAnterior = t.Venta.ToString("0.000000");
                                    this.txtTipoCambio.Text = t.Venta.ToString("0.000000");
                                }
                                else
                                {
                                    this.txtTipoCambio.ValorAnterior = "0.000000";
                                    this.txtTipoCambio.Text = "0.000000";
                                }
                                // Reprices the price grid with the new rate, so the inventory
                                // totals follow every date change.
                                AplicarTipodeCambionuevo();
                                if (cb != null)
                                { cb(null, new EventArgs()); }
                            });
                        } else {
                            if (cb != null)
                            { cb(null, new EventArgs()); }
                        }
                    }
            };
            ajax.Request();
        }

        /// <summary>
        /// Loads the page configuration. An empty response yields a default instance and leaves the
        /// section visibility as it was. A non-empty one also applies the visibility rules.
        /// </summary>
        void ObtenerConfiguracionesFotografia()
        {
            this.busy_balance.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerConfiguracionesFotografia",
                AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    this.busy_balance.IsBusy = false;
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        _config = new ConfiguracionesFotografia();
                    }
                    else
                    {
                        _config = (ConfiguracionesFotografia)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ConfiguracionesFotografia), a.Result);
                        ActivarDesactivarCuadrosFotografia();
                       
                    }
                }
            };
            ajax.Request();
        }
        /// <summary>
        /// Asks whether the user has the "otras opciones" permission. callback is invoked without a
        /// null check, so callers must pass one.
        /// </summary>
        void ObtenerPermisoUsuario(EventHandler callback)
        {
            AjaxRequest _ajaxRequest = new AjaxRequest();
            _ajaxRequest.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";
            _ajaxRequest.Params = new Dictionary<string, object>
            {
                {"idUsuario",PaginaPrincipal.DatosConexion.idUsuario}
            };
            _ajaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                // Only the first '|' field is read, and bool.Parse throws unless it is "True" or
                // "False".
                string[] res = a.Result.Split('|');
                _otrasOpciones = bool.Parse(res[0]);
                callback(null, new EventArgs());
            };
            _ajaxRequest.Request();
        }

        /// <summary>
        /// sender is an object array from the grid: index 0 is the edited element and index 1 a
        /// column marker. Only marker "1" on a CajaTexto is handled. The price is read from grid
        /// column 1.
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            if (((object[])(sender))[1].ToString() == "1")
            {
                UIElement elem = (UIElement)((object[])(sender))[0];
                if (elem.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto caja = (CajaTexto)elem;
                    string columnaCosto = ((CajaTexto)gridPrecioCostoParametro.ObtenerControlColumna(1)).Text;
                    decimal costo = 0;
                    if(!string.IsNullOrEmpty(columnaCosto))
                    {
                        costo = decimal.Parse(columnaCosto);
                    }
                    // A price of 0 or an empty cell leaves the row unchanged.
                    if (costo != 0 && !string.IsNullOrEmpty(caja.Text))
                    {
                        // The unconverted price is stored on the row, and the conversion applies
                        // only to the amount. That lets AplicarTipodeCambionuevo reapply a new
                        // rate to the stored price later.
                        ObtenerItemSeleccionado().PrecioUnitarioUM1 = costo;
                        decimal tipoCambio = 0;
                        // For a non-"Nacional" price currency a rate of 0 counts as 1. For
                        // example, price 2.5 × rate 18 = 45, over 10 units that is 450, and with a
                        // cost of 300 the utility is 150.
                        if (monedaPrecio.TipoMoneda.Nombre != "Nacional")
                        {
                            if (!string.IsNullOrEmpty(txtTipoCambio.Text))
                            {
                                tipoCambio = decimal.Parse(txtTipoCambio.Text);
                                if (tipoCambio == 0)
                                {
                                    tipoCambio = 1;
                                }
                            }
                            costo = costo * tipoCambio;
                        }
                        ObtenerItemSeleccionado().ImportePrecioUM1 = ObtenerItemSeleccionado().CantidadUnidadUno * costo;
                        ObtenerItemSeleccionado().UtilidadUM1 = ObtenerItemSeleccionado().ImportePrecioUM1 - ObtenerItemSeleccionado().ImporteCostoUM1;
                        // gridInventario's source is the same list as the price grid's, so this
                        // sum already includes the edited row.
                        _totalInventarios = ((ListaExistenciaCostoParametros)(gridInventario.FuenteDatos)).Sum(p => p.ImportePrecioUM1);
                        datosParaImpresion.ListaInventariosTotal = _totalInventarios;
                        ColocarTotales();
                        // Reassigning the source and calling IniciarGrid(true) redraws the
                        // inventory grid with the edited amounts.
                        gridInventario.FuenteDatos = gridPrecioCostoParametro.FuenteDatos;
                        gridInventario.IniciarGrid(true);
                        datosParaImpresion.ListaInventarios = new List<ExistenciaCostoParametros>();
                        datosParaImpresion.ListaInventarios.AddRange((ListaExistenciaCostoParametros)gridInventario.FuenteDatos);
                        datosParaImpresion.ListaInventariosTotal = _totalInventarios;
                    }
                }
            }
        }

        /// <summary>
        /// The row currently selected in the price grid, which is the row TerminaEdicionCelda
        /// updates.
        /// </summary>
        ExistenciaCostoParametros ObtenerItemSeleccionado()
        {
            return (ExistenciaCostoParametros)gridPrecioCostoParametro.ItemSeleccionado;
        }

        /// <summary>
        /// Recomputes every price-grid row from its stored unit price and the current rate, then
        /// refreshes totals. A "Nacional" currency always uses rate 1, and a foreign one uses the
        /// box value with 0 treated as 1. An empty grid is left alone, so on first load this does
        /// nothing.
        /// </summary>
        private void AplicarTipodeCambionuevo()
        {
            ListaExistenciaCostoParametros lista = (ListaExistenciaCostoParametros)gridPrecioCostoParametro.FuenteDatos;
            if (lista.Count > 0)
            {
                foreach (ExistenciaCostoParametros item in lista)
                {
                    decimal tipoCambio = 0;
                    if (monedaPrecio.TipoMoneda.Nombre != "Nacional")
                    {
                        if (!string.IsNullOrEmpty(txtTipoCambio.Text))
                        {
                            tipoCambio = decimal.Parse(txtTipoCambio.Text);
                            if (tipoCambio == 0)
                            {
                                tipoCambio = 1;
                            }
                        }
                    }
                    else
                    {
                        tipoCambio = 1;
                    }
                    // importe = quantity × unit price × rate. For example, 10 × 2.5 × 18 = 450,
                    // and utility = 450 − the cost amount.
                    item.ImportePrecioUM1 = item.CantidadUnidadUno * (item.PrecioUnitarioUM1 * tipoCambio);
                    item.UtilidadUM1 = item.ImportePrecioUM1 - item.ImporteCostoUM1;
                }
                _totalInventarios = lista.Sum(P => P.ImportePrecioUM1);
                ColocarTotales();
                gridInventario.FuenteDatos = gridPrecioCostoParametro.FuenteDatos;
                gridInventario.IniciarGrid(true);
            }
        }

        private void Imprimir()
        {
            // Syncs the activo, pasivo and grand totals into the print data before it is
            // serialized.
            ColocarTotales();
            ServiciosImpresionGenerica igen = new ServiciosImpresionGenerica();
            string periodo = igen.ObtenerRangoFechas(txtFechaAl.Fecha, txtFechaAl.Fecha, 0, false);
            periodo = igen.ObtenerRangoFechas(DateTime.Now, DateTime.Now, 0, false);
            // Section flags for the report are copied from the configuration's Incluir flags.
            datosParaImpresion.ExcluirBancos = _config.IncluirBancos;
            datosParaImpresion.ExcluirInventarios = _config.IncluirInventarios;
            datosParaImpresion.ExcluirCxC = _config.IncluirCarteradeClientes;
            datosParaImpresion.ExcluirAcreedores = _config.IncluirAcreedoresDiversos;
            datosParaImpresion.ExcluirCxP = _config.IncluirProveedores;
            datosParaImpresion.ExcluirOtros = _config.IncluirControlCompras;
            datosParaImpresion.OtrosNombreParametro1 = lblParametroNombre1.Text;
            datosParaImpresion.OtrosNombreParametro2 = lblParametroNombre2.Text;
            datosParaImpresion.OtrosNombreParametro3 = lblParametroNombre3.Text;
            datosParaImpresion.OtrosNombreTotal1 = lblTotalNombre.Text;
            datosParaImpresion.OtrosNombreTotal2 = lblDiferenciaNombre.Text;
            datosParaImpresion.OtrosNombreSeccion = txbOtros.Text;
            // The "Otros" values are parsed back from their formatted boxes. An empty box counts
            // as 0.00.
            datosParaImpresion.OtrosValorParametro1 = decimal.Parse(!string.IsNullOrEmpty(txtParametroValor1.Text) ? txtParametroValor1.Text : "0.00");
            datosParaImpresion.OtrosValorParametro2 = decimal.Parse(!string.IsNullOrEmpty(txtParametroValor2.Text) ? txtParametroValor2.Text : "0.00");
            datosParaImpresion.OtrosValorParametro3 = decimal.Parse(!string.IsNullOrEmpty(txtParametroValor3.Text) ? txtParametroValor3.Text : "0.00");
            datosParaImpresion.OtrosValorTotal1 = decimal.Parse(!string.IsNullOrEmpty(txtTotalParametros.Text) ? txtTotalParametros.Text : "0.00");
            datosParaImpresion.OtrosValorTotal2 = decimal.Parse(!string.IsNullOrEmpty(txtTotalDiferencia.Text) ? txtTotalDiferencia.Text : "0.00");
            
            // The whole print data object, including every section list gathered by the last
            // search, is sent as one JSON parameter. The viewer opens when the server answers.
            string listaParaImpresion = JsonManager.ConvertObjectToJSON(datosParaImpresion);
            busy_balance.IsBusy = true;
            VelleLio.Silverlight.Base.AjaxRequest _ajaxRequest = new VelleLio.Silverlight.Base.AjaxRequest();
            _ajaxRequest.Uri = "Contabilidad/GenerarImpresiondeFotografiaEmpresa";
            _ajaxRequest.Params = new Dictionary<string, object> { { "parametrosSL", listaParaImpresion } };
            _ajaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy_balance.IsBusy = false;
                VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
            };
            _ajaxRequest.Request();
        }
        /// <summary>
        /// Applies the configuration to the layout. IncluirInventarios hides both inventory grids.
        /// InventarioGlobalEmpresaSucursal shows the summary tree and hides the grids, overriding
        /// the first rule. IncluirControlCompras hides the whole "Otros" block. When that flag is
        /// false, the block is shown with its labels taken from the configuration.
        /// </summary>
        private void ActivarDesactivarCuadrosFotografia()
        {
            if (_config.IncluirInventarios)
            {
                gridPrecioCostoParametro.Visibility = Visibility.Collapsed;
                gridInventario.Visibility = Visibility.Collapsed;
            }
            else
            {
                gridPrecioCostoParametro.Visibility = Visibility.Visible;
                gridInventario.Visibility = Visibility.Visible;
            }
            // This check runs after the IncluirInventarios one, so in grouped mode the grids stay
            // hidden whatever IncluirInventarios says.
            if (_config.InventarioGlobalEmpresaSucursal)
            {
                treeInventario.Visibility = Visibility.Visible;
                gridPrecioCostoParametro.Visibility = Visibility.Collapsed;
                gridInventario.Visibility = Visibility.Collapsed;
            }
            else
            {
                treeInventario.Visibility = Visibility.Collapsed;
            }
            if (_config.IncluirControlCompras)
            {
                fieldSetOtros.Visibility = Visibility.Collapsed;
                BorderOtros.Visibility = Visibility.Collapsed;
                txbOtros.Visibility = Visibility.Collapsed;
                lblParametroNombre1.Visibility = Visibility.Collapsed;
                lblParametroNombre2.Visibility = Visibility.Collapsed;
                lblParametroNombre3.Visibility = Visibility.Collapsed;
                lblTotalNombre.Visibility = Visibility.Collapsed;
                lblDiferenciaNombre.Visibility = Visibility.Collapsed;
                txtParametroValor1.Visibility = Visibility.Collapsed;
                txtParametroValor2.Visibility = Visibility.Collapsed;
                txtParametroValor3.Visibility = Visibility.Collapsed;
                txtTotalParametros.Visibility = Visibility.Collapsed;
                txtTotalDiferencia.Visibility = Visibility.Collapsed;
                lblRayaDiferencia.Visibility = Visibility.Collapsed;
                lblRayaTotal1.Visibility = Visibility.Collapsed;
            }
            else
            {
                fieldSetOtros.Visibility = Visibility.Visible;
                BorderOtros.Visibility = Visibility.Visible;
                txbOtros.Visibility = Visibility.Visible;
                lblParametroNombre1.Visibility = Visibility.Visible;
                lblParametroNombre2.Visibility = Visibility.Visible;
                lblParametroNombre3.Visibility = Visibility.Visible;
                lblTotalNombre.Visibility = Visibility.Visible;
                lblDiferenciaNombre.Visibility = Visibility.Visible;
                txtParametroValor1.Visibility = Visibility.Visible;
                txtParametroValor2.Visibility = Visibility.Visible;
                txtParametroValor3.Visibility = Visibility.Visible;
                txtTotalParametros.Visibility = Visibility.Visible;
                txtTotalDiferencia.Visibility = Visibility.Visible;
                lblRayaDiferencia.Visibility = Visibility.Visible;
                lblRayaTotal1.Visibility = Visibility.Visible;
                lblParametroNombre1.Text = this._config.OtrosTextoEtiqueta1;
                lblParametroNombre2.Text = this._config.OtrosTextoEtiqueta2;
                lblParametroNombre3.Text = this._config.OtrosTextoEtiqueta3;
                txbOtros.Text = this._config.OtrosTextoEtiquetaSeccion;
            }
            
        }
    }
}
