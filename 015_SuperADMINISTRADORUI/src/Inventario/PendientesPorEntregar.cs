/*
 * Drives an inventory report screen for items pending delivery, whose filter and option controls
 * are bound to an rptPendientesPorEntregar object set as the DataContext of LayoutRoot_Fuente. On
 * first load the page attaches to its hosting VelleLio PaginaBase, fills the combo boxes with
 * fixed lists and restores the last-used filter values from a JSON file in isolated storage,
 * falling back to hard-coded defaults. Once a report upload completes, the current DataContext is
 * written back to that same file, so the next visit starts from those values. The remaining
 * handlers keep paired controls consistent: the date range, the two cost checkboxes, the product
 * summary options and the highlight colour combo.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Printing;
using System.IO.IsolatedStorage;
namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PendientesPorEntregar : PaginaBase
    {
        /// <summary>
        /// Replaced in the Loaded handler by the hosting page's button bar when a host is found;
        /// otherwise this fresh instance stays.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated-storage file name shared by CargarUltimoTeclado, which reads it, and
        /// ReporteGenerado_UploadStringCompleted, which writes it, so both must use this same
        /// value.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "PendientesPorEntregar_rptPendientesPorEntregar.txt";
        /// <summary>
        /// Holds string.Empty until the ObtenerMascaraCapturaClave callback in the Loaded handler
        /// has run.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Set once the first Loaded pass finishes, so the setup there runs a single time even if
        /// Loaded fires again.
        /// </summary>
        private bool _cargoForma = false;

        public PendientesPorEntregar()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PendientesPorEntregar_Loaded);

            // One search-service instance is captured by every filter delegate below and shared
            // among them.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            
            #region CajasTexto

            this.txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true); };
            this.txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true); };
            this.txtFiltroCuenta.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), this.txtFiltroCuenta, true); };
            this.txtFiltroArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), this.txtFiltroArticulo, true); };
            // The Linea and SubLinea filters both search typeof(Linea) with "LineaImpresion" and
            // differ only in the final argument, 1 here and 2 on the next line.
            this.txtFiltroLinea.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Linea), this.txtFiltroLinea, true, null,"LineaImpresion",1); };
            this.txtFiltroSubLinea.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Linea), this.txtFiltroSubLinea, true, null, "LineaImpresion",2); };
            this.txtFiltroConcepto.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), this.txtFiltroConcepto, true); };
            this.txtFiltroCategoria.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), this.txtFiltroCategoria, true); };
            this.txtFiltroCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtFiltroCliente, true); };
            
            // The first percentage box is the only one wired here; its text decides whether
            // cboColorPintar is usable.
            this.txtFiltroPorcentajeSeñalar.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFiltroPorcentajeSeñalar_CajaTexto_KeyDown);
            this.txtFiltroPorcentajeSeñalar.CajaTexto_TextChanged += new EventHandler(txtFiltroPorcentajeSeñalar_CajaTexto_TextChanged);
            #endregion

            #region Fecha
            // The end date stays hidden until chkUnRangodeFechas is checked, so by default the
            // report uses a single date.
            this.cfFechaHasta.Visibility = Visibility.Collapsed;
            // Click copies the start date into the end date, while CambioSeleccion toggles the end
            // date's visibility and enabled state.
            this.chkUnRangodeFechas.Click += delegate(object s, EventArgs a) { chkUnRangodeFechas_click(); };
            this.chkUnRangodeFechas.CambioSeleccion += delegate(object s, EventArgs a) { chkUnRangodeFechas_Cambio(); };
            #endregion

        }

        private void PendientesPorEntregar_Loaded(object sender, RoutedEventArgs e)
        {
            // Together with the unsubscribe further down, this guard keeps the host wiring and the
            // print subscription from being attached twice.
            if (!_cargoForma)
            {
                #region Manejo de botones de la barra principal
                // The page may be shown without a PaginaBase ancestor; in that case the toolbar,
                // title and help setup is skipped and the rest still runs.
                if (this.PaginaBase != null)
                {
                    _br = this.PaginaBase.ObtenerBarraBotones();
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);

                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.Titulo = "Pendientes por Entregar";
                    this.PaginaBase.AyudaPagina = "Ayuda04-12Inventarios-PendientesporEntregar.htm";
                }
                #endregion

                // CargarDatosIniciales must come before CargarUltimoTeclado, so that restored or
                // default values set as the DataContext come after the control defaults.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                _cargoForma = true;

                // The mask arrives asynchronously through this callback, and send.ToString()
                // becomes the mask used by txtFiltroArticulo_Loaded.
                ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args) { _mascaraCapturaClave = send.ToString(); });


                // Configures the saved-presets control with a screen name, the bound layout root
                // and the report type, so presets use the same rptPendientesPorEntregar shape as
                // the DataContext.
                this.ctrlPredefinidoImp.NombrePantalla = "PendientesPorEntregarInventario";
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(rptPendientesPorEntregar);
                this.Loaded -= new RoutedEventHandler(PendientesPorEntregar_Loaded);

                // Runs after the DataContext is set, so current unit cost is checked on every
                // load, whatever cost choice was restored.
                this.chkCostoUnitarioActual.IsChecked = true;
                this.chkCostoUnitarioFechaFactura.IsChecked = false;
            }
        }
        /// <summary>
        /// Inside this class the name refers to this property and not to the base type; each access
        /// looks up the nearest ancestor of that type through
        /// AdministradorPersistencia.ObtenerPadre, and the Loaded handler treats a null result as
        /// "no host".
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }
        /// <summary>
        /// Sets the control defaults directly; the initial ordering ids 1, 2 and 3 refer to items
        /// built in cargarCombos.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            this.cfFechaDesde.Habilitar = true;
            this.cfFechaDesde.Fecha = DateTime.Now;
            this.cfFechaHasta.Fecha = DateTime.Now;
            this.txtNombreReporte.Text = "REPORTE DE RESGUARDOS ";
            // Id 1 here is "Empresa - Sucursal", id 2 below is "Ninguno", and id 3 below is
            // "Categoria - Fecha - Folio", matching the lists in cargarCombos.
            this.cboOrdenadoPrimeroPor.SelectedId = 1;
            this.cboOrdenadoDespuesPor1.SelectedId = 2;
            this.cboOrdenadoDespuesPor2.SelectedId = 3;
            this.cboColorSenalarReporte.SeleccionarPrimerItem();
            this.chkCostoUnitarioActual.IsChecked = true;
            this.chkCostoUnitarioFechaFactura.IsChecked = false;
        }
        /// <summary>
        /// Each combo gets a new ListaConsultaGenerica whose ConsultaGenerica items carry the same
        /// text in Clave, Nombre and ClaveNombre; SelectedId values elsewhere refer to the Id
        /// field.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();

            lista = new ListaConsultaGenerica();
            // Ids 1 to 4 are what cboColorSenalarReporte can select; SeleccionarPrimerItem picks
            // Azul.
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Azul", Nombre = "Azul", ClaveNombre = "Azul" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Verde", Nombre = "Verde", ClaveNombre = "Verde"});
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Rojo", Nombre = "Rojo", ClaveNombre = "Rojo" });
            lista.Add(new ConsultaGenerica { Id = 4, Clave = "Amarillo", Nombre = "Amarillo", ClaveNombre = "Amarillo" });
            this.cboColorSenalarReporte.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            this.cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            this.cboOrdenadoDespuesPor1.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Linea - SubLinea - Fecha - Folio", Nombre = "Linea - SubLinea - Fecha - Folio", ClaveNombre = "Linea - SubLinea - Fecha - Folio" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "SubLinea - Fecha - Folio", Nombre = "SubLinea - Fecha - Folio", ClaveNombre = "SubLinea - Fecha - Folio" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Categoria - Fecha - Folio", Nombre = "Categoria - Fecha - Folio", ClaveNombre = "Categoria - Fecha - Folio" });
            lista.Add(new ConsultaGenerica { Id = 4, Clave = "Cliente - Linea - SubLinea - Fecha - Folio", Nombre = "Cliente - Linea - SubLinea - Fecha - Folio", ClaveNombre = "Cliente - Linea - SubLinea - Fecha - Folio" });
            lista.Add(new ConsultaGenerica { Id = 5, Clave = "Cliente - Categoria - Fecha - Folio", Nombre = "Cliente - Categoria - Fecha - Folio", ClaveNombre = "Cliente - Categoria - Fecha - Folio" });
            lista.Add(new ConsultaGenerica { Id = 6, Clave = "Cliente - Fecha - Folio Factura", Nombre = "Cliente - Fecha - Folio Factura", ClaveNombre = "Cliente - Fecha - Folio Factura" });
            this.cboOrdenadoDespuesPor2.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "1", Nombre = "Enero", ClaveNombre = "Enero" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "2", Nombre = "Febrero", ClaveNombre = "Febrero" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "3", Nombre = "Marzo", ClaveNombre = "Marzo" });
            lista.Add(new ConsultaGenerica { Id = 4, Clave = "4", Nombre = "Abril", ClaveNombre = "Abril" });
            lista.Add(new ConsultaGenerica { Id = 5, Clave = "5", Nombre = "Mayo", ClaveNombre = "Mayo" });
            lista.Add(new ConsultaGenerica { Id = 6, Clave = "6", Nombre = "Junio", ClaveNombre = "Junio" });
            lista.Add(new ConsultaGenerica { Id = 7, Clave = "7", Nombre = "Julio", ClaveNombre = "Julio" });
            lista.Add(new ConsultaGenerica { Id = 8, Clave = "8", Nombre = "Agosto", ClaveNombre = "Agosto" });
            lista.Add(new ConsultaGenerica { Id = 9, Clave = "9", Nombre = "Septiembre", ClaveNombre = "Septiembre" });
            lista.Add(new ConsultaGenerica { Id = 10, Clave = "10", Nombre = "Octubre", ClaveNombre = "Octubre" });
            lista.Add(new ConsultaGenerica { Id = 11, Clave = "11", Nombre = "Noviembre", ClaveNombre = "Noviembre" });
            lista.Add(new ConsultaGenerica { Id = 12, Clave = "12", Nombre = "Diciembre", ClaveNombre = "Diciembre" });
        }
        /// <summary>
        /// Restores the last-used filters; an empty file read means first use, so code defaults are
        /// built instead, and either way the result becomes the DataContext.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string tecleado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptPendientesPorEntregar ut = new rptPendientesPorEntregar();
            if (tecleado != "")
            {
                // The JSON is read from storage a second time here rather than reusing tecleado;
                // it is expected to match what ReporteGenerado_UploadStringCompleted saved.
                ut = (rptPendientesPorEntregar)JsonManager.ConvertJsonToObject(typeof(rptPendientesPorEntregar), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));

                // When the saved object has no TipoComprobante, both dates are reset to today
                // instead of keeping the stored range.
                if (String.IsNullOrEmpty(ut.TipoComprobante))
                {
                    ut.FechaInicio = DateTime.Now;
                    ut.FechaFin = DateTime.Now;
                }
            }
            else
            {
                ut.FechaInicio = DateTime.Now;
                ut.FechaFin = DateTime.Now;
                // Default report options for first use; the percentage ranges and the concept
                // match the values PintarPredefinidos writes.
                ut.Contenido = 1;
                ut.OrdenadoPor1 = 1;
                ut.OrdenadoPor2 = 1;
                ut.Orden = 1;
                ut.NombreReporte = "REPORTE DE RESGUARDOS ";
                ut.SaltoEmpresa = false;
                ut.SaltoSucursal = false;
                ut.SinSubtotales = true;
                ut.AcumuladoMensual = false;
                ut.ColorPorcentajeUno = 1;
                ut.ColorPorcentajeDos = 8;
                ut.ColorPorcentajeTres = 4;
                ut.PorcentajeSenalarUno = "0-8";
                ut.PorcentajeSenalarDos = "30-9999";
                ut.PorcentajeSenalarTres = "";
                ut.Concepto = "101";
                ut.CostoUnitarioActual = true;
                ut.CostoUnitarioFechaFactura = false;

                // On first use CargarDatosIniciales runs again here, resetting the control
                // defaults before the new object is bound.
                CargarDatosIniciales();
            }
            this.LayoutRoot_Fuente.DataContext = ut;

            // Both date controls are enabled after binding, whatever their state before.
            this.cfFechaDesde.Habilitar = true;
            this.cfFechaHasta.Habilitar = true;
        }
        /// <summary>
        /// Writes the default percentage ranges and concept when there is no preset text (jo empty)
        /// or when the given object has all three percentage ranges empty; in any other case the
        /// boxes are left as they are.
        /// </summary>
        private void PintarPredefinidos(string jo, rptPendientesPorEntregar ut)
        {
            if (String.IsNullOrEmpty(jo))
            {
                this.txtFiltroPorcentajeSeñalar.Text = "0-8";
                this.txtFiltroPorcentajeSeñalarDos.Text = "30-9999";
                this.txtFiltroPorcentajeSeñalarTres.Text = "";
                this.txtFiltroConcepto.Text = "101";
            }
            else if (String.IsNullOrEmpty(ut.PorcentajeSenalarUno) && String.IsNullOrEmpty(ut.PorcentajeSenalarDos) && String.IsNullOrEmpty(ut.PorcentajeSenalarTres))
            {
                this.txtFiltroPorcentajeSeñalar.Text = "0-8";
                this.txtFiltroPorcentajeSeñalarDos.Text = "30-9999";
                this.txtFiltroPorcentajeSeñalarTres.Text = "";
                this.txtFiltroConcepto.Text = "101";
            }
        }

        private void txtFiltroArticulo_Loaded(object sender, RoutedEventArgs e)
        {
            // Formats the article key with the capture mask; if the mask callback has not yet run,
            // the empty initial mask is passed.
            this.txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(this.txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        private void chkUnRangodeFechas_Cambio()
        {
            // Visibility and enabled state both follow the checkbox, so an unchecked range leaves
            // the end date hidden and disabled.
            this.cfFechaHasta.Visibility = this.chkUnRangodeFechas.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            this.cfFechaHasta.Habilitar = this.chkUnRangodeFechas.IsChecked;
        }
        private void chkUnRangodeFechas_click()
        {
            if (this.chkUnRangodeFechas.IsChecked)
            {
                // A missing or DateTime.MinValue start date becomes today before it is copied, so
                // checking the range never yields an empty end date.
                if (this.cfFechaDesde.Fecha == null)
                {
                    this.cfFechaDesde.Fecha = DateTime.Now;
                }
                if (this.cfFechaDesde.Fecha == DateTime.MinValue)
                {
                    this.cfFechaDesde.Fecha = DateTime.Now;
                }
                // The range starts as one day, for example desde 15 March gives hasta 15 March,
                // until the user changes it.
                this.cfFechaHasta.Fecha = this.cfFechaDesde.Fecha;
            }
        }
        void txtFiltroPorcentajeSeñalar_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            // The colour combo is enabled only while the first percentage box has at least one
            // character; clearing it disables the combo again.
            this.cboColorPintar.IsEnabled = this.txtFiltroPorcentajeSeñalar.Valor.Length >= 1 ? true : false;
        }
        void txtFiltroPorcentajeSeñalar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter moves focus to the colour combo that goes with this percentage.
                this.cboColorPintar.Focus();
            }
        }
        /// <summary>
        /// This handler and the next keep the two cost options mutually exclusive: after either
        /// click, exactly one of them is checked.
        /// </summary>
        private void chkCostoUnitarioActual_Click(object sender, EventArgs e)
        {
            if (this.chkCostoUnitarioActual.IsChecked)
            {
                this.chkCostoUnitarioFechaFactura.IsChecked = false;
            }
            else
            {
                this.chkCostoUnitarioFechaFactura.IsChecked = true;
            }
        }
        private void chkCostoUnitarioFechaFactura_Click(object sender, EventArgs e)
        {
            if (this.chkCostoUnitarioFechaFactura.IsChecked)
            {
                this.chkCostoUnitarioActual.IsChecked = false;
            }
            else
            {
                this.chkCostoUnitarioActual.IsChecked = true;
            }
        }
        private void chkResumenPorProducto_Click(object sender, EventArgs e)
        {
            // Checking the product summary also checks the company/branch break and "only with
            // balance"; unchecking clears only the break and leaves chkSoloconSaldo as it was.
            if (this.chkResumenPorProducto.IsChecked)
            {
                this.chkSaltoEmpresaSucursal.IsChecked = true;
                this.chkSoloconSaldo.IsChecked = true;
            }
            else
            {
                this.chkSaltoEmpresaSucursal.IsChecked = false;
            }
        }
        private void ReporteGenerado_UploadStringCompleted(object s, UploadStringCompletedEventArgs a)
        {
            // The busy indicator is cleared before the report viewer is opened.
            this.busy_PendientesPorEntregar.IsBusy = false;
            Tools.AbrirVisualizadorReporte(true);

            // Saves the bound object after a successful upload, so CargarUltimoTeclado restores
            // these filters on the next visit.
            rptPendientesPorEntregar ut = (rptPendientesPorEntregar)this.LayoutRoot_Fuente.DataContext;
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ut), _nombreArchivoUltimosTecleados);
        }
    }
}
