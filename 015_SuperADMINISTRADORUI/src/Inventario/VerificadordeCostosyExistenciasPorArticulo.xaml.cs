/*
 * Builds the inventory existences report screen. On first load it hooks the host page's print
 * button, fetches the article-key mask and decimal count through callbacks, fills the option
 * combos and restores the last-used filters from an isolated-storage JSON file into the
 * rptVerificadordeExistencias bound to LayoutRoot_Fuente. Two checkbox groups act as exclusive
 * choices through groupCheck1 and groupCheck2, and the report-type choice enables or clears the
 * filter boxes. Printing validates the filters, packs them into a positional string array and
 * either posts it to the server or passes it to the per-branch column popup, then saves the bound
 * object back to the file.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.MonthPicker;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Inventario {
    public partial class VerificadordeCostosyExistenciasPorArticulo : PaginaBase {
        /// <summary>
        /// Placeholder toolbar that is replaced with the host page's bar on first load, when a
        /// PaginaBase ancestor exists.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set true at the end of the first Loaded pass, so the setup, handler subscriptions and
        /// storage read run only once even if Loaded fires again.
        /// </summary>
        private bool _cargoForma = false;
        /// <summary>
        /// Holds the report title in effect right before the last-purchase-cost option replaces it.
        /// </summary>
        private string _nombreOriginalReporte = String.Empty;
        /// <summary>
        /// Re-entrancy flag. While it is true, Imprimir and the column hyperlink ignore further
        /// requests. Imprimir clears it only when the server response arrives.
        /// </summary>
        private bool _Imprimiendo = false;
        /// <summary>
        /// Isolated-storage file that holds the JSON of the last rptVerificadordeExistencias used.
        /// CargarUltimoTeclado reads it, and it is written after each print or popup.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Inventario_rptInventario.txt";
        /// <summary>
        /// True only while TerminoCargar restores the lines filter. This stops the
        /// AntesControlAdelante handler from moving focus to the category filter during that
        /// programmatic update.
        /// </summary>
        private bool _cargandoUltimosTecleados = false;
        /// <summary>
        /// Article key mask that ServiciosArticulo delivers through a callback during Loaded. It
        /// stays empty until that callback runs and is used when the article filter loses focus.
        /// </summary>
        private string _mascaraCapturaClave = String.Empty;
        /// <summary>
        /// Copied from the user's permissions on load. When true, the no-cost multicurrency
        /// checkbox is forced checked and disabled.
        /// </summary>
        private bool _noMostrarCostoseImportes = false;
        /// <summary>
        /// Decimal count sent to the server. It stays 2 unless the DiversosInventarioDecimales
        /// lookup returns a non-empty value, which is then parsed as an int.
        /// </summary>
        private int _numeroDecimalesUsar = 2;

        /// <summary>
        /// Resolves the PaginaBase ancestor through AdministradorPersistencia.ObtenerPadre on every
        /// access. The as-cast yields null when the result is not a PaginaBase, and Loaded checks
        /// for that before wiring the toolbar.
        /// </summary>
        private PaginaBase PaginaBase { get { return VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase; } }
        /// <summary>
        /// Same lookup for the Principal page, whose PermisosUsuario supplies the cost-hiding
        /// permission read in Loaded.
        /// </summary>
        private Principal PaginaPrincipal { get { return VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "") as Principal; } }

        #region "Constructores"
        /// <summary>
        /// Only wires control events here. Defaults, stored values and the ancestor page lookups
        /// are handled later in the Loaded handler.
        /// </summary>
        public VerificadordeCostosyExistenciasPorArticulo() {
            InitializeComponent();
            this.Loaded += VerificadordeCostosyExistenciasPorArticulo_Loaded;
            chkSoloconExistencia.Click += chkSoloconExistencia_Click;
            chkEnCeros.Click += chkEnCeros_Click;
            chkSoloNegativos.Click += chkSoloNegativos_Click;
            chkTodos.Click += chkTodos_Click;
            chkSoloResguardos.Click += chkSoloResguardos_Click;
            chkConsolidadoporSucursalColumna.Click += new EventHandler(chkConsolidadoporSucursalColumna_Click);
            chkConsolidadoporSucursalColumna.CambioSeleccion += new EventHandler(chkConsolidadoporSucursalColumna_CambioSeleccion);
            // One ServiciosBusquedaGenerica instance is shared by all the filter key handlers
            // below. Each handler passes the pressed key, the catalog type to search and the
            // target box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta, true); };
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true); };
            // The article-name filter searches the same ArticuloServicio catalog as the key
            // filter, but passes false and the "Nombre" field instead of true.
            txtFiltroArticuloNombre.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticuloNombre, false, null, "Nombre"); };
            txtFiltroTipoArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoArticulo), txtFiltroTipoArticulo, true); };
            txtFiltroCategoriaArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoriaArticulo, true); };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true); };
            lblExistenciasenColumnaAGrid.Hipervinculo_onClick += new EventHandler(lblExistenciasenColumnaAGrid_Hipervinculo_onClick);
            cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);
        }
        #endregion

        #region "Eventos"
        /// <summary>
        /// Reapplies the multicurrency ordering defaults whenever the user picks another content
        /// option.
        /// </summary>
        void cboContenido_ElementoSeleccionado(object sender, EventArgs e) {
            MultimonenaConfiguracion();
        }

        /// <summary>
        /// For content 1 (A detalle), 2 (A Totales) or 5 (Existencias Multimoneda y Series), it
        /// forces the amount ordering to 7, "Ninguno(Default Clave)", and the first ordering to 1,
        /// "Línea - SubLínea - Artículo", and shows the no-cost multicurrency checkbox. For 3, 4 or
        /// 6 it only hides that checkbox. The checkbox's value is still sent to the server when
        /// hidden.
        /// </summary>
        private void MultimonenaConfiguracion() {
            if (cboContenido.SelectedId == 5 || cboContenido.SelectedId == 1 || cboContenido.SelectedId == 2) {
                cboOrdenadoCantidadImporte.SelectedId = 7;
                cboOrdenadoPrimeroPor.SelectedId = 1;
                chkNoMostrarCostoenReporteMultimoneda.Visibility = Visibility.Visible;
            } else {
                chkNoMostrarCostoenReporteMultimoneda.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Runs the setup once. The _cargoForma guard and the unsubscribe below both stop a second
        /// Loaded from registering the print handler again or reloading the stored filters.
        /// </summary>
        private void VerificadordeCostosyExistenciasPorArticulo_Loaded(object sender, RoutedEventArgs e) {
            // The column hyperlink starts hidden. CargarUltimoTeclado shows it again when the
            // restored settings have ConsolidadoSucursalColumna set.
            lblExistenciasenColumnaAGrid.Visibility = Visibility.Collapsed;
            if (!this._cargoForma) {
                // Without a PaginaBase ancestor, the toolbar, print hookup, title and help page
                // are all skipped, so no print button click reaches Imprimir.
                if (this.PaginaBase != null) {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Existencias";
                    PaginaBase.AyudaPagina = "Ayuda04-06Inventarios-Existencias.htm";
                }

                _noMostrarCostoseImportes = PaginaPrincipal.PermisosUsuario.NoMostrarCostosEnReportedeExistencias;

                // The mask arrives as the callback's sender converted to text, so it may still be
                // empty when the user first leaves the article filter.
                EventHandler evento = delegate(object send, EventArgs args) {
                    _mascaraCapturaClave = send.ToString();
                };
                ServiciosArticulo.ObtenerMascaraCapturaClave(evento);
                // Defaults are set first and the stored values follow, so a saved file overrides
                // the defaults in every control bound to the report object.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                this._cargoForma = true;

                // The setting key is passed by name. The callback receives its value through the
                // sender, and an empty answer keeps the current decimal count.
                string metodo = "DiversosInventarioDecimales";
                EventHandler evento1 = delegate(object send, EventArgs args) {
                    if (!string.IsNullOrEmpty(send.ToString())) _numeroDecimalesUsar = int.Parse(send.ToString());
                };
                ServiciosArticulo.ObtenerValorXCampo(metodo, evento1);

                // Removing the handler makes Loaded run this setup only once per instance,
                // independently of the _cargoForma flag.
                this.Loaded -= new RoutedEventHandler(VerificadordeCostosyExistenciasPorArticulo_Loaded);
                // The predefined-print control is told the screen name, the container holding the
                // bound object and that object's type, so it can save and load named filter sets.
                ctrlPredefinidoImp.NombrePantalla = "Existencias";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadordeExistencias);
                // The lines filter text is copied into LineasFiltro before a predefined set is
                // saved, and copied back into the box after a set is loaded.
                ctrlPredefinidoImp.AntesGuardarPredefinido += delegate(object s, EventArgs a) { ((rptVerificadordeExistencias)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text; };
                ctrlPredefinidoImp.DespuesCargarPredefinido += delegate(object s, EventArgs a) {
                    txtFiltroLineas.Text = ((rptVerificadordeExistencias)LayoutRoot_Fuente.DataContext).LineasFiltro;
                };
                // When the lines box finishes loading, its text is refilled from the bound object.
                // _cargandoUltimosTecleados is raised around the refill so the focus jump below
                // stays quiet.
                txtFiltroLineas.TerminoCargar += delegate(object s, EventArgs a) {
                    _cargandoUltimosTecleados = true;
                    txtFiltroLineas.Text = ((rptVerificadordeExistencias)LayoutRoot_Fuente.DataContext).LineasFiltro;
                    _cargandoUltimosTecleados = false;
                };
                // Forward navigation from the lines box goes to the category filter.
                // AntesControlAdelante focuses it unless a restore is in progress.
                txtFiltroLineas.ControlSiguiente = txtFiltroCategoriaArticulo;
                txtFiltroLineas.AntesControlAdelante += delegate(object s, EventArgs a) {
                    if (!_cargandoUltimosTecleados) {
                        txtFiltroCategoriaArticulo.Focus();
                    }
                };
            }
        }

        /// <summary>
        /// Sets the screen defaults: today's date, title "Existencias", content 1, the first three
        /// orderings to 1, and amount ordering 5 ("Nombre Ascendente"). CargarUltimoTeclado also
        /// calls it when the stored text is empty, so it runs twice on a first visit.
        /// </summary>
        private void CargarDatosIniciales() {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            txtNombreReporte.Text = "Existencias";
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
            cboOrdenadoCantidadImporte.SelectedId = 5;
            // When the cost permission is on, the no-cost box is forced checked and disabled so
            // the user cannot send it as false.
            if (_noMostrarCostoseImportes) {
                chkNoMostrarCostoenReporteMultimoneda.IsChecked = _noMostrarCostoseImportes;
                chkNoMostrarCostoenReporteMultimoneda.IsEnabled = false;
            }
        }

        /// <summary>
        /// Fills the five combos with fixed ConsultaGenerica items. The Id values are what the rest
        /// of the page selects and sends to the server, so renumbering an item changes what every
        /// caller means by that Id.
        /// </summary>
        private void cargarCombos() {
            ListaConsultaGenerica listaExistencias = new ListaConsultaGenerica();
            // Content Ids 1, 2 and 5 trigger MultimonenaConfiguracion. Id 1 is also forced while
            // consolidated-by-branch columns is checked.
            listaExistencias.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            listaExistencias.Add(new ConsultaGenerica { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            listaExistencias.Add(new ConsultaGenerica { Id = 3, Clave = "Máximos, Mínimos vs Existecias", Nombre = "Máximos, Mínimos vs Existecias", ClaveNombre = "Máximos, Mínimos vs Existecias" });
            listaExistencias.Add(new ConsultaGenerica { Id = 4, Clave = "Existecias vs Lotes y Pedimentos", Nombre = "Existecias vs Lotes y Pedimentos", ClaveNombre = "Existecias vs Lotes y Pedimentos" });
            listaExistencias.Add(new ConsultaGenerica { Id = 5, Clave = "Existencias Multimoneda y Series", Nombre = "Existencias Multimoneda y Series", ClaveNombre = "Existencias Multimoneda y Series" });
            listaExistencias.Add(new ConsultaGenerica { Id = 6, Clave = "Existencias-Series-Pedimentos ", Nombre = "Existencias-Series-Pedimentos", ClaveNombre = "Existencias-Series-Pedimentos" });
            cboContenido.ItemsSource = listaExistencias;

            listaExistencias = new ListaConsultaGenerica();
            listaExistencias.Add(new ConsultaGenerica { Id = 1, Clave = "Línea - SubLínea - Artículo", Nombre = "Línea - SubLínea - Artículo", ClaveNombre = "Línea - SubLínea - Artículo" });
            listaExistencias.Add(new ConsultaGenerica { Id = 2, Clave = "SubLínea - Artículo", Nombre = "SubLínea - Artículo", ClaveNombre = "SubLínea - Artículo" });
            listaExistencias.Add(new ConsultaGenerica { Id = 3, Clave = "Categoría - Artículo", Nombre = "Categoría - Artículo", ClaveNombre = "Categoría - Artículo" });
            listaExistencias.Add(new ConsultaGenerica { Id = 4, Clave = "Proveedor - Artículo", Nombre = "Proveedor - Artículo", ClaveNombre = "Proveedor - Artículo" });
            cboOrdenadoPrimeroPor.ItemsSource = listaExistencias;

            listaExistencias = new ListaConsultaGenerica();
            listaExistencias.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            listaExistencias.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor1.ItemsSource = listaExistencias;

            listaExistencias = new ListaConsultaGenerica();
            // Id 3 "Ninguno" is selected automatically when consolidated-by-branch columns becomes
            // checked, and Id 1 when it is cleared.
            listaExistencias.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            listaExistencias.Add(new ConsultaGenerica { Id = 2, Clave = "Empresa", Nombre = "Empresa", ClaveNombre = "Empresa" });
            listaExistencias.Add(new ConsultaGenerica { Id = 3, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor2.ItemsSource = listaExistencias;

            listaExistencias = new ListaConsultaGenerica();
            // Ids 5 and 7 are the defaults chosen elsewhere. Id 5 is used for a fresh screen or a
            // stored OrdenadoEspecial of 0, and Id 7 for contents 1, 2 and 5.
            listaExistencias.Add(new ConsultaGenerica { Id = 1, Clave = "Cantidad Ascendente", Nombre = "Cantidad Ascendente", ClaveNombre = "Cantidad Ascendente" });
            listaExistencias.Add(new ConsultaGenerica { Id = 2, Clave = "Cantidad Descendente", Nombre = "Cantidad Descendente", ClaveNombre = "Cantidad Descendente" });
            listaExistencias.Add(new ConsultaGenerica { Id = 3, Clave = "Importe Ascendente", Nombre = "Importe Ascendente", ClaveNombre = "Importe Ascendente" });
            listaExistencias.Add(new ConsultaGenerica { Id = 4, Clave = "Importe Descendente", Nombre = "Importe Descendente", ClaveNombre = "Importe Descendente" });
            listaExistencias.Add(new ConsultaGenerica { Id = 5, Clave = "Nombre Ascendente", Nombre = "Nombre Ascendente", ClaveNombre = "Nombre Ascendente" });
            listaExistencias.Add(new ConsultaGenerica { Id = 6, Clave = "Nombre Descendente", Nombre = "Nombre Descendente", ClaveNombre = "Nombre Descendente" });
            listaExistencias.Add(new ConsultaGenerica { Id = 7, Clave = "Ninguno(Default Clave)", Nombre = "Ninguno(Default Clave)", ClaveNombre = "Ninguno(Default Clave)" });
            cboOrdenadoCantidadImporte.ItemsSource = listaExistencias;
        }

        /// <summary>
        /// Restores the last settings. A non-empty file is deserialized into
        /// rptVerificadordeExistencias. An empty read instead builds a new object covering the
        /// current month, with content, orderings and order set to 1 and both page breaks off, and
        /// reruns CargarDatosIniciales. The object then becomes the DataContext, and the checks
        /// below correct combinations the stored data leaves unset.
        /// </summary>
        private void CargarUltimoTeclado() {
            string ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadordeExistencias reporteExistenciasUltimosTecleados = new rptVerificadordeExistencias();
            if (ultimosTecleados != "") {
                reporteExistenciasUltimosTecleados = (rptVerificadordeExistencias)JsonManager.ConvertJsonToObject(typeof(rptVerificadordeExistencias), ultimosTecleados);
            } else {
                // The start is day 1 of the current month and the end is the day count
                // Tools.DiasXMes returns for that year and month.
                reporteExistenciasUltimosTecleados.FechaInicio = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1);
                reporteExistenciasUltimosTecleados.FechaFin = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, Tools.DiasXMes(System.DateTime.Now.Year, System.DateTime.Now.Month));
                reporteExistenciasUltimosTecleados.Contenido = 1;
                reporteExistenciasUltimosTecleados.OrdenadoPor1 = 1;
                reporteExistenciasUltimosTecleados.OrdenadoPor2 = 1;
                reporteExistenciasUltimosTecleados.Orden = 1;
                cboOrdenadoCantidadImporte.SelectedId = 5;
                reporteExistenciasUltimosTecleados.NombreReporte = "Existencias";
                reporteExistenciasUltimosTecleados.SaltoEmpresa = false;
                reporteExistenciasUltimosTecleados.SaltoSucursal = false;
                CargarDatosIniciales();
            }

            // A stored Contenido of 0 is not a combo Id, so it is raised to 1 ("A detalle").
            if (reporteExistenciasUltimosTecleados.Contenido == 0) {
                reporteExistenciasUltimosTecleados.Contenido = 1;
            }

            // Setting the DataContext pushes the restored values into the bound controls. Every
            // check after this line reads the controls, so this line must come first.
            LayoutRoot_Fuente.DataContext = reporteExistenciasUltimosTecleados;

            if (cboContenido.SelectedId == 5 || cboContenido.SelectedId == 1 || cboContenido.SelectedId == 2) {
                MultimonenaConfiguracion();
            }

            if (reporteExistenciasUltimosTecleados.ConsolidadoSucursalColumna) {
                lblExistenciasenColumnaAGrid.Visibility = Visibility.Visible;
            } else {
                lblExistenciasenColumnaAGrid.Visibility = Visibility.Collapsed;
            }

            if (reporteExistenciasUltimosTecleados.OrdenadoEspecial == 0) {
                cboOrdenadoCantidadImporte.SelectedId = 5;
            }
            // Any report other than last-purchase-cost gets the title "EXISTENCIAS", which
            // replaces the stored NombreReporte.
            if (chkCostoUltimacompra.IsChecked == false) {
                txtNombreReporte.Text = "EXISTENCIAS";
            }
            // One of the four existence checkboxes must be chosen. When the stored data leaves all
            // four unchecked, "only with stock" is selected.
            if ((chkSoloconExistencia.IsChecked == false) &&
               (chkSoloNegativos.IsChecked == false) &&
               (chkTodos.IsChecked == false) &&
               (chkEnCeros.IsChecked == false)) {
                groupCheck1("chkSoloconExistencia");
            }
            // When none of the four report types is checked, the last-purchase-cost handler is
            // called. It changes the title and group only when its own box is checked.
            if ((chkCostoUltimacompra.IsChecked == false) &&
                (chkUnidadAdicional.IsChecked == false) &&
                (chkExisetnciasResguardosDisponibles.IsChecked == false) &&
                (chkConsolidadoporSucursalColumna.IsChecked == false)) {
                chkCostoUltimacompra_cambio_click();
            }

            // Applies the enabled state for the restored report type. This also clears the branch,
            // account, supplier, article name, type, article and category filters, so those values
            // never survive from the file.
            HabilitarDesHabilitarPorCostoUltimaCompra();
            if (_noMostrarCostoseImportes) {
                chkNoMostrarCostoenReporteMultimoneda.IsChecked = _noMostrarCostoseImportes;
                chkNoMostrarCostoenReporteMultimoneda.IsEnabled = false;
            }
        }

        /// <summary>
        /// Validates the filters, then posts them to
        /// Inventarios/GenerarImpresiondeExistenciasoconCostos and opens the report viewer when the
        /// response arrives. Each failed check shows an alert that focuses the offending box and
        /// returns without printing.
        /// </summary>
        private void Imprimir() {
            if (chkExisetnciasResguardosDisponibles.IsChecked == true) {
                // The resguardos report needs exactly two comma-separated accounts. "A,B" splits
                // into 2 parts and passes, while "A" or "A,B,C" gives 1 or 3 parts and is
                // rejected.
                if (txtFiltroCuenta.Text.Split(',').Length != 2) {
                    String mensaje = "Para este reporte se debe capturar unicamente la cuenta de Inventario General y la cuenta de Inventario de Resguardos, \n\rSi no maneja resguardos, deshabilite la opción [Existencia, Resguardos y Disponibles]";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs gg) { txtFiltroCuenta.Foco(100); });
                    return;

                }

            }

            // The zero-stock and consolidated-by-branch reports both require non-empty company,
            // branch and account filters. Only the message text differs between them.
            if (chkEnCeros.IsChecked == true || chkConsolidadoporSucursalColumna.IsChecked == true) {

                String mensaje = "Para el reporte  de Articulos con EXISTENCIA EN CERO se debe indicar una Empresa, una Sucursal y una Cuenta de Inventario.";
                if (chkConsolidadoporSucursalColumna.IsChecked == true) {
                    mensaje = "Para el reporte  de Articulos con existencia CONSOLIDADO POR SUCURSAL EN COLUMNAS  se debe indicar una Empresa y una Cuenta de Inventario.";

                }
                if (txtFiltroEmpresa.Text.Length == 0 || txtFiltroSucursal.Text.Length == 0 || txtFiltroCuenta.Text.Length == 0) {
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs gg) { txtFiltroEmpresa.Foco(100); });
                    return;
                }

            }

            // The flag blocks a second request until the response handler clears it, so repeated
            // clicks while waiting do nothing.
            if (!_Imprimiendo) {
                _Imprimiendo = true;
                string filtroEmpresas = string.Empty;
                string filtroSucursales = string.Empty;
                IList<object> otrosFiltros = new List<Object>();
                ServiciosImpresionGenerica impresiongenerica = new ServiciosImpresionGenerica();

                impresiongenerica.ObtenerFiltros(out filtroEmpresas,
                                       out filtroSucursales,
                                       "VerificadordeExistencias",
                                       string.Empty,
                                       string.Empty,
                                       otrosFiltros);

                String nombreReporte = txtNombreReporte.Text.ToUpper();

                int ordenadoEspecial = (int)((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                ordenadoEspecial.ToString();
                bool saltarCuenta = (bool)chkSaltoCuenta.IsChecked;
                saltarCuenta.ToString().ToLower();
                bool saltarEmpresaSucursal = (bool)chkSaltoEmpresaSucursal.IsChecked;
                saltarEmpresaSucursal.ToString().ToLower();
                bool esConsolidadoSucursalColumna = (bool)chkConsolidadoporSucursalColumna.IsChecked;
                String consolidadoSucursalColumna = esConsolidadoSucursalColumna.ToString().ToLower();
                // The two last-purchase-cost options are never sent as true together. When
                // last-purchase-cost is the report type, the calculation box is cleared before the
                // values are read.
                if (chkCalculoconCostoUltimaCompra.IsChecked == true && chkCostoUltimacompra.IsChecked == true) {
                    chkCalculoconCostoUltimaCompra.IsChecked = false;
                }
                bool esExistenciaConCostoUltimaCompra = (bool)chkCostoUltimacompra.IsChecked;
                String existenciaConCostoUltimaCompra = esExistenciaConCostoUltimaCompra.ToString().ToLower();
                // The single picked date is passed as both ends of the range, with 1 as the third
                // argument.
                String rangoFechas = impresiongenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaDesde.Fecha, 1);
                // Existence filter code: chkTodos gives 0, only with stock 1, only negative 2 and
                // zero stock 3, tested in that order. With none checked, the code stays "0".
                string porExistencia = "0";
                if (chkTodos.IsChecked == true) {
                    porExistencia = "0";
                } else if (chkSoloconExistencia.IsChecked == true) {
                    porExistencia = "1";
                } else if (chkSoloNegativos.IsChecked == true) {
                    porExistencia = "2";
                } else if (chkEnCeros.IsChecked == true) {
                    porExistencia = "3";
                }

                // The array is positional, so entries must keep this order and match the copy
                // built in the hyperlink handler. Several slots are fixed literals ("false" or
                // ""). Items 0 and 1 of the lines filter are sent on their own, and items 0 to 4
                // are also joined, each followed by "~". For example, a, b, c, d, e gives
                // "a~b~c~d~e~".
                string[] strFiltros =
                        {
                            nombreReporte,
                            cfFechaDesde.Text,
                            porExistencia,
                            txtFiltroEmpresa.Text,
                            txtFiltroSucursal.Text,
                            txtFiltroCuenta.Text,
                            txtFiltroLineas.Text[0],
                            txtFiltroLineas.Text[1],
                            txtFiltroArticulo.Text,
                            "false",
                            chkSaltoCuenta.IsChecked.ToString(),
                            chkSaltoEmpresaSucursal.IsChecked.ToString(),
                            "false",
                            "",
                            "false",
                            "false",
                            rangoFechas,
                            consolidadoSucursalColumna,
                            existenciaConCostoUltimaCompra,
                            chkUnidadAdicional.IsChecked.ToString(),
                            _numeroDecimalesUsar.ToString(),
                            txtFiltroCategoriaArticulo.Text,
                            cboOrdenadoPrimeroPor.SelectedId.ToString(),
                            cboContenido.SelectedId.ToString(),
                            chkExisetnciasResguardosDisponibles.IsChecked.ToString(),
                            txtFiltroProveedor.Text,
                            cboOrdenadoCantidadImporte.SelectedId.ToString(),
                            txtFiltroArticuloNombre.Text,
                            txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4] + "~",
                            txtFiltroTipoArticulo.Valor.ToString(),
                            chkCalculoconCostodeReposicion.IsChecked.ToString(),
                            chkSoloResguardos.IsChecked.ToString(),
                            chkNoMostrarCostoenReporteMultimoneda.IsChecked.ToString(),
                            chkRecortarNombredelArticulo.IsChecked.ToString(),
                            chkCalculoconCostoUltimaCompra.IsChecked.ToString()
                            ,chkExtenderNombredelArticulo.IsChecked.ToString()
                        };

                // The busy overlay stays up until the response handler clears it.
                busy_VerificadordeCostosyExistenciasPorArticulo.IsBusy = true;
                AjaxRequest solicitud = new AjaxRequest()
                {
                    Uri = "Inventarios/GenerarImpresiondeExistenciasoconCostos",
                    Params = new Dictionary<string, object> { { "parametrosSL", strFiltros } }
                };
                // On response: clears the busy overlay, opens the viewer and releases the print
                // flag. It then copies the lines filter into the bound object and saves the object
                // as JSON, so CargarUltimoTeclado restores these settings next time.
                solicitud.AjaxResponse += (s, a) => {
                    busy_VerificadordeCostosyExistenciasPorArticulo.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    _Imprimiendo = false;
                    ((rptVerificadordeExistencias)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;
                    rptVerificadordeExistencias reporteExistenciasUltimosTecleados = (rptVerificadordeExistencias)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(reporteExistenciasUltimosTecleados), _nombreArchivoUltimosTecleados);
                };
                solicitud.Request();
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the article key from the typed value, using the mask fetched during Loaded.
        /// </summary>
        void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e) {
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }
        /// <summary>
        /// Opens the per-branch column popup with the same parameter array as Imprimir, but
        /// requires only company and account here, plus the same two-account rule for resguardos.
        /// Settings are saved before the popup shows. The print flag is released right after Show
        /// because nothing waits on a server reply.
        /// </summary>
        void lblExistenciasenColumnaAGrid_Hipervinculo_onClick(object sender, EventArgs e) {
            if (txtFiltroEmpresa.Text.Length == 0 || txtFiltroCuenta.Text.Length == 0) {
                string mensaje = "Para el reporte  de Articulos  con existencia CONSOLIDADO POR SUCURSAL EN COLUMNAS se debe indicar una Empresa y una Cuenta de Inventario.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs gg) { txtFiltroEmpresa.Foco(100); });
                return;
            }

            if (chkExisetnciasResguardosDisponibles.IsChecked == true) {
                if (txtFiltroCuenta.Text.Split(',').Length != 2) {
                    String mensaje = "Debe capturar unicamente la cuenta de Inventario General y la cuenta de Inventario de Resguardos, Si no maneja resguardos, deshabilite la opción [Existencia, Resguardos y Disponibles]";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs gg) { txtFiltroCuenta.Foco(100); });
                    return;
                }
            }

            if (!_Imprimiendo) {
                _Imprimiendo = true;
                string filtroEmpresas = string.Empty;
                string filtroSucursales = string.Empty;
                IList<object> otrosFiltros = new List<Object>();
                ServiciosImpresionGenerica impresiongenerica = new ServiciosImpresionGenerica();

                impresiongenerica.ObtenerFiltros(out filtroEmpresas,
                                       out filtroSucursales,
                                       "VerificadordeExistencias",
                                       string.Empty,
                                       string.Empty,
                                       otrosFiltros);

                string nombreReporte = txtNombreReporte.Text.ToUpper();

                int ordenadoEspecial = (int)((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                ordenadoEspecial.ToString();
                bool saltarCuenta = (bool)chkSaltoCuenta.IsChecked;
                saltarCuenta.ToString().ToLower();
                bool saltarEmpresaSucursal = (bool)chkSaltoEmpresaSucursal.IsChecked;
                saltarEmpresaSucursal.ToString().ToLower();
                bool esConsolidadoSucursalColumna = (bool)chkConsolidadoporSucursalColumna.IsChecked;
                String consolidadoSucursalColumna = esConsolidadoSucursalColumna.ToString().ToLower();
                if (chkCalculoconCostoUltimaCompra.IsChecked == true && chkCostoUltimacompra.IsChecked == true) {
                    chkCalculoconCostoUltimaCompra.IsChecked = false;
                }
                bool esExistenciaConCostoUltimaCompra = (bool)chkCostoUltimacompra.IsChecked;
                String existenciaConCostoUltimaCompra = esExistenciaConCostoUltimaCompra.ToString().ToLower();
                String rangoFechas = impresiongenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaDesde.Fecha, 1);
                string porExistencia = "0";
                if (chkTodos.IsChecked == true) {
                    porExistencia = "0";
                } else if (chkSoloconExistencia.IsChecked == true) {
                    porExistencia = "1";
                } else if (chkSoloNegativos.IsChecked == true) {
                    porExistencia = "2";
                } else if (chkEnCeros.IsChecked == true) {
                    porExistencia = "3";
                }

                string[] strFiltros =
                        {
                            nombreReporte,
                            cfFechaDesde.Text,
                            porExistencia,
                            txtFiltroEmpresa.Text,
                            txtFiltroSucursal.Text,
                            txtFiltroCuenta.Text,
                            txtFiltroLineas.Text[0],
                            txtFiltroLineas.Text[1],
                            txtFiltroArticulo.Text,
                            "false",
                            chkSaltoCuenta.IsChecked.ToString(),
                            chkSaltoEmpresaSucursal.IsChecked.ToString(),
                            "false",
                            "",
                            "false",
                            "false",
                            rangoFechas,
                            consolidadoSucursalColumna,
                            existenciaConCostoUltimaCompra,
                            chkUnidadAdicional.IsChecked.ToString(),
                            _numeroDecimalesUsar.ToString(),
                            txtFiltroCategoriaArticulo.Text,
                            cboOrdenadoPrimeroPor.SelectedId.ToString(),
                            cboContenido.SelectedId.ToString(),
                            chkExisetnciasResguardosDisponibles.IsChecked.ToString(),
                            txtFiltroProveedor.Text,
                            cboOrdenadoCantidadImporte.SelectedId.ToString(),
                            txtFiltroArticuloNombre.Text,
                            txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4] + "~",
                            txtFiltroTipoArticulo.Valor.ToString(),
                            chkCalculoconCostodeReposicion.IsChecked.ToString(),
                            chkSoloResguardos.IsChecked.ToString(),
                            chkNoMostrarCostoenReporteMultimoneda.IsChecked.ToString(),
                            chkRecortarNombredelArticulo.IsChecked.ToString(),
                            chkCalculoconCostoUltimaCompra.IsChecked.ToString(),
                            chkExtenderNombredelArticulo.IsChecked.ToString()
                        };
                PopupExistenciaPorSucursalCuentaInventarioEnColumna p = new PopupExistenciaPorSucursalCuentaInventarioEnColumna(strFiltros);

                rptVerificadordeExistencias reporteExistenciasUltimosTecleados = (rptVerificadordeExistencias)LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(reporteExistenciasUltimosTecleados), _nombreArchivoUltimosTecleados);

                p.Show();
                _Imprimiendo = false;
            }
        }

        /// <summary>
        /// The host page's print button, hooked up in Loaded, routes here.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e) {
            Imprimir();
        }

        private void chkSoloconExistencia_Click(object sender, EventArgs e) {
            groupCheck1("chkSoloconExistencia");
        }

        private void chkEnCeros_Click(object sender, EventArgs e) {
            groupCheck1("chkEnCeros");
        }

        private void chkSoloNegativos_Click(object sender, EventArgs e) {
            groupCheck1("chkSoloNegativos");
        }

        private void chkTodos_Click(object sender, EventArgs e) {
            groupCheck1("chkTodos");
        }

        /// <summary>
        /// Makes the four existence boxes behave like radio buttons: the named box is set true and
        /// the others false. For example, "chkEnCeros" leaves only that box checked, and clicking a
        /// box that is already checked keeps it checked.
        /// </summary>
        private void groupCheck1(string chkName) {
            chkSoloconExistencia.IsChecked = chkSoloconExistencia.Name == chkName ? true : false;
            chkSoloNegativos.IsChecked = chkSoloNegativos.Name == chkName ? true : false;
            chkTodos.IsChecked = chkTodos.Name == chkName ? true : false;
            chkEnCeros.IsChecked = chkEnCeros.Name == chkName ? true : false;
        }

        /// <summary>
        /// Applies the report title and exclusive grouping, then the enabled state. Each of these
        /// passes clears the filter boxes again.
        /// </summary>
        private void chkCostoUltimacompra_Click(object sender, EventArgs e) {
            chkCostoUltimacompra_cambio_click();
            HabilitarDesHabilitarPorCostoUltimaCompra();
        }

        /// <summary>
        /// Clears the branch, account, supplier, article name, type, article and category filters
        /// on every call. It then enables those boxes and the lines filter only when
        /// last-purchase-cost is unchecked. The company filter is never cleared or disabled here.
        /// groupCheck2 calls this too, so any report-type click empties these filters.
        /// </summary>
        private void HabilitarDesHabilitarPorCostoUltimaCompra() {
            txtFiltroEmpresa.EsUltimoControl = true;
            txtFiltroSucursal.Text = ""; txtFiltroCuenta.Text = "";
            txtFiltroProveedor.Text = ""; txtFiltroArticuloNombre.Text = ""; txtFiltroTipoArticulo.Text = ""; txtFiltroArticulo.Text = "";
            txtFiltroCategoriaArticulo.Text = "";

            txtFiltroSucursal.IsEnabled = !chkCostoUltimacompra.IsChecked;
            txtFiltroCuenta.IsEnabled = !chkCostoUltimacompra.IsChecked;
            txtFiltroProveedor.IsEnabled = !chkCostoUltimacompra.IsChecked;
            txtFiltroLineas.IsEnabled = !chkCostoUltimacompra.IsChecked;
            txtFiltroArticuloNombre.IsEnabled = !chkCostoUltimacompra.IsChecked;
            txtFiltroTipoArticulo.IsEnabled = !chkCostoUltimacompra.IsChecked;
            txtFiltroArticulo.IsEnabled = !chkCostoUltimacompra.IsChecked;
            txtFiltroCategoriaArticulo.IsEnabled = !chkCostoUltimacompra.IsChecked;
        }

        /// <summary>
        /// Acts only when the box is now checked. It saves the current title, sets "COSTO ULTIMA
        /// COMPRA" and makes this the only report type checked. Unchecking the box leaves the title
        /// unchanged.
        /// </summary>
        private void chkCostoUltimacompra_cambio_click() {
            if (chkCostoUltimacompra.IsChecked == true) {
                _nombreOriginalReporte = txtNombreReporte.Text;
                txtNombreReporte.Text = "COSTO ULTIMA COMPRA";
                HabilitarDesHabilitarPorCostoUltimaCompra();
                groupCheck2("chkCostoUltimacompra");
            }
        }

        /// <summary>
        /// Keeps this box's new state, clears the other report types and sets the title to
        /// "Existencias " with a trailing space.
        /// </summary>
        private void chkUnidadAdicional_Click(object sender, EventArgs e) {
            groupCheck2("chkUnidadAdicional");
            txtNombreReporte.Text = "Existencias ";

        }

        /// <summary>
        /// Same exclusive switch for the existence, resguardos and available report, with its own
        /// title. Imprimir then requires exactly two accounts.
        /// </summary>
        private void chkExisetnciasResguardosDisponibles_Click(object sender, EventArgs e) {
            groupCheck2("chkExisetnciasResguardosDisponibles");
            txtNombreReporte.Text = "EXISTENCIAS, RESGUARDOS Y DISPONIBLES";
        }

        /// <summary>
        /// Only-resguardos is kept only under the resguardos-available report. Clicking it while
        /// that report is off unchecks it right away.
        /// </summary>
        private void chkSoloResguardos_Click(object sender, EventArgs e) {
            if (chkExisetnciasResguardosDisponibles.IsChecked == false) chkSoloResguardos.IsChecked = false;
        }

        /// <summary>
        /// While consolidated-by-branch columns is checked, the content combo is locked at 1 ("A
        /// detalle"). It is unlocked when the box is cleared, and the title becomes "INVENTARIO ".
        /// </summary>
        private void chkConsolidadoporSucursalColumna_Click(object sender, EventArgs e) {
            groupCheck2("chkConsolidadoporSucursalColumna");
            txtNombreReporte.Text = "INVENTARIO ";

            if (chkConsolidadoporSucursalColumna.IsChecked == true) {
                cboContenido.SelectedId = 1;
                cboContenido.Habilitar = false;
            } else {
                cboContenido.Habilitar = true;
            }
        }

        /// <summary>
        /// Keeps the second ordering combo and the column hyperlink in step with the
        /// consolidated-by-branch box whenever its selection changes.
        /// </summary>
        private void chkConsolidadoporSucursalColumna_CambioSeleccion(object sender, EventArgs e) {
            if (chkConsolidadoporSucursalColumna.IsChecked == true) {
                // Intercambiar a "Ninguno" ordenado despues por el 2 combo
                cboOrdenadoDespuesPor2.SelectedId = 3;
                lblExistenciasenColumnaAGrid.Visibility = Visibility.Visible;
            } else {
                // Intercambiar a "Empresa - Sucursal" ordenado despues por el 2 combo
                cboOrdenadoDespuesPor2.SelectedId = 1;
                lblExistenciasenColumnaAGrid.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Unlike groupCheck1, the named box keeps whatever state the click gave it, so it can end
        /// up unchecked, and the other three report types are cleared. At most one report type
        /// therefore stays checked. A checked last-purchase-cost also clears the calculation box,
        /// and the final enabled-state pass empties the filter boxes each time.
        /// </summary>
        private void groupCheck2(string chkName) {
            chkCostoUltimacompra.IsChecked = chkCostoUltimacompra.Name == chkName ? chkCostoUltimacompra.IsChecked : false;
            if (chkCostoUltimacompra.IsChecked == true) chkCalculoconCostoUltimaCompra.IsChecked = false;
            chkUnidadAdicional.IsChecked = chkUnidadAdicional.Name == chkName ? chkUnidadAdicional.IsChecked : false;
            chkExisetnciasResguardosDisponibles.IsChecked = chkExisetnciasResguardosDisponibles.Name == chkName ? chkExisetnciasResguardosDisponibles.IsChecked : false;
            chkConsolidadoporSucursalColumna.IsChecked = chkConsolidadoporSucursalColumna.Name == chkName ? chkConsolidadoporSucursalColumna.IsChecked : false;
            HabilitarDesHabilitarPorCostoUltimaCompra();
        }

    }
}
