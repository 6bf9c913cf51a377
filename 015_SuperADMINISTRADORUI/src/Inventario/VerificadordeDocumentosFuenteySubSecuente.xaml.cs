/*
 * A report-options page that gathers a date range, company, branch, account and item filters,
 * content and sort choices and page-break flags, then asks the server for a movements report. The
 * constructor wires catalog searches to the four filter boxes and may parse a pipe-separated
 * preset string into fields. The Loaded handler runs once: it hooks the host page's print button,
 * fills the combos, restores last-used options from isolated storage and then applies the preset.
 * Printing posts the options as a positional string array, and when the response arrives it opens
 * the report viewer and saves the bound options as JSON for the next visit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class VerificadordeDocumentosFuenteySubSecuente : PaginaBase
    {
        #region Variables Locales
          /// <summary>
          /// Replaced in the Loaded handler by the host page's button bar when a host page is
          /// found.
          /// </summary>
          private BarraBotones _br = new BarraBotones();
          private bool _cargoForma;
          /// <summary>
          /// Isolated-storage file holding the JSON of the last options; read when the page loads
          /// and rewritten after each print response.
          /// </summary>
          private string _nombreArchivoUltimosTecleados = "VDOS_rptVDOS.txt";
          /// <summary>
          /// The preset fields below are filled only from the constructor string; company and
          /// branch are reset to zero once DesdeCapturaManual has applied them.
          /// </summary>
          private int pEmpresa;
          private int pSucursal;
          private int pTipoSaldo;
          private DateTime? pFecha = null;
          private long pNumero;
          /// <summary>
          /// Filled by an asynchronous call during load, so it stays empty until that callback
          /// runs.
          /// </summary>
          private string _mascaraCapturaClave = string.Empty;
        #endregion
        /// <summary>
        /// Looked up again on every access and may be null, which is why the Loaded handler checks
        /// it before use.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }

        #region Constructores
            /// <summary>
            /// A non-empty pParametros must carry at least five pipe-separated fields (company,
            /// branch, balance type, date, number), or the indexing and parsing below throw.
            /// </summary>
            public VerificadordeDocumentosFuenteySubSecuente(string pParametros = "")
            {
                InitializeComponent();
                this.Loaded += VerificadordeDocumentosFuenteySubSecuente_Loaded;
                
                // One search service instance is shared by all four filter handlers; each passes
                // its own entity type to choose the catalog searched.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);

                txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);

                txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta, true);

                txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
                    sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true);

                cboContenido.ElementoSeleccionado += cboContenido_ElementoSeleccionado;
                cboOrdenadoPrimeroPor.ElementoSeleccionado += cboOrdenadoPrimeroPor_ElementoSeleccionado;

                if (pParametros.Length > 0)
                {
                    string[] valores = pParametros.Split('|');
                    pEmpresa = int.Parse(valores[0]);
                    pSucursal = int.Parse(valores[1]);
                    pTipoSaldo = int.Parse(valores[2]);
                    // Convert.ToDateTime parses with the current culture, so the date text must
                    // match that culture's format.
                    pFecha = Convert.ToDateTime(valores[3]);
                    pNumero = long.Parse(valores[4]);
                }
            }
            private void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, System.EventArgs e)
              {

              }
            private void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
              {

              }
        #endregion
        #region Eventos Form
            private void VerificadordeDocumentosFuenteySubSecuente_Loaded(object sender, RoutedEventArgs e)
            {
                // The flag together with the unsubscribe below makes the setup run once even if
                // Loaded fires again.
                if (!_cargoForma)
                {
                    if (PaginaBase != null)
                    {
                        _br = PaginaBase.ObtenerBarraBotones();
                        // Printing is started from the host page's toolbar button, not from a
                        // control on this page.
                        PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
                        PaginaBase.EsCatalogo = false;
                        PaginaBase.Titulo = "Verificador de Series y Pedimentos";
                        PaginaBase.AyudaPagina = "Ayuda04-07-3Inventarios-VerificadordeDocumentosFuenteySubSecuente.htm";
                    }

                    // Order matters: defaults are set first, saved options then replace the
                    // DataContext, and DesdeCapturaManual runs last so a preset overrides both.
                    CargarDatosIniciales();
                    CargarUltimoTeclado();
                    txtNombreReporte.Foco(400);
                    _cargoForma = true;
                    // Asynchronous; the callback stores the key mask used when the item filter
                    // loses focus.
                    ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                    {
                        _mascaraCapturaClave = send.ToString();
                    });

                    // Gives the predefined-print control the screen name, the layout root whose
                    // DataContext carries the options, and the options type.
                    ctrlPredefinidoImp.NombrePantalla = "VerificadordeDocumentosFuenteySubSecuente";
                    ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                    ctrlPredefinidoImp.TipoUI = typeof(rptDocumentosOrigenFuenteSubSecuente);
                    this.Loaded -= VerificadordeDocumentosFuenteySubSecuente_Loaded;
                    DesdeCapturaManual();
                }
            }
            private void Imprimir()
            {
                // Falling back to the first item keeps the casts to ConsultaGenerica further down
                // from dereferencing a null selection.
                if (cboContenido.SelectedItem == null) cboContenido.SeleccionarPrimerItem();
                if (cboOrdenadoPrimeroPor.SelectedItem == null) cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
                if (cboOrdenadoDespuesPor1.SelectedItem == null) cboOrdenadoDespuesPor1.SeleccionarPrimerItem();
                if (cboOrdenadoDespuesPor2.SelectedItem == null) cboOrdenadoDespuesPor2.SeleccionarPrimerItem();

                string filtroAdicional;
                string filtroColumnasAgrupado;
                IList<object> controlesFiltro = new List<object>();
                controlesFiltro.Add(txtFiltroEmpresa);
                controlesFiltro.Add(txtFiltroSucursal);
                controlesFiltro.Add(txtFiltroCuenta);
                controlesFiltro.Add(txtFiltroArticulo);
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                // Builds filtroAdicional from the four filter boxes; it is sent to the server as
                // the tenth parameter.
                sig.ObtenerFiltros(out filtroAdicional, out filtroColumnasAgrupado, "VerificadordeDocumentosFuenteySubSecuente", "", string.Empty, controlesFiltro, true, string.Empty, string.Empty, false, 0, string.Empty, false, false, false);

                string nombreReporte;
                string strContenido;
                string strOrdenado2;
                string strOrdenado3;
                string strOrdenado1;
                string strSaltoCuenta;
                string strSaltoEmpresaSucursal;
                string rangoFecha;

                nombreReporte = txtNombreReporte.Text.ToUpper();
                strContenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                // strOrdenado2 comes from the second "then by" combo and strOrdenado3 from the
                // first; the array below places them in that crossed order.
                strOrdenado2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
                strOrdenado3 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
                strOrdenado1 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();

                // IsChecked is a nullable bool, so these strings are "True", "False", or empty
                // when the box is indeterminate.
                strSaltoCuenta = chkSaltoCuenta.IsChecked.ToString();
                strSaltoEmpresaSucursal = chkSaltoEmpresaSucursal.IsChecked.ToString();
                rangoFecha = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                // The request carries only positions, so moving an entry changes which value fills
                // each slot; .Value throws if either date field is empty.
                string[] parametrosSL = { nombreReporte, cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"), cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"), 
                                        strContenido , strOrdenado2, strOrdenado3, strOrdenado1, strSaltoCuenta, strSaltoEmpresaSucursal, filtroAdicional, rangoFecha};
                // The busy indicator stays on until the response handler clears it.
                busy_Verificador_Movtos_Inventarios.IsBusy = true;
                AjaxRequest r = new AjaxRequest();
                r.Uri = "Inventarios/ObtenerListaMovimientosOrigenFuenteSubSecuentePorArticulos";
                r.Params = new Dictionary<string, Object>() { { "parametrosSL", parametrosSL } };
                // The response body is not read here; the handler only clears the busy state,
                // opens the viewer and persists the options currently bound to LayoutRoot_Fuente.
                r.AjaxResponse += (s, a) =>
                {
                    busy_Verificador_Movtos_Inventarios.IsBusy = false;
                    Tools.AbrirVisualizadorReporte();
                    var parametros = (rptDocumentosOrigenFuenteSubSecuente)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(parametros), _nombreArchivoUltimosTecleados);
                };
                r.Request();
            }
        #endregion
        /// <summary>
        /// Combos are filled before SelectedId = 1 is set, so that Id matches the single item each
        /// list holds.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS ORIGEN/SUBSECUENTE POR CUENTA";
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }
        /// <summary>
        /// Each combo gets exactly one item with Id 1, so the Id sent for content and each sort
        /// level at print time is always "1".
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lEntidad = new ListaConsultaGenerica();
            lEntidad.Add(new ConsultaGenerica() { Id = 1, Clave = "Detalle", Nombre = "Detalle", ClaveNombre = "Detalle" });
            cboContenido.ItemsSource = lEntidad;

            lEntidad = new ListaConsultaGenerica();
            lEntidad.Add(new ConsultaGenerica() { Id = 1, Clave = "Artículo - FechaEmision", Nombre = "Artículo - FechaEmision", ClaveNombre = "Artículo - FechaEmision" });
            cboOrdenadoPrimeroPor.ItemsSource = lEntidad;

            lEntidad = new ListaConsultaGenerica();
            lEntidad.Add(new ConsultaGenerica() { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            cboOrdenadoDespuesPor1.ItemsSource = lEntidad;

            lEntidad = new ListaConsultaGenerica();
            lEntidad.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cboOrdenadoDespuesPor2.ItemsSource = lEntidad;
        }
        /// <summary>
        /// Saved JSON, when present, becomes the DataContext; otherwise a default options object
        /// for the current month is built and bound.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string rptTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDocumentosOrigenFuenteSubSecuente parametros = new rptDocumentosOrigenFuenteSubSecuente();
            // Only an empty string counts as "nothing saved"; any other text is passed to the JSON
            // deserializer.
            if (rptTeclado != "")
            {
                parametros = (rptDocumentosOrigenFuenteSubSecuente)JsonManager.ConvertJsonToObject(typeof(rptDocumentosOrigenFuenteSubSecuente), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                parametros.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                // The end date is the last day of the current month, taken from Tools.DiasXMes;
                // for a 31-day month it is the 31st.
                parametros.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                parametros.Contenido = 1;
                parametros.Ordenado1 = 1;
                parametros.Ordenado2 = 1;
                parametros.Ordenado3 = 1;
                parametros.TipoPoliza = 1;
                parametros.NombreReporte = "VERIFICADOR DE MOVIMIENTOS ORIGEN/SUBSECUENTE POR CUENTA";
                parametros.SaltoCuenta = false;
                parametros.SaltoEmpresaSucursal = false;
                parametros.AgruparFecha = false;
                // CargarDatosIniciales runs a second time here, resetting the controls to today's
                // date and Id 1 before the new DataContext is assigned.
                CargarDatosIniciales();
            }
            LayoutRoot_Fuente.DataContext = parametros;
        }
        private void DesdeCapturaManual()
        {
            // Applies a preset only when both company and branch are non-zero; both date fields
            // are set to the single preset date.
            if (pEmpresa != 0 && pSucursal != 0)
            {
                txtFiltroEmpresa.Text = pEmpresa.ToString();
                txtFiltroSucursal.Text = pSucursal.ToString();
                cfFechaDesde.Fecha = pFecha;
                cfFechaHasta.Fecha = pFecha;
                // Clearing both values keeps a later call from applying the preset again.
                pEmpresa = 0; pSucursal = 0;
            }
        }
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed item key with the mask fetched at load; before that fetch
            // completes, the mask is empty.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
    }
}
