/*
 * Collects parameters for an annual sales comparison report, posts them to the server and then
 * opens the report viewer. On first load it sets up the host page and the predefined-print
 * control, fills the ordering combo, and restores the last-used parameters from isolated storage
 * into the bound rptComparativoMensual. It also wires a key-press lookup to each filter box.
 * Printing is started from the host page's print button: the code checks the input, builds a where
 * clause and a readable filter summary, and sends an AjaxRequest. Its response opens the viewer
 * and saves the current DataContext, which the next load reads back. _imprimiendo blocks a second
 * request until that response arrives.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Input;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class ComparativoVentaAnual : PaginaBase
    {
        #region Atributos
        /// <summary>
        /// Isolated-storage file name shared by CargarUltimosTecleados, which reads it, and the
        /// Ajax response, which writes it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados   = "ComparativoAnualVentas.txt";
        /// <summary>
        /// Loaded can fire again when the page re-enters the visual tree. This flag keeps the setup
        /// from running twice, which would attach a second print handler and a second set of key
        /// handlers.
        /// </summary>
        private bool _loaded = false;
        /// <summary>
        /// Set just before the request is sent and cleared only in the response callback.
        /// </summary>
        private bool _imprimiendo = false;
        /// <summary>
        /// When greater than zero, it forces the ordering choice and locks the combo.
        /// _nombreReporte then supplies the title.
        /// </summary>
        private int _idOrdenado = 0;
        private string _nombreReporte = "";
        #endregion

        #region Inicializar

        public ComparativoVentaAnual(int idOrdenado = 0, string nombreReporte = "")
        {
            InitializeComponent();

            _idOrdenado = idOrdenado;
            _nombreReporte = nombreReporte;

            this.Loaded += new RoutedEventHandler(ComparativoVentaAnual_Loaded);
        }

        /// <summary>
        /// Resolved on every access by walking up from this control to a PaginaBase ancestor. It is
        /// used from the Loaded handler, once the page is in the tree.
        /// </summary>
        PaginaBase PaginaBase { get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase; } }

        private void ComparativoVentaAnual_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded)
                return;

            _loaded = true;

            // The print control is given the panel whose DataContext holds the parameters and the
            // rptComparativoMensual type. txtAnio1 is passed as the control that follows it.
            ctrlPredefinidoImp.NombrePantalla = "ComparativoVentasAnual";
            ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
            ctrlPredefinidoImp.TipoUI = typeof(rptComparativoMensual);
            ctrlPredefinidoImp.ControlSiguiente = txtAnio1;

            // The host page's own button bar and record counter are hidden, and its print button
            // is routed to this page.
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            PaginaBase.Titulo = "Comparativo de VENTAS anual";
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            PaginaBase.AyudaPagina = "Ayuda02-28-3Ventas-VentasAnual.htm";

            // The combo is filled, then the saved or default parameters are bound. The constructor
            // preset below is applied last, so it overrides the restored ordering and title.
            CargarCombos();
            CargarUltimosTecleados();

            if (_idOrdenado > 0)
            {
                cboOrdenadoPrimeroPor.SelectedId = _idOrdenado;
                txtNombreReporte.Text = _nombreReporte;

                cboOrdenadoPrimeroPor.IsEnabled = false;
            }

            // One search service instance is shared by all nine handlers. Each key press is passed
            // on with the entity type the box searches; the exclusion box searches clients.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a)        => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a)       => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal,true); };
            txtFiltroExcluir.CajaTexto_KeyDown += (s, a)        => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroExcluir, true); };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a)=> { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a)         => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtFiltroCuenta, true); };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a)        => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true); };
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a)       => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true); };
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a)       => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Usuario), txtFiltroVendedor, true); };
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a)      => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria, true); };

            txtNombreReporte.Foco(100);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Ignores the click while an earlier request has not yet answered.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo)
                return;

            ImprimirReporte();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Fixed ordering options with ids 1 to 7. Id 1 (totals by month) is the fallback used
        /// wherever no ordering is set.
        /// </summary>
        private void CargarCombos()
        {
            cboOrdenadoPrimeroPor.ItemsSource = new ListaConsultaGenerica();
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "A totales por MES");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Mes - Categoría");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 3, "Mes - Vendedor");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 4, "Mes - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 5, "Mes - Tipo Cliente");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 6, "Mes - Cuenta de Venta");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 7, "Mes - Línea Mayor");
        }

        /// <summary>
        /// Creates the list on first use. The same text goes into Clave, Nombre and ClaveNombre, so
        /// the combo shows it whichever field it displays.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
            {
                Id = id,
                Clave = nombre,
                Nombre = nombre,
                ClaveNombre = nombre
            });
        }
         
        private void ImprimirReporte()
        {
            // 0 means nothing is selected, so the first option is used.
            if (cboOrdenadoPrimeroPor.SelectedId == 0)
                cboOrdenadoPrimeroPor.SelectedId = 1;

            // A year is required, and "0" counts as empty. Closing the alert puts focus back in
            // the year box.
            if (string.IsNullOrEmpty(txtAnio1.Text) || txtAnio1.Text == "0")
            {
                CajaAlerta.Mostrar("Debe de indicar el año", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Centro, (s, a) => { txtAnio1.Foco(5); });
                return;
            }

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // An empty month box is filled with all twelve months, so ObtenerFiltros sees an
            // explicit month list.
            if (string.IsNullOrEmpty(txtMes1.Text))
                txtMes1.Text = "1,2,3,4,5,6,7,8,9,10,11,12";

            // These controls feed the where clause. The exclusion box is left out here and sent
            // separately as "excluir".
            IList<Object> ctrls = new List<Object>();
            ctrls.Add(txtFiltroEmpresa);
            ctrls.Add(txtFiltroSucursal);
            ctrls.Add(txtFiltroTipoComprobante);
            ctrls.Add(txtFiltroCuenta);
            ctrls.Add(txtFiltroCliente);
            ctrls.Add(txtFiltroArticulo);
            ctrls.Add(txtFiltroVendedor);
            ctrls.Add(txtMes1);
            ctrls.Add(txtFiltroCategoria);

            _imprimiendo = true;

            string where = "";
            string join = "";
            sig.ObtenerFiltros(out where, out join, "", "", "", ctrls);

            // Removes every occurrence of "from" and "where", leaving only the conditions. For
            // example, "where x=1" becomes "  x=1".
            if (!string.IsNullOrEmpty(where))
                where = where.Replace("from", " ").Replace("where", " ");

            // A readable summary with one labelled line for each non-empty filter. For example,
            // with only a client "ABC" it is "Cliente: ABC\n". Exclusions are not listed.
            string filtros = "";
            if (!string.IsNullOrEmpty(txtFiltroEmpresa.Text))
                filtros += "Emp: " + txtFiltroEmpresa.Text + "\n";

            if (!string.IsNullOrEmpty(txtFiltroSucursal.Text))
                filtros += "Suc: " + txtFiltroSucursal.Text + "\n";

            if (!string.IsNullOrEmpty(txtFiltroTipoComprobante.Text))
                filtros += "Tipo de Comp: " + txtFiltroTipoComprobante.Text + "\n";

            if (!string.IsNullOrEmpty(txtFiltroCuenta.Text))
                filtros += "Cuenta de Venta: " + txtFiltroCuenta.Text + "\n";

            if (!string.IsNullOrEmpty(txtFiltroCliente.Text))
                filtros += "Cliente: " + txtFiltroCliente.Text + "\n";
            
            if (!string.IsNullOrEmpty(txtFiltroArticulo.Text))
                filtros += "Artículo: " + txtFiltroArticulo.Text + "\n";

            if (!string.IsNullOrEmpty(txtFiltroVendedor.Text))
                filtros += "Vendedor: " + txtFiltroVendedor.Text + "\n";

            if (!string.IsNullOrEmpty(txtFiltroCategoria.Text))
                filtros += "Categoría: " + txtFiltroCategoria.Text + "\n";

            busy.IsBusy = true;
            new AjaxRequest()
            {
                // The second year is sent as "0" when left empty. The ordering is sent as the
                // combo's id, which is at least 1 after the check above.
                Uri = "Ventas/GuardarParametrosVentasAnualesAcumuladas",
                Params = new Dictionary<string, object>()
                {
                    { "where", where },
                    { "titulo",  txtNombreReporte.Text },
                    { "anio1", txtAnio1.Text },
                    { "anio2", string.IsNullOrEmpty(txtAnio2.Text) ? "0" : txtAnio2.Text },
                    { "ordenado", cboOrdenadoPrimeroPor.SelectedId },
                    { "filtros",  filtros },
                    { "excluir",  txtFiltroExcluir.Text }
                },
                AjaxResponse = (s, a) =>
                {
                    // Runs without looking at the response content. It clears the in-flight flag
                    // and spinner, opens the viewer, and stores the bound parameters as JSON for
                    // the next visit.
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    rptComparativoMensual doc = (rptComparativoMensual)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(doc), _nombreArchivoUltimosTecleados);
                }
            }.Request();
        }

        /// <summary>
        /// Defaults compare last year with this year. For example, if today's year is Y, Anio1 is
        /// Y-1 and Anio2 is Y.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptComparativoMensual doc = new rptComparativoMensual()
            {
                NombreReporte = "COMPARATIVO DE VENTAS ANUAL (MILES)",
                Anio1= DateTime.Today.Year -1,
                Anio2 = DateTime.Today.Year,
                Ordenado1 = 1
            };

            // Defaults are bound first, so the form is filled even when there is no saved file or
            // it does not deserialize.
            LayoutRoot_Fuente.DataContext = doc;

            if (json.Trim() != "")
            {
                doc = (rptComparativoMensual)JsonManager.ConvertJsonToObject(typeof(rptComparativoMensual), json);
                if (doc != null)
                {
                    // An ordering of 0 in saved data is treated as the first option.
                    if (doc.Ordenado1 == 0)
                        doc.Ordenado1 = 1;

                    LayoutRoot_Fuente.DataContext = doc;
                }
            }
        }
        #endregion
    }
}
