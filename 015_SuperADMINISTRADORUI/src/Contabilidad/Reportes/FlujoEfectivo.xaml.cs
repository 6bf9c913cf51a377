/*
 * Runs the screen that requests the "FLUJO DE EFECTIVO" report: it fills the month, content, order
 * and level combos, restores the last submitted parameters, and sends the report request. The
 * constructor wires control events, and the first Loaded sets up the toolbar, fills the combos and
 * restores values, in that order. All report parameters live in one rptFlujoEfectivoUI object held
 * as the DataContext of LayoutRoot_Fuente. MetodoImprimir updates that object, sends it as
 * Base64-encoded JSON to "Contabilidad/ObtenerFlujoEfectivo", opens the report viewer when the
 * response arrives and saves the object for the next visit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.DataVisualization.Charting.Primitives;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Input;
using VelleLio.Silverlight.Controls.Base;
using SuperADMINISTRADOR.UI.Catalagos;
using Visifire.Charts;
using System.Windows.Resources;

namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes
{
	public partial class FlujoEfectivo : PaginaBase
	{
		/// <summary>
		/// Isolated-storage file holding the JSON of the last report object sent; MetodoImprimir
		/// writes it on a successful response and CargarUltimosTecleados reads it.
		/// </summary>
		private string _nombreArchivoUltimosTecleados = "contabilidad_flujo_efectivo.txt";
		/// <summary>
		/// Set when the validation callback starts building the request and cleared on response or
		/// error; while it is set MetodoImprimir returns at once, so a second trigger sends no
		/// overlapping request.
		/// </summary>
		private bool _imprimiendo;
		/// <summary>
		/// Limits the setup in FlujoEfectivo_Loaded to the first Loaded event, so toolbar handlers
		/// and combo items are not added twice.
		/// </summary>
		private bool _loaded;
		private Home.Principal _principal;

		public FlujoEfectivo(Home.Principal principal)
		{
			InitializeComponent();
			_imprimiendo = false;
			_principal = principal;
			this.Loaded += new RoutedEventHandler(FlujoEfectivo_Loaded);
            // A single search helper is shared by the company and branch key handlers.
            ServiciosBusquedaGenerica sbg = new UI.Servicios.ServiciosBusquedaGenerica();
			// filtro empresa
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };
            // filtro sucursal
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };
            // Both selection events run the same handler, so the check boxes follow the combo
            // however its selection changes.
            cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) =>
            {
                cboOrdenadoPrimeroPor_Cambio();
            };
            cboOrdenadoPrimeroPor.CambioSelccion += (s, a) =>
            {
                cboOrdenadoPrimeroPor_Cambio();
            };
            // Sets the next control for each check box: company, then branch, then the company
            // filter.
            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;
            // Together with the branch handler below, this keeps branch from being checked without
            // company: unchecking company clears branch, and checking branch checks company.
            chkEmpresa.Click += (s, a) =>
            {
                if (!chkEmpresa.IsChecked)
                    chkSucursal.IsChecked = false;
            };
            chkSucursal.Click += (s, a) =>
            {
                if (chkSucursal.IsChecked)
                    chkEmpresa.IsChecked = true;
            };
            // Moving forward out of the year field normalizes the month range and stores it.
            txtAnio.OnControlAdelante += (s, a) => ValidarFechas();
            // cuentas
            this.txtFiltroCuentas.TipoNivel = enumTipoNivel.Ninguno;
            this.txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
            this.txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;
            this.txtFiltroCuentas.ControlSiguiente = this.txtNombreReporte;
            // Moving forward out of the account filter starts printing.
            this.txtFiltroCuentas.AntesControlAdelante += (s, a) => MetodoImprimir();
            // After the account filter loads, a one-shot 150 ms timer copies the five account
            // levels from the DataContext into its lines. The object is read when the timer fires,
            // so it holds restored values if CargarUltimosTecleados has already replaced it.
            txtFiltroCuentas.TerminoCargar += (s, a) =>
            {
            Tools.TimerUnaSolaVez(150, (ts, ta) =>
                {
                    rptFlujoEfectivoUI _rpt = (rptFlujoEfectivoUI)this.LayoutRoot_Fuente.DataContext;
                    txtFiltroCuentas.txtFiltroLinea1.Text = _rpt.CuentaNivel1;
                    txtFiltroCuentas.txtFiltroLinea2.Text = _rpt.CuentaNivel2;
                    txtFiltroCuentas.txtFiltroLinea3.Text = _rpt.CuentaNivel3;
                    txtFiltroCuentas.txtFiltroLinea4.Text = _rpt.CuentaNivel4;
                    txtFiltroCuentas.txtFiltroLinea5.Text = _rpt.CuentaNivel5;
                });
            };
            // centro de costos
            this.txtFiltroCentros.TipoNivel = enumTipoNivel.Nivel3;
            this.txtFiltroCentros.IdEmpresa = _principal.DatosConexion.idEmpresa;
            this.txtFiltroCentros.IdSucursal = _principal.DatosConexion.idSucursal;
            this.txtFiltroCentros.ControlSiguiente = this.txtNombreReporte;
            this.txtFiltroCentros.AntesControlAdelante += (s, a) => MetodoImprimir();
            // The cost-center filter is hidden, yet it still takes part in the filter list built
            // in MetodoImprimir, and its forward event still prints.
            txtFiltroCentros.Visibility = Visibility.Collapsed;
            cboContenido.ElementoSeleccionado += (s, a) => CambioContenido();
            // Both check boxes go through ClickCheckImprimir, so they behave as a pair where only
            // one is checked.
            chkConcepto.Click += (s, a) => this.ClickCheckImprimir(chkConcepto);
            chkCuenta.Click += (s, a) => this.ClickCheckImprimir(chkCuenta);
		}

		private void FlujoEfectivo_Loaded(object sender, RoutedEventArgs e)
		{
            if (!_loaded)
            {
                // configurar barra de herramientas
                this.PaginaBase.btnImprimir_onClick += (s, a) => this.MetodoImprimir();
                this.PaginaBase.EsCatalogo = false;
                this.PaginaBase.Titulo = "FLUJO DE EFECTIVO";
                this.PaginaBase.AyudaPagina = "Ayuda08-21Contabilidad-FlujoEfectivo.htm";
                // All toolbar buttons are hidden; printing reaches MetodoImprimir through the
                // btnImprimir_onClick handler added above.
                this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                // años seleccionados
                txtAnio.Text = DateTime.Now.Year.ToString();
                this.ctrlPredefinidoImp.NombrePantalla = "FlujoEfectivoContabilidad";
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(rptFlujoEfectivoUI);
                // combos
                CargarCombos();
                CargarUltimosTecleados();
                this.txtNombreReporte.Foco(150);
                _loaded = true;
            }			
		}

        private void MetodoImprimir()
        {
            if (_imprimiendo)
                return;
            if (cboNumeroNivelImprimir.SelectedId == 0)
                cboNumeroNivelImprimir.SelectedId = 99;
            if (Tools.ValidarControles(this.busy_balance))
            {
                // validar fechas
                int _anio = 0;
                // The request covers the whole year; for example, 2024 gives "20240101" and
                // "20241231".
                int.TryParse(txtAnio.Text, out _anio);
                string _fechaInicio = new DateTime(_anio, 1, 1).ToString("yyyyMMdd");
                string _fechaFin = new DateTime(_anio, 12, 31).ToString("yyyyMMdd");
                // The rest of printing runs only inside this callback, after the service has
                // checked the accounts for the year and the company filter.
                ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(_fechaInicio, _fechaFin, txtFiltroEmpresa.Text, (vs, va) =>
                {
                    this._imprimiendo = true;
                    string _filtros = string.Empty, _fCompleto = string.Empty, _empresa = string.Empty, _sucursal = string.Empty;
                    IList<object> _objfiltros = new List<object>();
                    _objfiltros.Add(txtFiltroEmpresa);
                    _objfiltros.Add(txtFiltroSucursal);
                    _objfiltros.Add(txtFiltroCuentas);
                    _objfiltros.Add(txtFiltroCentros);
                    ServiciosImpresionGenerica _sbc = new ServiciosImpresionGenerica();
                    // Builds the filter string for "rptFlujoEfectivo" from the four filter
                    // controls; it becomes the report's StrWhere.
                    _sbc.ObtenerFiltros(out _filtros, out _fCompleto, "rptFlujoEfectivo", "", "", _objfiltros, true);
                    // Obtener valores de interfaz de reporte
                    rptFlujoEfectivoUI _rpt = (rptFlujoEfectivoUI)this.LayoutRoot_Fuente.DataContext;
                    _rpt.StrWhere = _filtros;
                    _rpt.RangoFechas = ObtenerRangoFechas();
                    _rpt.CuentaNivel1 = txtFiltroCuentas.txtFiltroLinea1.Text;
                    _rpt.CuentaNivel2 = txtFiltroCuentas.txtFiltroLinea2.Text;
                    _rpt.CuentaNivel3 = txtFiltroCuentas.txtFiltroLinea3.Text;
                    _rpt.CuentaNivel4 = txtFiltroCuentas.txtFiltroLinea4.Text;
                    _rpt.CuentaNivel5 = txtFiltroCuentas.txtFiltroLinea5.Text;
                    busy_balance.IsBusy = true;
                    // Datos para el reporte
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Contabilidad/ObtenerFlujoEfectivo";
                    // The report object is converted to JSON and then Base64-encoded into the
                    // single parameter "objParametros".
                    ajax.Params = new Dictionary<string, object>() { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) } };
                    ajax.AjaxResponseError += (s, a) =>
                    {
                        this._imprimiendo = false;
                        this.busy_balance.IsBusy = false;
                    };
                    ajax.AjaxResponse += (s, a) =>
                    {
                        this._imprimiendo = false;
                        this.busy_balance.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        // Saving the sent object lets CargarUltimosTecleados restore these
                        // parameters next time.
                        VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), this._nombreArchivoUltimosTecleados);
                        this.GuardarUltimaFechaTecleada();
                    };
                    ajax.Request();
                }, false);
            }
        }

		#region "Metodos"
		// metodos
        private void ClickCheckImprimir(CajaCheck chk)
        {
            // Comparing names makes the clicked box checked and the other unchecked.
            this.chkConcepto.IsChecked = chk.Name == chkConcepto.Name;
            this.chkCuenta.IsChecked = chk.Name == chkCuenta.Name;
        }
        private void CargarCombos()
        {
            AgregarItemCombo(cfFechaDesde, 1, "01 Enero");
            AgregarItemCombo(cfFechaDesde, 2, "02 Febrero");
            AgregarItemCombo(cfFechaDesde, 3, "03 Marzo");
            AgregarItemCombo(cfFechaDesde, 4, "04 Abril");
            AgregarItemCombo(cfFechaDesde, 5, "05 Mayo");
            AgregarItemCombo(cfFechaDesde, 6, "06 Junio");
            AgregarItemCombo(cfFechaDesde, 7, "07 Julio");
            AgregarItemCombo(cfFechaDesde, 8, "08 Agosto");
            AgregarItemCombo(cfFechaDesde, 9, "09 Septiembre");
            AgregarItemCombo(cfFechaDesde, 10, "10 Octubre");
            AgregarItemCombo(cfFechaDesde, 11, "11 Noviembre");
            AgregarItemCombo(cfFechaDesde, 12, "12 Diciembre");
            AgregarItemCombo(cfFechaHasta, 1, "01 Enero");
            AgregarItemCombo(cfFechaHasta, 2, "02 Febrero");
            AgregarItemCombo(cfFechaHasta, 3, "03 Marzo");
            AgregarItemCombo(cfFechaHasta, 4, "04 Abril");
            AgregarItemCombo(cfFechaHasta, 5, "05 Mayo");
            AgregarItemCombo(cfFechaHasta, 6, "06 Junio");
            AgregarItemCombo(cfFechaHasta, 7, "07 Julio");
            AgregarItemCombo(cfFechaHasta, 8, "08 Agosto");
            AgregarItemCombo(cfFechaHasta, 9, "09 Septiembre");
            AgregarItemCombo(cfFechaHasta, 10, "10 Octubre");
            AgregarItemCombo(cfFechaHasta, 11, "11 Noviembre");
            AgregarItemCombo(cfFechaHasta, 12, "12 Diciembre");
            // contenido
            AgregarItemCombo(cboContenido, 1, "Sin Auxiliares");
            AgregarItemCombo(cboContenido, 2, "Con Auxiliares");
            // orden
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");
            // nivel
            AgregarItemCombo(cboNumeroNivelImprimir, 99, "Todos");
            for (int i = 1; i < 10; i++)
                AgregarItemCombo(cboNumeroNivelImprimir, i, i.ToString());		
        }
		private void AgregarItemCombo(ComboText cbo, int id, string nombre)
		{
			// The list is created when the first item is added to a combo.
			if (cbo.ItemsSource == null)
				cbo.ItemsSource = new ListaConsultaGenerica();
			((ListaConsultaGenerica)cbo.ItemsSource).Add(
				new ConsultaGenerica(){
					Id = id,
					Clave = nombre,
					ClaveNombre = nombre
				});
		}
        /// <summary>
        /// Keeps the end month at or after the start month; for example, start 5 and end 3 sets the
        /// end to 5.
        /// </summary>
        private void ValidarFechas()
        {
            if (cfFechaDesde.SelectedId > cfFechaHasta.SelectedId)
                cfFechaHasta.SelectedId = cfFechaDesde.SelectedId;
            this.GuardarUltimaFechaTecleada();
        }
        private void GuardarUltimaFechaTecleada()
        {
            // The year is read with Convert.ToInt32, so txtAnio must hold an integer when this
            // runs.
            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(cfFechaDesde.SelectedId, cfFechaHasta.SelectedId, Convert.ToInt32(txtAnio.Text), txtFiltroEmpresa.Text);
        }
        private void CargarUltimosTecleados()
        {
            // setear datos default
            string _leerArchivo = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            // Defaults: current month for both ends, current year, content 1, order 1, and
            // printing by concept.
            rptFlujoEfectivoUI _datos = new rptFlujoEfectivoUI()
            {
                NombreReporte = "FLUJO DE EFECTIVO ",
                FechaInicio = DateTime.Now.Month,
                FechaFin = DateTime.Now.Month,
                Contenido = 1,
                Orden = 1,
                TipoMovimiento = 3,
                Estado = 1,
                Anio = DateTime.Now.Year,
                ImprimirConcepto = true,
                ImprimirCuenta = false
            };
            // The defaults are bound first, so the grid has a DataContext even when the file is
            // empty or cannot be read.
            this.LayoutRoot_Fuente.DataContext = _datos;
            if (_leerArchivo.Trim() != "")
            {
                _datos = (rptFlujoEfectivoUI)JsonManager.ConvertJsonToObject(typeof(rptFlujoEfectivoUI), _leerArchivo);
                if (_datos != null)
                {
                    // When neither print option was saved as true, concept is selected, keeping
                    // one of the pair checked.
                    if (!_datos.ImprimirConcepto && !_datos.ImprimirCuenta)
                        _datos.ImprimirConcepto = true;
                    this.LayoutRoot_Fuente.DataContext = _datos;
                }
            }
            // The last-typed months, year and company are applied after the DataContext, so they
            // take precedence in these controls.
            rptContabilidadUltimaFechaUI _fechasUltTec = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            cfFechaDesde.SelectedId = _fechasUltTec.FechaInicio.Month;
            cfFechaHasta.SelectedId = _fechasUltTec.FechaFin.Month;
            txtAnio.Text = _fechasUltTec.FechaFin.Year.ToString();
            txtFiltroEmpresa.Text = _fechasUltTec.Empresa;
            // Runs the content rule so the level combo matches the restored content.
            CambioContenido();
        }
        /// <summary>
        /// Uses the last day of the start month; for example, year 2024 with month 2 gives "AL 29
        /// DE " plus the month name from ObtenerMesNombre and " DE 2024".
        /// </summary>
        private string ObtenerRangoFechas()
        {
            return string.Format("AL {0} DE {1} DE {2}", DateTime.DaysInMonth(Convert.ToInt32(txtAnio.Text), cfFechaDesde.SelectedId).ToString("0#"),
                Tools.ObtenerMesNombre(cfFechaDesde.SelectedId, true), txtAnio.Text);
        }
        private void CambioContenido()
        {
            if (cboContenido.SelectedId == 2)
            {
                cboNumeroNivelImprimir.SelectedId = 99;
                cboNumeroNivelImprimir.IsEnabled = false;
            }
            else
                cboNumeroNivelImprimir.IsEnabled = true;
        }
        private void cboOrdenadoPrimeroPor_Cambio()
        {
            // The company and branch checks are enabled only when the order is 1 ("Empresa -
            // Sucursal").
            this.chkEmpresa.IsEnabled = this.cboOrdenadoPrimeroPor.SelectedId == 1; 
            this.chkSucursal.IsEnabled = this.cboOrdenadoPrimeroPor.SelectedId == 1;
        }
		#endregion
		public Home.Principal Principal { get { return _principal; } set { _principal = value; } }
        /// <summary>
        /// Looks up the enclosing PaginaBase each time it is read, so it works only once this page
        /// sits in the tree, as in Loaded.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
	}
}
