/*
 * A Silverlight page that collects filters and options for the journal-entry verification report,
 * or the general journal when built with the flag set, and has the server produce it. The
 * constructor wires the controls. The first Loaded event fills the combos, binds a report object
 * restored from isolated storage, and loads the last typed dates. Printing starts from the parent
 * page's print button or from moving forward past the last filter. MetodoImprimir runs an account
 * check, builds a where clause into the bound report object, and calls the service. On success it
 * saves the settings and shows an Excel link when the server returns a path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using System.Windows;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class VerificadorPolizas : PaginaBase
    {
        /// <summary>
        /// Isolated storage file holding the last report settings as JSON; each mode has its own
        /// file, so their settings are kept apart.
        /// </summary>
        private string _nombreArchivoUltimosTecleados;
        /// <summary>
        /// Set when the report request is sent and cleared by both the success and the failure
        /// callbacks; MetodoImprimir does nothing while it is true.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Loaded can fire more than once; this flag limits the setup in VerificadorPolizas_Loaded
        /// to the first time.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Switches the title, help page, storage file and print screen name, and restricts the
        /// state combo to a single fixed item.
        /// </summary>
        private bool _esDiarioGeneral;
        /// <summary>
        /// Relative server path returned by the last report; an empty value leaves the Excel button
        /// without effect.
        /// </summary>
        private string _rutaExcel;
        private SuperADMINISTRADOR.UI.Home.Principal _principal;


        /// <summary>
        /// The single ServiciosBusquedaGenerica instance is captured by all four key handlers
        /// below; each passes the catalog type its textbox searches.
        /// </summary>
        public VerificadorPolizas(SuperADMINISTRADOR.UI.Home.Principal principal, bool EsDiarioGeneal = false)
        {
            InitializeComponent();
            this._imprimiendo = false;
            this._principal = principal;
            this._esDiarioGeneral = EsDiarioGeneal;
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this._nombreArchivoUltimosTecleados = this._esDiarioGeneral ? "contabilidad_diario_general.txt" : "contabilidad_verificador_polizas.txt";
            this.txtNombreReporte.TextoAyuda = this._esDiarioGeneral ? "Título del reporte (100 caracteres). Ejemplo: DIARIO GENERAL." : "Título del reporte (100 caracteres). Ejemplo: VERIFICADOR DE PÓLIZAS.";
            this.Loaded += new RoutedEventHandler(VerificadorPolizas_Loaded);
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true); };
            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true); };
            this.txtFiltroTipoPoliza.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoPoliza), this.txtFiltroTipoPoliza, true); };
            this.txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroUsuarioElabora, true, null); };
            
            // Moving forward out of the last filter launches the report, the same as the print
            // button.
            this.txtFiltroUsuarioElabora.OnControlAdelante += (s, a) => { MetodoImprimir();  };


            //Configurar controles.
            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;
            // Keeps the two grouping checkboxes consistent: branch needs company, so unchecking
            // company clears branch and checking branch checks company.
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
            // Both selection events run the same method, so the checkboxes follow the combo
            // however the choice is made.
            cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) => { cboOrdenadoPrimeroPor_Cambio(); };
            cboOrdenadoPrimeroPor.CambioSelccion += (s, a) => { cboOrdenadoPrimeroPor_Cambio(); };

            //Control de filtros del verificador de poliza
            this.txtFiltroCuentas.TipoNivel = enumTipoNivel.UltimoNivelDelCatalogo;
            // Account and cost-center filters are limited to the company and branch of the current
            // connection; accounts are restricted to the last level of the catalog.
            this.txtFiltroCuentas.IdEmpresa = this._principal.DatosConexion.idEmpresa;
            this.txtFiltroCuentas.IdSucursal = this._principal.DatosConexion.idSucursal;
            this.txtFiltroCuentas.ControlSiguiente = this.txtFiltroCentros;
            this.txtFiltroCuentas.AntesControlAdelante += (s, a) => { this.txtFiltroCentros.Focus(); };

            this.txtFiltroCentros.TipoNivel = enumTipoNivel.CentroCostos;
            this.txtFiltroCentros.IdEmpresa = this._principal.DatosConexion.idEmpresa;
            this.txtFiltroCentros.IdSucursal = this._principal.DatosConexion.idSucursal;
            this.txtFiltroCentros.ControlSiguiente = this.txtFiltroUsuarioElabora;
            this.txtFiltroCentros.AntesControlAdelante += (s, a) => { this.txtFiltroUsuarioElabora.Foco(100); };

            // Every date pick reorders the range if needed and stores the dates through
            // ServiciosCapturaPoliza.
            this.cfFechaDesde.FechaSeleccionada += (s, a) => { this.ValidaFecha(); };
            this.cfFechaHasta.FechaSeleccionada += (s, a) => { this.ValidaFecha(); };
            // The Excel button stays hidden until a report returns a non-empty path from the
            // server.
            this.btnExcel.Visibility = System.Windows.Visibility.Collapsed;
            this.btnExcel.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            this.btnExcel.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) => {
                // Opens the file in a new browser window through JavaScript, joining the server
                // root with the stored relative path.
                if (!string.IsNullOrEmpty(this._rutaExcel))
                    HtmlPage.Window.Eval("window.open('" + Tools.ServerUri()+ this._rutaExcel + "');");
            });
            this._rutaExcel = "";
        }

        void VerificadorPolizas_Loaded(object sender, RoutedEventArgs e)
        {
            // Combos are filled before CargarUltimosTecleados binds the report object, and the
            // print handler is attached to the parent page only once.
            if (!this._loaded)
            {
                CargarCombos();
                CargarUltimosTecleados();
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = this._esDiarioGeneral ? "DIARIO GENERAL" : "VERIFICADOR DE PÓLIZAS";


                PaginaBase.AyudaPagina = this._esDiarioGeneral ? "Ayuda08-13Contabilidad-DiarioGeneral.htm" : "Ayuda08-05Contabilidad-VerificadorPolizas.htm";

                this.txtNombreReporte.Foco(150);

                // The predefined-print control gets the screen name, the same layout root and the
                // report type, so it works on the same bound object.
                this.ctrlPredefinidoImp.NombrePantalla = _esDiarioGeneral ? "DiarioGeneral" : "VerificadorPolizas";
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorPolizasUI);

                this._loaded = true;
            }
        }

        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return this._principal; }
            set { this._principal = value; }
        }

        /// <summary>
        /// Looks up the enclosing PaginaBase on every access by walking the parents; the as cast
        /// yields null if none is found.
        /// </summary>
        PaginaBase PaginaBase { get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase; } }

        /// <summary>
        /// If both dates are set and the start is later than the end, the end is moved up to the
        /// start, so 15 to 10 becomes 15 to 15. The dates are then saved.
        /// </summary>
        private void ValidaFecha()
        {
            if (this.cfFechaHasta.Fecha != null && this.cfFechaDesde.Fecha != null)
            {
                if (this.cfFechaDesde.Fecha > this.cfFechaHasta.Fecha)
                    this.cfFechaHasta.Fecha = this.cfFechaDesde.Fecha;
            }

            this.GuardarUltimaFechaTecleada();
        }

        /// <summary>
        /// Both dates must have a value here; reading Value on an empty nullable date throws.
        /// </summary>
        private void GuardarUltimaFechaTecleada()
        {
            ////Guardar la fecha tecleda.
            DateTime fechaInicio = this.cfFechaDesde.Fecha.Value;
            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(fechaInicio, this.cfFechaHasta.Fecha.Value,this.txtFiltroEmpresa.Text);
        }

        /// <summary>
        /// Binds a default report object first, then replaces it with the stored JSON when the file
        /// text is not blank and deserializes to a non-null object.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string jsonRpt = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            // The default ids match items added in CargarCombos: content 1 is detail, movement
            // type 3 is all, and state 1 is entries of the fiscal year.
            rptVerificadorPolizasUI rpt = new rptVerificadorPolizasUI()
            {
                NombreReporte = _esDiarioGeneral ? "DIARIO GENERAL" : "VERIFICADOR DE PÓLIZAS",
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1, Orden = 1,
                OrdenadoPor = 1,
                TipoMovimiento = 3,
                Estado = 1
            };
            this.LayoutRoot_Fuente.DataContext = rpt;
            //Cargar la información previa.
            if (jsonRpt.Trim() != "")
            {
                rpt = (rptVerificadorPolizasUI)JsonManager.ConvertJsonToObject(typeof(rptVerificadorPolizasUI), jsonRpt);
                if (rpt != null)
                    this.LayoutRoot_Fuente.DataContext = rpt;
            }

            /////Cargando última fecha tecleada;
            rptContabilidadUltimaFechaUI uf =  ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(this._principal);
            // The date range and company filter come from the service's last typed values and are
            // set after the report object is bound.
            this.cfFechaDesde.Fecha = uf.FechaInicio;
            this.cfFechaHasta.Fecha = uf.FechaFin;
            this.txtFiltroEmpresa.Text = uf.Empresa;
        }

        /// <summary>
        /// The ids added here drive MetodoImprimir. Content 4 skips the account check, movement
        /// types 1 and 2 add debit or credit conditions, and the state id goes into the where
        /// clause.
        /// </summary>
        private void CargarCombos()
        {
            this.AgregarItemCombo(cboContenido, 1, "A detalle");
            this.AgregarItemCombo(cboContenido, 2, "A Totales");
            this.AgregarItemCombo(cboContenido, 3, "Formato Póliza");
            this.AgregarItemCombo(cboContenido, 4, "Verificar Errores");
            this.AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            this.AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");
            this.AgregarItemCombo(cboOrdenadoDespuesPor, 1, "Póliza");
            this.AgregarItemCombo(cboOrdenadoDespuesPor, 2, "Cuenta, Subcuenta...");
            this.AgregarItemCombo(cboOrdenadoDespuesPor, 3, "Mes Póliza");
            this.AgregarItemCombo(cboOrdenadoDespuesPor2, 1, "Tipo Póliza - Número de Póliza");
            this.AgregarItemCombo(cboOrdenadoDespuesPor2, 2, "Fecha");
            this.AgregarItemCombo(cboTipoMovimiento, 1, "Debe");
            this.AgregarItemCombo(cboTipoMovimiento, 2, "Haber");
            this.AgregarItemCombo(cboTipoMovimiento, 3, "Todos");
            this.AgregarItemCombo(cboEstado, 1, "Pólizas del Ejercicio");

            // State ids 2 to 5 exist only outside general journal mode. Id 6 is added only when
            // the user may capture extra-book entries.
            if (!this._esDiarioGeneral)
            {
                this.AgregarItemCombo(cboEstado, 2, "Pólizas del Día");
                this.AgregarItemCombo(cboEstado, 3, "Pólizas Modelo");
                this.AgregarItemCombo(cboEstado, 4, "Pólizas Apertura");
                this.AgregarItemCombo(cboEstado, 5, "Pólizas Cierre");

                if (this._principal.PermisosUsuario.CapturaPolizasExtraLibros)
                    this.AgregarItemCombo(cboEstado, 6, "Pólizas Extra Libros");
            }
            else
            {
                // In general journal mode state 1 is the only item, so it is selected and the
                // combo is locked.
                this.cboEstado.SelectedId = 1;
                this.cboEstado.IsEnabled = false;
            }
        }

        /// <summary>
        /// Creates the list on the first item of each combo; later calls cast ItemsSource back to
        /// that list. The label is used as both Clave and ClaveNombre.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            // Both fiscal-year bounds come from the start date's year; a start in year Y gives
            // "Y0101" and "Y1231".
            if (!_imprimiendo && Tools.ValidarControles(busy_verificador_polizas))
            {
                DateTime temp = this.cfFechaDesde.Fecha.Value;
                string fechaInicioEjercicio = new DateTime(temp.Year, 1, 1).ToString("yyyyMMdd");
                temp = this.cfFechaDesde.Fecha.Value;
                string fechaFinEjercicio = new DateTime(temp.Year, 12, 31).ToString("yyyyMMdd"); ;

                // The report request is built only inside this callback, after
                // ValidaCuentasUltimoNivel has finished or been skipped.
                this.ValidaCuentasUltimoNivel(fechaInicioEjercicio, fechaFinEjercicio, this.txtFiltroEmpresa.Text, (vs, va) =>
                {
                    this._imprimiendo = true;
                    string from = string.Empty;
                    string strWhere = string.Empty;
                    IList<object> filtros = new List<object>();
                    filtros.Add(this.txtFiltroEmpresa);
                    filtros.Add(this.txtFiltroSucursal);
                    filtros.Add(this.txtFiltroTipoPoliza);
                    filtros.Add(this.txtFiltroNoPoliza);
                    filtros.Add(this.txtFiltroCuentas);
                    filtros.Add(this.txtFiltroCentros);
                    filtros.Add(this.txtFiltroUsuarioElabora);
                    ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                    // Builds the where and from text from the seven filter controls with cpd as
                    // the detail alias.
                    sig.ObtenerFiltros(out strWhere, out from, "rptVerificadorPolizas", "", "", filtros, true, "cpd", "", false, 0, "", false,false,false);
                    // Continues the returned clause with " and " if it already has "where",
                    // otherwise starts one. With no filters and state 1 the result is " where
                    // convert(int,cpd.CapturaPoliza.Estado) in (1) ".
                    strWhere += strWhere.Contains("where") ? " and " : " where ";
                    strWhere += string.Format(" convert(int,cpd.CapturaPoliza.Estado) in ({0}) ", this.cboEstado.SelectedId);

                    // Type 1 keeps rows with a debit and no credit, type 2 the reverse, and type 3
                    // adds no condition.
                    if (cboTipoMovimiento.SelectedId != 3)
                    {
                        if (cboTipoMovimiento.SelectedId == 1)
                            strWhere += " and (cpd.ImporteCargo<>0 and cpd.ImporteAbono=0) ";
                        else if (cboTipoMovimiento.SelectedId == 2)
                            strWhere += " and (cpd.ImporteCargo=0 and cpd.ImporteAbono<>0) ";
                    }

                    // Matches the invoice text anywhere in cxp.Factura; single quotes are stripped
                    // from the typed text before it goes into the clause.
                    if (!string.IsNullOrEmpty(txtFiltroFactura.Text))
                        strWhere += string.Format(" and (cxp.Factura like '%{0}%' or cxp.Factura like '{0}%' or cxp.Factura like '%{0}') ",txtFiltroFactura.Text.Replace("'",""));

                    // This is the object bound to the layout, so it already holds the form's
                    // options; account and center levels come from the five lines of each filter.
                    rptVerificadorPolizasUI _rpt = (rptVerificadorPolizasUI)this.LayoutRoot_Fuente.DataContext;
                    _rpt.StrWhere = strWhere;
                    _rpt.CuentaNivel1 = this.txtFiltroCuentas.txtFiltroLinea1.Text;
                    _rpt.CuentaNivel2 = this.txtFiltroCuentas.txtFiltroLinea2.Text;
                    _rpt.CuentaNivel3 = this.txtFiltroCuentas.txtFiltroLinea3.Text;
                    _rpt.CuentaNivel4 = this.txtFiltroCuentas.txtFiltroLinea4.Text;
                    _rpt.CuentaNivel5 = this.txtFiltroCuentas.txtFiltroLinea5.Text;
                    _rpt.CentroNivel1 = this.txtFiltroCentros.txtFiltroLinea1.Text;
                    _rpt.CentroNivel2 = this.txtFiltroCentros.txtFiltroLinea2.Text;
                    _rpt.CentroNivel3 = this.txtFiltroCentros.txtFiltroLinea3.Text;
                    _rpt.CentroNivel4 = this.txtFiltroCentros.txtFiltroLinea4.Text;
                    _rpt.CentroNivel5 = this.txtFiltroCentros.txtFiltroLinea5.Text;
                    _rpt.RangoFechas = sig.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha, 0, false);
                    // The title is the report name followed by the same date-range text stored in
                    // RangoFechas.
                    _rpt.Titulo = _rpt.NombreReporte + " " +  sig.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha, 0, false);

                    // The busy indicator is cleared in the success callback; the failure callback
                    // only clears _imprimiendo.
                    this.busy_verificador_polizas.IsBusy = true;
                    ServiciosCapturaPoliza.ObtenerVerificadorPolizas(_rpt, (s, a) =>
                    {
                        this.busy_verificador_polizas.IsBusy = false;
                        this._imprimiendo = false;
                        ////Guardar la información del reporte
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), this._nombreArchivoUltimosTecleados);
                        ////Guardar la fecha tecleada.
                        this.GuardarUltimaFechaTecleada();

                        // The Excel path is reset on each completion and set again only when the
                        // result is non-null with non-empty detalles.
                        ServerResult sr = (ServerResult)s;
                        this._rutaExcel = "";
                        this.btnExcel.Visibility = System.Windows.Visibility.Collapsed;
                        if (sr != null)
                        {
                            if (!string.IsNullOrEmpty(sr.detalles))
                            {
                                this._rutaExcel = sr.detalles;
                                this.btnExcel.Visibility = System.Windows.Visibility.Visible;
                            }
                        }
                    }, (s, a) =>
                    {
                        this._imprimiendo = false;
                    });
                });
                
            }
        }

        /// <summary>
        /// For content 4 the server check is skipped and the callback runs at once. Otherwise it
        /// runs when the server answers, whatever the answer holds, and receives a null sender.
        /// </summary>
        private void ValidaCuentasUltimoNivel(string fechaInicio, string fechaFin, string filtroEmpresa, EventHandler callback)
        {
            if (this.cboContenido.SelectedId != 4)
                ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(fechaInicio, fechaFin, filtroEmpresa, (vs, va) =>
                {
                    callback(null, new EventArgs());
                }, false);
            else
                callback(null, new EventArgs());
        }

        /// <summary>
        /// Company and branch grouping can be changed only while the first ordering is
        /// company-branch (id 1).
        /// </summary>
        private void cboOrdenadoPrimeroPor_Cambio()
        {
            this.chkEmpresa.IsEnabled = this.cboOrdenadoPrimeroPor.SelectedId == 1 ? true : false;
            this.chkSucursal.IsEnabled = this.cboOrdenadoPrimeroPor.SelectedId == 1 ? true : false;
        }
    }
}
