/*
 * Parameter screen for the budget verification report. The constructor wires the company and
 * branch search boxes, links the two grouping checkboxes to each other, and sets up the focus
 * chain from the report name through month to content. On the first Loaded it configures the
 * parent page, fills the combos and restores the last parameters and date from isolated storage.
 * MetodoImprimir validates the controls and builds a filter from the company, branch and account
 * controls. It fills the rptVerificadorPresupuestosUI bound as DataContext and posts it, as
 * Base64-encoded JSON, to Contabilidad/ObtenerVerificadorPresupuestos. A successful response opens
 * the report viewer and saves the parameters and the last date for the next visit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad.Presupuestos.Reportes
{
    public partial class VerificadorPresupuestos : PaginaBase
    {
        #region DATOS GENERALES
        /// <summary>
        /// Isolated-storage file holding the last parameters of this report as JSON, read in
        /// CargarUltimosTecleados and written after a successful response.
        /// </summary>
        private String _nombreArchivoUltimosTecleados = "contabilidad_verificador_promedios_presupuestos.txt";
        /// <summary>
        /// Isolated-storage file for the last accounting date; it is read to preset the month and
        /// year and written by GuardarUltimaFechaTecleada.
        /// </summary>
        private String _nombreArchivoUltimosTecleadosContabilidad = "contabilidad_ultima_fecha.txt";
        /// <summary>
        /// True from the moment a request is sent until its response or error arrives, so repeated
        /// triggers from the print button or from leaving the account filter are ignored meanwhile.
        /// </summary>
        private bool _imprimiendo;
        private bool _loaded;
        private Principal _principal;
        #endregion

        #region PROPIEDADES
        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        #endregion

        #region CONSTRUCTORES
        public VerificadorPresupuestos(Principal principal)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(VerificadorPresupuestos_Loaded);

            _imprimiendo = false;
            _principal = principal;

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Both boxes share one ServiciosBusquedaGenerica and pass each key with the entity
            // type the search should use.
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true);
            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true);

            // Both the selection event and the change event run the same handler, so the checkbox
            // enabling follows either kind of change.
            this.cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) => this.cboOrdenadoPrimeroPor_Cambio();
            this.cboOrdenadoPrimeroPor.CambioSelccion += (s, a) => this.cboOrdenadoPrimeroPor_Cambio();

            this.chkEmpresa.ControlSiguiente = this.chkSucursal;
            this.chkSucursal.ControlSiguiente = this.txtFiltroEmpresa;

            // Grouping by branch requires grouping by company: clearing company clears branch, and
            // checking branch checks company.
            this.chkEmpresa.Click += (s, a) => { if (!this.chkEmpresa.IsChecked) this.chkSucursal.IsChecked = false; };
            this.chkSucursal.Click += (s, a) => { if (this.chkSucursal.IsChecked) this.chkEmpresa.IsChecked = true; };

            this.cboContenido.ElementoSeleccionado += (s, a) => this.cboContenido_Cambio();

            this.txtFiltroCuentas.TipoNivel = enumTipoNivel.Lineas_2;
            // The account filter is limited to the connection's company and branch.
            this.txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
            this.txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;
            this.txtFiltroCuentas.ControlSiguiente = this.txtNombreReporte;
            // Moving forward out of the account filter starts printing on the AntesControlAdelante
            // event.
            this.txtFiltroCuentas.AntesControlAdelante += (s, a) => { this.MetodoImprimir();};

            this.txtNombreReporte.ControlSiguiente = this.ctrlMes;
            this.txtNombreReporte.OnControlAdelante += (s, a) => { this.ctrlMes.Focus(); };
            this.ctrlMes.ControlAnterior = this.txtNombreReporte;
            this.ctrlMes.OnControlAtras += (s, a) => { this.txtNombreReporte.Focus(); };
            this.ctrlMes.ControlSiguiente = this.cboContenido;
            this.ctrlMes.OnControlAdelante += (s, a) => { this.cboContenido.Focus(); };
            this.chkImprimirSoloUnMes.Click += (s, a) => { MostrarSoloUnMes(); };
        }
        #endregion

        #region CONTROLES
        #endregion

        #region EVENTOS
        private void VerificadorPresupuestos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._loaded)
            {
                // Attached only once because of the _loaded guard, so one click never sends two
                // requests from duplicate handlers.
                PaginaBase.btnImprimir_onClick += (s, a) => this.MetodoImprimir();

                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "PROMEDIOS DEL EJERCICIO PARA PRESUPUESTOS";
                PaginaBase.AyudaPagina = "Ayuda08-21-3Contabilidad-VerificadorPresupuestos.htm";
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();

                // Hands the layout root and UI type to the predefined-printing control under the
                // screen name "PromediosPresupuestos".
                ctrlPredefinidoImp.NombrePantalla = "PromediosPresupuestos";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptPromediosPresupuestosUI);

                // Combos are filled before CargarUltimosTecleados assigns the DataContext that
                // carries the Contenido and Orden values.
                CargarCombos();
                CargarUltimosTecleados();
                this.txtNombreReporte.Foco(150);
                this._loaded = true;
            }
        }
        #endregion

        #region METODOS
        private void MostrarSoloUnMes()
        {
            // Checked shows only the month control; unchecked shows only the year box.
            // MetodoImprimir reads the same checkbox to decide which of the two to use.
            this.txtAnio.Visibility = this.chkImprimirSoloUnMes.IsChecked ? Visibility.Collapsed : Visibility.Visible;
            this.ctrlMes.Visibility = this.chkImprimirSoloUnMes.IsChecked ? Visibility.Visible : Visibility.Collapsed;
        }
        private void MetodoImprimir()
        {
            if (!this._imprimiendo)
            {
                // If validation fails, nothing is sent and _imprimiendo stays false.
                if (Tools.ValidarControles(this.busy_promedios_presupuestos))
                {
                    this._imprimiendo = true;

                    string filtros_empresa_sucursal = string.Empty;
                    string filtros_cuentas_contables = string.Empty;
                    List<Object> ctrl_cuentas = new List<Object>();

                    ctrl_cuentas.Add(this.txtFiltroEmpresa);
                    ctrl_cuentas.Add(this.txtFiltroSucursal);
                    ctrl_cuentas.Add(this.txtFiltroCuentas);

                    ServiciosImpresionGenerica impresionGenerica = new ServiciosImpresionGenerica();
                    // The three filter controls are passed with the table name and the "pcd"
                    // alias, and the first output string becomes the report's StrWhere.
                    impresionGenerica.ObtenerFiltros(out filtros_empresa_sucursal,
                                                     out filtros_cuentas_contables,
                                                     "PresupuestoContabilidadDetalle",
                                                     "",
                                                     "",
                                                     ctrl_cuentas,
                                                     true, "pcd", "",
                                                     false, 0, "", false, false, false);

                    // An empty year box gives 0, and text that is not a number makes
                    // Convert.ToInt32 throw.
                    int anio = string.IsNullOrEmpty(this.txtAnio.Text) ? 0 : Convert.ToInt32(this.txtAnio.Text);

                    rptVerificadorPresupuestosUI _rpt = (rptVerificadorPresupuestosUI)this.LayoutRoot_Fuente.DataContext;
                    _rpt.StrWhere = filtros_empresa_sucursal;
                    // For example, with the checkbox unchecked and an empty year box, Mes is 0 and
                    // Anio is 0. With it checked, both come from ctrlMes.
                    _rpt.Mes = this.chkImprimirSoloUnMes.IsChecked ? this.ctrlMes.Mes : 0;
                    _rpt.Anio = this.chkImprimirSoloUnMes.IsChecked ? this.ctrlMes.Anio : anio; 
                   
                    this.busy_promedios_presupuestos.IsBusy = true;

                    AjaxRequest req = new AjaxRequest();
                    req.Uri = "Contabilidad/ObtenerVerificadorPresupuestos";
                    // The report object is serialized to JSON and then Base64-encoded into the
                    // single objParametros parameter.
                    req.Params = new Dictionary<string, object>() { 
                        { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) }
                    };
                    // The error handler only clears _imprimiendo, which lets printing be retried.
                    req.AjaxResponseError += (s, a) => { this._imprimiendo = false; };
                    req.AjaxResponse += (s, a) =>
                    {
                        this._imprimiendo = false;
                        this.busy_promedios_presupuestos.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        // Saves the same object that is bound and was sent, so the next visit
                        // restores exactly these parameters.
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), this._nombreArchivoUltimosTecleados);
                        GuardarUltimaFechaTecleada();
                    };
                    req.Request();
                }
            }
        }
        private void cboOrdenadoPrimeroPor_Cambio()
        {
            // The grouping checkboxes can only be changed when ordering id 1, "Empresa -
            // Sucursal", is selected.
            this.chkEmpresa.IsEnabled = this.cboOrdenadoPrimeroPor.SelectedId == 1;
            this.chkSucursal.IsEnabled = this.cboOrdenadoPrimeroPor.SelectedId == 1;
        }
        private void cboContenido_Cambio()
        {
        }
        private void ValidarFechas()
        {
        }

        #region CARGAS
        private void CargarCombos()
        {
            AgregarItemCombo(this.cboContenido, 1, "Saldo Original");
            AgregarItemCombo(this.cboContenido, 2, "Importe Reclasificado");
            AgregarItemCombo(this.cboContenido, 3, "Saldo Reclasificado");
            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 2, "Ninguno");
        }
        private void CargarUltimosTecleados()
        {
            // Default values are bound first. They are replaced only when the saved file is
            // non-blank and deserializes to a non-null object.
            string data = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            rptVerificadorPresupuestosUI _rpt = new rptVerificadorPresupuestosUI()
            {
                NombreReporte = "VERIFICADOR DE PRESUPUESTOS DEL EJERCICIO ",
                Mes = DateTime.Now.Month,
                Anio = DateTime.Now.Year,
                Contenido = 1,
                Orden = 1
            };

            this.LayoutRoot_Fuente.DataContext = _rpt;

            if (data.Trim() != "")
            {
                _rpt = (rptVerificadorPresupuestosUI)JsonManager.ConvertJsonToObject(typeof(rptVerificadorPresupuestosUI), data);
                if (_rpt != null)
                    this.LayoutRoot_Fuente.DataContext = _rpt;
            }

            // Month and year are only preset from a saved date. The default object built here is
            // never applied to the controls.
            rptContabilidadUltimaFechaUI _ultimaFecha = new rptContabilidadUltimaFechaUI()
            {
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now
            };
            string data2 = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleadosContabilidad);
            if (data2.Trim() != "")
            {
                _ultimaFecha = (rptContabilidadUltimaFechaUI)JsonManager.ConvertJsonToObject(typeof(rptContabilidadUltimaFechaUI), data2);
                if (_ultimaFecha != null)
                {
                    this.ctrlMes.Fecha = _ultimaFecha.FechaInicio;
                    this.txtAnio.Text = _ultimaFecha.FechaInicio.Year.ToString();
                }
            }

            // Brings the visibility of the year box and month control in line with the checkbox
            // after restoring.
            cboContenido_Cambio();
            MostrarSoloUnMes();
        }
        private void AgregarItemCombo(ComboText cbo, int id, String nombre)
        {
            // The list is created on the first item added, so later calls append to it.
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });
        }
        private void GuardarUltimaFechaTecleada()
        {
            // The date is saved only when Contenido is 1 ("Saldo Original"). Both the start and
            // end are set to ctrlMes.Fecha.Value, which throws if no date is set.
            if (this.cboContenido.SelectedId == 1)
            {
                rptContabilidadUltimaFechaUI _ultimaFecha = new rptContabilidadUltimaFechaUI()
                {
                    FechaInicio = this.ctrlMes.Fecha.Value,
                    FechaFin = this.ctrlMes.Fecha.Value
                };
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_ultimaFecha), this._nombreArchivoUltimosTecleadosContabilidad);
            }
        }
        #endregion
        #endregion
    }
}
