/*
 * Drives a report-setup form for sales by quantity: it fills the ordering and month lists with
 * defaults, then restores the settings last used, which are stored as JSON in isolated storage,
 * into LayoutRoot_Fuente.DataContext. Checkbox and month handlers keep the date range, the
 * ordering combos and the subtotal option in step with one another. Printing and the grid
 * hyperlink both read the same filter controls into one positional string array. Printing posts
 * that array through an AjaxRequest and opens the resulting spreadsheet, while the hyperlink hands
 * it to a popup. Both paths save the DataContext back to the same storage file, so the next load
 * restores them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;

// Referencias a Servicios externos
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CantidaddeVentaAcumulado : PaginaBase
    {
        /// <summary>
        /// Looked up on every access by asking AdministradorPersistencia for the nearest PaginaBase
        /// ancestor of this control, so it can be null before the control is in the visual tree.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// The instance created here is replaced by the parent page's button bar in the Loaded
        /// handler whenever a parent page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated-storage file name holding the JSON of the last settings used;
        /// CargarUltimoTeclado reads it and both report paths overwrite it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "CantidaddeVentaAcumulado_rptCantidaddeVentaAcumulado.txt";
        /// <summary>
        /// Stays string.Empty until the ObtenerMascaraCapturaClave callback assigns it;
        /// txtFiltroArticulo_LostFocus formats article keys with whatever value it holds at that
        /// moment.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;

        public CantidaddeVentaAcumulado()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(CantidaddeVentaAcumulado_Loaded);


            // Filtros al buscar

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Each filter box gets the same lookup call on key down, differing only in the entity
            // type searched and the box it fills.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaInventario), txtFiltroCuenta, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ConceptoEntradaSalida), txtFiltroConcepto, true, null, "Clave", 0, "", false, "", "", null, "");

            lblVentasporCantidadenColumnaAGrid.Hipervinculo_onClick += new EventHandler(lblVentasporCantidadenColumnaAGrid_Hipervinculo_onClick);
        }

        /// <summary>
        /// Together with unsubscribing from Loaded, this flag makes the one-time setup below run
        /// once even if Loaded fires again.
        /// </summary>
        private bool _cargoForma;

        private void CantidaddeVentaAcumulado_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // Page-level wiring (print button, title, help file) is skipped when the form is
                // not hosted inside a PaginaBase.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Ventas por Cantidad";
                    PaginaBase.AyudaPagina = "Ayuda04-17Inventarios-VentasXCantidad.htm";

                }
                ServiciosArticulo.ObtenerMascaraCapturaClave((s, a) =>
                {
                    _mascaraCapturaClave = s.ToString();
                }
                );

                // Defaults are applied first and the saved settings loaded afterwards, so the
                // DataContext is assigned last; the preset handlers further down cast that
                // DataContext and depend on it being set.
                CargarDatosIniciales();

                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;
                Loaded -= CantidaddeVentaAcumulado_Loaded;
                // These handlers are wired only after the defaults and saved settings are in
                // place.
                chkAcumuladoMensual.Click += new EventHandler(chkAcumuladoMensual_Click);
                chkAcumuladoMensual.CambioSeleccion += chkAcumuladoMensual_CambioSeleccion;
                cboMesReporte.ElementoSeleccionado += new EventHandler(cboMesReporte_ElementoSeleccionado);
                // Both the click and the selection-change event run the same method; it sets the
                // combo from the current check state, so running it twice gives the same result.
                chkSinSubTotales.Click += (s, a) => chkSinSubTotales_Cambio();
                chkSinSubTotales.CambioSeleccion += (s, a) => chkSinSubTotales_Cambio();
                #region Predefinido Pantalla Impresion
                ctrlPredefinidoImp.NombrePantalla = "CantidadVentaAcumulado";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado);
                // Before a preset is saved, the lines filter text is copied into the DataContext,
                // so the preset includes it.
                ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) =>
                {
                    ((SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;
                };
                // After a preset loads, and again when the lines control finishes loading, its
                // text is refilled from the DataContext, which keeps the control and the model in
                // step.
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) =>
                {
                    txtFiltroLineas.Text = ((SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado)LayoutRoot_Fuente.DataContext).LineasFiltro;
                };
                txtFiltroLineas.TerminoCargar += (s, a) =>
                {
                    txtFiltroLineas.Text = ((SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado)LayoutRoot_Fuente.DataContext).LineasFiltro;
                };
                #endregion

            }
        }

        /// <summary>
        /// Requires cargarCombos to have filled the combos first, because SelectedId = 1 picks the
        /// first entry of each list it builds.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            chkAcumuladoMensual.IsChecked = false;
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VENTAS POR CANTIDAD";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
            txtFiltroConcepto.Text = "101";
        }

        /// <summary>
        /// Every list uses Id 1 for its first entry. In the month list Id equals the month number,
        /// and cboMesReporte_ElementoSeleccionado passes it straight to DateTime as the month.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica cgPre = new ListaConsultaGenerica();
            cgPre.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cgPre.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = cgPre;

            cgPre = new ListaConsultaGenerica();
            cgPre.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            cgPre.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor1.ItemsSource = cgPre;

            cgPre = new ListaConsultaGenerica();
            cgPre.Add(new ConsultaGenerica { Id = 1, Clave = "Línea - SubLínea - Artículo", Nombre = "Línea - SubLínea - Artículo", ClaveNombre = "Línea - SubLínea - Artículo" });
            cgPre.Add(new ConsultaGenerica { Id = 2, Clave = "SubLínea", Nombre = "SubLínea", ClaveNombre = "SubLínea" });
            cboOrdenadoDespuesPor2.ItemsSource = cgPre;

            cgPre = new ListaConsultaGenerica();
            cgPre.Add(new ConsultaGenerica { Id = 1, Clave = "1", Nombre = "Enero", ClaveNombre = "Enero" });
            cgPre.Add(new ConsultaGenerica { Id = 2, Clave = "2", Nombre = "Febrero", ClaveNombre = "Febrero" });
            cgPre.Add(new ConsultaGenerica { Id = 3, Clave = "3", Nombre = "Marzo", ClaveNombre = "Marzo" });
            cgPre.Add(new ConsultaGenerica { Id = 4, Clave = "4", Nombre = "Abril", ClaveNombre = "Abril" });
            cgPre.Add(new ConsultaGenerica { Id = 5, Clave = "5", Nombre = "Mayo", ClaveNombre = "Mayo" });
            cgPre.Add(new ConsultaGenerica { Id = 6, Clave = "6", Nombre = "Junio", ClaveNombre = "Junio" });
            cgPre.Add(new ConsultaGenerica { Id = 7, Clave = "7", Nombre = "Julio", ClaveNombre = "Julio" });
            cgPre.Add(new ConsultaGenerica { Id = 8, Clave = "8", Nombre = "Agosto", ClaveNombre = "Agosto" });
            cgPre.Add(new ConsultaGenerica { Id = 9, Clave = "9", Nombre = "Septiembre", ClaveNombre = "Septiembre" });
            cgPre.Add(new ConsultaGenerica { Id = 10, Clave = "10", Nombre = "Octubre", ClaveNombre = "Octubre" });
            cgPre.Add(new ConsultaGenerica { Id = 11, Clave = "11", Nombre = "Noviembre", ClaveNombre = "Noviembre" });
            cgPre.Add(new ConsultaGenerica { Id = 12, Clave = "12", Nombre = "Diciembre", ClaveNombre = "Diciembre" });
            cboMesReporte.ItemsSource = cgPre;
        }

        private void CargarUltimoTeclado()
        {
            // An empty read means nothing has been saved yet, which takes the else branch and
            // builds defaults.
            string json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado vmrpt = new SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado();
            if (json != "")
            {
                vmrpt = (SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));

                // Saved JSON may lack the lines filter; five empty strings are filled in so later
                // code finds a list.
                if (vmrpt.LineasFiltro == null)
                {
                    vmrpt.LineasFiltro = new List<string> { "", "", "", "", "" };
                }

            }
            else
            {
                // Default range runs from day 1 of the current month to the day Tools.DiasXMes
                // gives for it; for month 4 that is 1 April through day DiasXMes(year, 4).
                vmrpt.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                vmrpt.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                vmrpt.Ordenado1 = 1;
                vmrpt.Ordenado2 = 1;
                vmrpt.Ordenado3 = 1;
                vmrpt.NombreReporte = "VENTAS POR CANTIDAD";
                vmrpt.SinSubtotales = true;
                vmrpt.SaltoCuenta = false;
                vmrpt.SaltoEmpresaSucursal = false; 
                vmrpt.AcumuladoMensual = false; 
                vmrpt.LineasFiltro = new List<string> { "", "", "", "", "" };
                CargarDatosIniciales();
            }
            // Assigned in both branches; the print and hyperlink paths later cast this DataContext
            // back to the same report type before saving it.
            LayoutRoot_Fuente.DataContext = vmrpt;
        }

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed article key using the capture mask; if the mask has not arrived
            // yet, string.Empty is passed.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        private void cboMesReporte_ElementoSeleccionado(object sender, EventArgs e)
        {
            // SelectedId 0 means no month is chosen. Otherwise the range covers the whole chosen
            // month in the current year, for example Id 2 gives day 1 to day DiasXMes(year, 2) of
            // February.
            if (cboMesReporte.SelectedId != 0)
            {
                cfFechaDesde.Fecha = new DateTime(DateTime.Now.Year, cboMesReporte.SelectedId, 1);
                cfFechaHasta.Fecha = new DateTime(DateTime.Now.Year, cboMesReporte.SelectedId, Tools.DiasXMes(DateTime.Now.Year, cboMesReporte.SelectedId));
            }
            else
            {
                // The alert's callback returns focus to the month combo whichever button is
                // pressed.
                CajaAlerta.Mostrar("Debe seleccionar un Mes del reporte", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (f, r) =>
                {
                    cboMesReporte.Foco(100);
                }, "");
            }
        }

        private void chkAcumuladoMensual_Click(object sender, EventArgs e)
        {
            // Checked sets the whole current month and Id 2 on both later ordering combos
            // ("Ninguno" and "SubLínea"). Unchecked sets today on both ends and Id 1 ("Cuenta" and
            // "Línea - SubLínea - Artículo").
            if (chkAcumuladoMensual.IsChecked)
            {
                cfFechaDesde.Fecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                cfFechaHasta.Fecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                cboOrdenadoDespuesPor2.SelectedId = 2;
                cboOrdenadoDespuesPor1.SelectedId = 2;
            }
            else
            {
                cfFechaDesde.Fecha = DateTime.Now;
                cfFechaHasta.Fecha = DateTime.Now;
                cboOrdenadoDespuesPor2.SelectedId = 1;
                cboOrdenadoDespuesPor1.SelectedId = 1;
            }
            // Runs in both cases: the month combo shows the current month and the report name
            // resets to its default.
            cboMesReporte.SelectedId = DateTime.Now.Month;
            txtNombreReporte.Text = "VENTAS POR CANTIDAD";
        }

        private void chkAcumuladoMensual_CambioSeleccion(object sender, EventArgs e)
        {
            // Subtotals cannot be toggled while the monthly accumulation is checked, and they are
            // forced off at that point.
            chkSinSubTotales.IsEnabled = chkAcumuladoMensual.IsChecked ? false : true;
            if (chkAcumuladoMensual.IsChecked)
            {
                chkSinSubTotales.IsChecked = false;
            }
        }

        private void chkSinSubTotales_Cambio()
        {
            // Checked picks Id 2 ("Ninguno") in the first "then by" ordering; unchecked picks Id 1
            // ("Cuenta").
            if (chkSinSubTotales.IsChecked)
            {
                cboOrdenadoDespuesPor1.SelectedId = 2;
            }
            else
            {
                cboOrdenadoDespuesPor1.SelectedId = 1;
            }
        }

        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            string strOrdenamiento1 = string.Empty;
            string strFiltros = string.Empty;
            IList<object> controlesFiltros = new List<object> { txtFiltroLineas };
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            string strNombreReporte = txtNombreReporte.Text.ToUpper();

            // Fills strOrdenamiento1 from the shared impression service, with the lines filter
            // control as its only filter source.
            sig.ObtenerFiltros(out strOrdenamiento1, out strFiltros, "CantidadVentaAcumulada", "", "", controlesFiltros, true, "", "", false, 0, "", false, false, false);


            // The salto flags are lowered to "true"/"false". The acumulado, sin subtotales and por
            // importes entries keep bool.ToString casing, "True"/"False".
            string strSaltoCta = chkSaltoCuenta.IsChecked.ToString().ToLower();
            string strSaltoEmpSuc = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();
            // Formatting to a short date and parsing back drops the time of day. Fecha.Value
            // requires both date controls to hold a value.
            DateTime fechadesde = Convert.ToDateTime(cfFechaDesde.Fecha.Value.ToShortDateString());
            DateTime fechahasta = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());
            string strFechas = sig.ObtenerRangoFechas(fechadesde, fechahasta, 0, false);
            string strFechaHoy = sig.ObtenerRangoFechas(DateTime.Now, DateTime.Now, 0, false);

            // The entries carry no names, so position alone gives each its meaning; inserting or
            // removing one shifts every later entry. This array has 21 entries, and the first
            // joins the upper-cased report name with the date-range text.
            string[] parametrosSL = new string[]{strNombreReporte+strFechas,
                cfFechaDesde.Fecha.Value.ToShortDateString(),
                cfFechaHasta.Fecha.Value.ToShortDateString(),
                txtFiltroEmpresa.Text,  //Empresa
                txtFiltroSucursal.Text, //Sucursal
                txtFiltroCuenta.Text,
                strOrdenamiento1,
                "",
                txtFiltroArticulo.Text, //articulo
                txtFiltroConcepto.Text, //concepto
                chkAcumuladoMensual.IsChecked.ToString(), //acumulado mensual
                "",
                "false",
                strSaltoCta.ToString().ToLower(), //saltocuenta
                strSaltoEmpSuc.ToString().ToLower(), //salto empresa
                strSaltoEmpSuc.ToString().ToLower(), //salto sucursal
                "",
                chkSinSubTotales.IsChecked.ToString(), //sin subtotales
                "false", //Si Verdadero entonces mostrar mensual sino mostrar totalizado
                "true",
                chkPorImportes.IsChecked.ToString(),
            };

            // The busy indicator stays on until the response handler clears it.
            busy_CantidaddeVentaAcumulado.IsBusy = true;
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Inventarios/GenerarImpresiondeAcumuladodeVentasPorCantidad";
            r.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
            // The handler is attached before Request is called at the end of the method.
            r.AjaxResponse += ((s, a) =>
            {
                busy_CantidaddeVentaAcumulado.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);

                // The spreadsheet name is built from the client's current date as two-digit day,
                // two-digit month and four-digit year with no separators, appended to a fixed
                // prefix.
                string strnombre = "Ventas por Cantidad Al " + DateTime.Now.ToString("ddMMyyyy");

                var strUrlLogin = Tools.ServerUri() + "ArchivosExcelVentasporCantidad/" + strnombre + ".xls";
                HtmlPage.Window.Eval("window.open(\"" + strUrlLogin + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");

                // Settings are saved only here, after a response arrives, with the lines filter
                // text copied in first so the next load restores it.
                SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado json = (SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado)LayoutRoot_Fuente.DataContext;
                json.LineasFiltro = txtFiltroLineas.Text;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(json), _nombreArchivoUltimosTecleados);
            });

            r.Request();
        }

        /// <summary>
        /// Builds the same array as the print path plus one extra "true" before por importes,
        /// giving 22 entries, and shows it in a popup instead of requesting a file.
        /// </summary>
        private void lblVentasporCantidadenColumnaAGrid_Hipervinculo_onClick(object sender, EventArgs e)
        {
            string strOrdenamiento1 = string.Empty;
            string strFiltros = string.Empty;
            IList<object> controlesFiltros = new List<object> { txtFiltroLineas };
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            string strNombreReporte = txtNombreReporte.Text.ToUpper();

            sig.ObtenerFiltros(out strOrdenamiento1, out strFiltros, "CantidadVentaAcumulada", "", "", controlesFiltros, true, "", "", false, 0, "", false, false, false);

            string strSaltoCta = chkSaltoCuenta.IsChecked.ToString().ToLower();
            string strSaltoEmpSuc = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();
            DateTime fechadesde = Convert.ToDateTime(cfFechaDesde.Fecha.Value.ToShortDateString());
            DateTime fechahasta = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());
            string strFechas = sig.ObtenerRangoFechas(fechadesde, fechahasta, 0, false);
            string strFechaHoy = sig.ObtenerRangoFechas(DateTime.Now, DateTime.Now, 0, false);

            string[] parametrosSL = new string[]{strNombreReporte+strFechas,
                cfFechaDesde.Fecha.Value.ToShortDateString(),
                cfFechaHasta.Fecha.Value.ToShortDateString(),
                txtFiltroEmpresa.Text,  //Empresa
                txtFiltroSucursal.Text, //Sucursal
                txtFiltroCuenta.Text,
                strOrdenamiento1,
                "",
                txtFiltroArticulo.Text, //articulo
                txtFiltroConcepto.Text, //concepto
                chkAcumuladoMensual.IsChecked.ToString(), //acumulado mensual
                "",
                "false",
                strSaltoCta.ToString().ToLower(), //saltocuenta
                strSaltoEmpSuc.ToString().ToLower(), //salto empresa
                strSaltoEmpSuc.ToString().ToLower(), //salto sucursal
                "",
                chkSinSubTotales.IsChecked.ToString(), //sin subtotales
                "false", //Si Verdadero entonces mostrar mensual sino mostrar totalizado
                "true",
                "true",
                chkPorImportes.IsChecked.ToString()
            };

            // The busy flag is set before the popup is built and cleared right after Show returns.
            busy_CantidaddeVentaAcumulado.IsBusy = true;

            PopupVentasporCantidad pp = new PopupVentasporCantidad (parametrosSL);

            // Saved as the DataContext currently holds it; unlike the print path, the lines filter
            // text is not copied in first.
            SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado json = (SuperADMINISTRADOR.UI.Core.rptCantidaddeVentaAcumulado)LayoutRoot_Fuente.DataContext;
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(json), _nombreArchivoUltimosTecleados);

            pp.Show();

            busy_CantidaddeVentaAcumulado.IsBusy = false;
        }

    }
}
