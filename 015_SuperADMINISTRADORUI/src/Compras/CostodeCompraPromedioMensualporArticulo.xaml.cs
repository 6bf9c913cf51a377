/*
 * A report screen for average monthly purchase costs per article. On its first Loaded it
 * configures the print helper and the host page, fills the two ordering combos and restores the
 * last-used settings from isolated storage as the DataContext. It also attaches a lookup to each
 * of seven filter boxes. The page's print button calls ImprimirReporte, which checks the year,
 * builds filter strings and the other parameters, and posts them as an AJAX request. When the
 * response arrives it opens the report viewer and saves the current DataContext as JSON, so the
 * next visit starts from those values. The _imprimiendo flag ties the print click to the pending
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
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

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class CostodeCompraPromedioMensualporArticulo
    {
        #region Propiedades Especiales

        /// <summary>
        /// Looked up again on every access by asking AdministradorPersistencia.ObtenerPadre for the
        /// enclosing PaginaBase of this control. The result is cast directly to PaginaBase and
        /// never cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)
                       AdministradorPersistencia.ObtenerPadre(
                           typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// True from just before the request is sent until its response arrives. While it is true,
        /// print clicks are ignored, so one report cannot be requested twice at once.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// The isolated-storage file that holds the last-used rptComparativoMensual serialized as
        /// JSON. It is read in CargarUltimosTecleados and written after each report response.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "CostodeCompraPromedioMensualporArticulo.txt";

        #endregion

        #region Inicializacion

        /// <summary>
        /// Loaded can fire more than once for the same control. This flag makes the setup and the
        /// event subscriptions below run a single time, so handlers are not attached twice.
        /// </summary>
        bool _loaded = false;

        public CostodeCompraPromedioMensualporArticulo()
        {
            InitializeComponent();
            Loaded += ComparativoMensual_Loaded;
        }

        void ComparativoMensual_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded)
                return;

            _loaded = true;

            // The print helper gets the screen name, the bound form root, the configuration type
            // and the control that should receive focus next.
            ctrlPredefinidoImp.NombrePantalla = "Costo de Compra Promedio Mensual por Artículo";
            ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
            ctrlPredefinidoImp.TipoUI = typeof(rptComparativoMensual);
            ctrlPredefinidoImp.ControlSiguiente = txtMes1;

            // The host page's button bar and record-count box are hidden for this screen. Printing
            // still reaches this class through btnImprimir_onClick.
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            PaginaBase.Titulo = "Costo de Compra Promedio Mensual por Artículo";
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;


            // Subscribed before the combos are filled and before the saved settings are loaded.
            cboOrdenadoDespues.ElementoSeleccionado += cboOrdenadoDespues_ElementoSeleccionado;
            CargarCombos();
            CargarUltimosTecleados();

            txtNombreReporte.Foco(100);

            PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
            // One search service instance is shared by all seven filter boxes below. Each key
            // press in a box calls FiltrarBusqueda with that key, the entity type and the box,
            // plus the same fixed options with "Clave" as the field name.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                                                      {
                                                          sbg.FiltrarBusqueda(a.Key,
                                                                              typeof(Empresa),
                                                                              txtFiltroEmpresa,
                                                                              true,
                                                                              null,
                                                                              "Clave",
                                                                              0,
                                                                              "",
                                                                              false,
                                                                              "",
                                                                              "",
                                                                              null,
                                                                              "");
                                                      };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                                                       {
                                                           sbg.FiltrarBusqueda(a.Key,
                                                                               typeof(Sucursal),
                                                                               txtFiltroSucursal,
                                                                               true,
                                                                               null,
                                                                               "Clave",
                                                                               0,
                                                                               "",
                                                                               false,
                                                                               "",
                                                                               "",
                                                                               null,
                                                                               "");
                                                       };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
                                                              {
                                                                  sbg.FiltrarBusqueda(a.Key,
                                                                                      typeof(TipoComprobanteCompra),
                                                                                      txtFiltroTipoComprobante,
                                                                                      true,
                                                                                      null,
                                                                                      "Clave",
                                                                                      0,
                                                                                      "",
                                                                                      false,
                                                                                      "",
                                                                                      "",
                                                                                      null,
                                                                                      "");
                                                              };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
                                                        {
                                                            sbg.FiltrarBusqueda(a.Key,
                                                                                typeof(Proveedor),
                                                                                txtFiltroProveedor,
                                                                                true,
                                                                                null,
                                                                                "Clave",
                                                                                0,
                                                                                "",
                                                                                false,
                                                                                "",
                                                                                "",
                                                                                null,
                                                                                "");
                                                        };
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
                                                       {
                                                           sbg.FiltrarBusqueda(a.Key,
                                                                               typeof(ArticuloServicio),
                                                                               txtFiltroArticulo,
                                                                               true,
                                                                               null,
                                                                               "Clave",
                                                                               0,
                                                                               "",
                                                                               false,
                                                                               "",
                                                                               "",
                                                                               null,
                                                                               "");
                                                       };
            txtFiltroComprador.CajaTexto_KeyDown += (s, a) =>
                                                        {
                                                            sbg.FiltrarBusqueda(a.Key,
                                                                                typeof(Usuario),
                                                                                txtFiltroComprador,
                                                                                true,
                                                                                null,
                                                                                "Clave",
                                                                                0,
                                                                                "",
                                                                                false,
                                                                                "",
                                                                                "",
                                                                                null,
                                                                                "");
                                                        };
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) =>
                                                        {
                                                            sbg.FiltrarBusqueda(a.Key,
                                                                                typeof(CategoriaArticulo),
                                                                                txtFiltroCategoria,
                                                                                true,
                                                                                null,
                                                                                "Clave",
                                                                                0,
                                                                                "",
                                                                                false,
                                                                                "",
                                                                                "",
                                                                                null,
                                                                                "");
                                                        };

            // The lines filter is made visible here. ImprimirReporte reads its text, so this box
            // needs a value when the report is printed.
            txtFiltroLineas.Visibility = Visibility.Visible;
            PaginaBase.AyudaPagina = "Ayuda05-18-4Compras-PromedioCostosMensualesArticulos.htm";
        }

        /// <summary>
        /// A click while a request is still pending is dropped silently.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo)
                return;
            ImprimirReporte();
        }

        /// <summary>
        /// Only ids 1, 5 and 7 rename the report; any other choice keeps the current title. For
        /// example, choosing "Proveedor" (id 7) sets the title to "COMPRAS POR PROVEEDOR
        /// ANUALIZADO".
        /// </summary>
        void cboOrdenadoDespues_ElementoSeleccionado(object sender, EventArgs e)
        {
            switch (cboOrdenadoDespues.SelectedId)
            {
                case (1):
                    txtNombreReporte.Text = "COMPRAS POR COMPRADOR ANUALIZADO";
                    break;
                case (5):
                    txtNombreReporte.Text = "COMPRAS POR CUENTA DE COMPRAS ANUALIZADO";
                    break;
                case (7):
                    txtNombreReporte.Text = "COMPRAS POR PROVEEDOR ANUALIZADO";
                    break;
            }
        }

        /// <summary>
        /// Builds default settings first, then replaces them with the stored JSON when the file has
        /// content. It ends by rebuilding the combos.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string s = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var data = new rptComparativoMensual                                 
                                               {
                NombreReporte = "PROMEDIOS DE COSTOS MENSUALES DE ARTÍCULOS DE COMPRAS",
                Ordenado1 = 1,
                Ordenado2 = 1,
                Anio1 = DateTime.Today.Year,
            };

            // The defaults are bound first, so the form has a context even when the file is blank
            // or the JSON converts to null. The defaults are the report title, both orderings set
            // to 1 and the current year.
            LayoutRoot_Fuente.DataContext = data;

            if (s.Trim() != "")
            {
                data = (rptComparativoMensual)JsonManager.ConvertJsonToObject(typeof(rptComparativoMensual), s);
                if (data != null)
                {
                    // The deserialized object replaces the defaults entirely. Only the checkbox
                    // below is set by hand from it.
                    LayoutRoot_Fuente.DataContext = data;

                    chkSoloCantidadAdetalleporProducto.IsChecked= data.SoloCantidadADetalleProducto;
                }
            }
            CargarCombos();
        }

        /// <summary>
        /// Each call assigns fresh lists, so calling it again from CargarUltimosTecleados replaces
        /// the items instead of duplicating them. The ids given here are the values that the switch
        /// above and the request parameters use.
        /// </summary>
        private void CargarCombos()
        {
            cboOrdenadoPrimeroPor.ItemsSource = new ListaConsultaGenerica();
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");

            cboOrdenadoDespues.ItemsSource = new ListaConsultaGenerica();
            AgregarItemCombo(cboOrdenadoDespues, 1, "Comprador");
            AgregarItemCombo(cboOrdenadoDespues, 2, "Comprador - Categoría");
            AgregarItemCombo(cboOrdenadoDespues, 3, "Categoría");
            AgregarItemCombo(cboOrdenadoDespues, 4, "Sucursal");
            AgregarItemCombo(cboOrdenadoDespues, 5, "Cuenta de Compra");
            AgregarItemCombo(cboOrdenadoDespues, 6, "Cuenta de Compra - Orden");
            AgregarItemCombo(cboOrdenadoDespues, 7, "Proveedor");
            AgregarItemCombo(cboOrdenadoDespues, 8, "Comprador - Sucursal - Cuenta de Compra");
            AgregarItemCombo(cboOrdenadoDespues, 9, "Comprador - Proveedor- Producto");
            AgregarItemCombo(cboOrdenadoDespues, 10, "Línea - Producto");
            AgregarItemCombo(cboOrdenadoDespues, 11, "Comprador - Proveedor - Línea - Producto");
        }
        /// <summary>
        /// Validates the year, fills in default months, splits the filters into two where
        /// fragments, and sends them with the ordering, year, lines and title to the Compras
        /// endpoint. The response handler does the rest.
        /// </summary>
        private void ImprimirReporte()
        {
            // The year is required: an empty value or "0" shows an alert, refocuses the year box,
            // and returns before _imprimiendo is set.
            if (string.IsNullOrEmpty(txtAnio1.Text) || txtAnio1.Text == "0")
            {
                CajaAlerta.Mostrar("Debe de indicar el año", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar,
                             (rs, ra) => txtAnio1.Foco(5), "");
                return;
            }
            var servicios = new ServiciosImpresionGenerica();


            // Leaving the months blank means all twelve. The list is written back into the text
            // box before it is sent as "meses".
            if (string.IsNullOrEmpty(txtMes1.Text))
            {
                txtMes1.Text = "1,2,3,4,5,6,7,8,9,10,11,12";
            }
            

            // Only these four boxes go through ObtenerFiltros into the main where. The voucher
            // type, supplier and buyer filters go into wheredetalle below instead.
            List<object> ctrlsFiltros = new List<object>();
            ctrlsFiltros.Add(txtFiltroEmpresa);
            ctrlsFiltros.Add(txtFiltroSucursal);
            ctrlsFiltros.Add(txtFiltroArticulo);
            ctrlsFiltros.Add(txtFiltroCategoria);

            // Each non-empty box adds an IN clause on its key with the text used verbatim; an
            // empty box adds one space. For example, supplier "10,20" alone gives "  and p.clave
            // in(10,20)  ", with the leading and trailing spaces coming from the two empty boxes.
            string wheredetalle = (!String.IsNullOrEmpty(txtFiltroTipoComprobante.Text)   ? " and tc.clave in(" + txtFiltroTipoComprobante.Text + ")" : " ") +
                                       (!String.IsNullOrEmpty(txtFiltroProveedor.Text)    ? " and p.clave in(" + txtFiltroProveedor.Text + ")" : " ") +
                                       (!String.IsNullOrEmpty(txtFiltroComprador.Text)    ? " and comp.clave in(" + txtFiltroComprador.Text + ")" : " ");

            // Set before the filters and lines are built, so a later exception in this method
            // would leave the flag set.
            _imprimiendo = true;
            string where = "";
            string wherecliente = "";
            servicios.ObtenerFiltros(out where, out wherecliente, "", "", "", ctrlsFiltros, 
                                     false, "",
                                     "", false, 0,
                                     "", false, false, false);

            // Every lowercase "from" in the returned where is replaced by a space before it is
            // sent.
            if (!string.IsNullOrEmpty(where))
            {
                where = where.Replace("from", " ");
            }
            string lineas = "";
            // Takes exactly the first five characters of the lines box, joined by "~". For
            // example, "ABCDE" gives "A~B~C~D~E", and characters after the fifth are not sent.
            lineas = txtFiltroLineas.Text[0] + "~" +
                            txtFiltroLineas.Text[1] + "~" +
                            txtFiltroLineas.Text[2] + "~" +
                            txtFiltroLineas.Text[3] + "~" +
                            txtFiltroLineas.Text[4];

            // The busy indicator stays on until the response handler clears it.
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Compras/PromediosCostosMensualesArticuloCompra",
                Params =
                    new Dictionary<string, object>
                                                        {
                                                            {"where", where},
                                                            {"titulo", txtNombreReporte.Text},
                                                            {"ordenado", cboOrdenadoPrimeroPor.SelectedId},
                                                            {"ordenadoDespues", cboOrdenadoDespues.SelectedId},
                                                            {"anio",txtAnio1.Text},  
                                                            {"lineas",lineas},
                                                            {"meses",txtMes1.Text},  
                                                            {"wheredetalle", wheredetalle}
                                                        },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // On response, the guard and busy indicator are cleared and the report viewer
                    // is opened. The handler does not inspect the response content first.
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    // What is saved is whatever the bound object holds now, including edits made
                    // through bindings. Blank months therefore come back as the twelve-month list
                    // on the next visit if that box is bound.
                    var cfg = (rptComparativoMensual)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(cfg), _nombreArchivoUltimosTecleados);
                }
            }.Request();
        }

        #endregion

        /// <summary>
        /// Creates the list when the combo has none, then appends an entry whose Clave, Nombre and
        /// ClaveNombre all carry the same display text. The cast requires any existing ItemsSource
        /// to be a ListaConsultaGenerica.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
                                                             {
                                                                 Id = id,
                                                                 Clave = nombre,
                                                                 Nombre = nombre,
                                                                 ClaveNombre = nombre
                                                             });
        }
    }
}
