/*
 * Popup that gathers options for a profit chart report, posts them to the server and then opens
 * the report viewer. On load it wires button, key and checkbox events, and restores the last used
 * options from isolated storage into the DataContext of LayoutRoot_Fuente. Imprimir is reached
 * from the print button or by moving forward out of the salesperson filter, and it turns the
 * filters and checkboxes into request parameters. The response handler opens the viewer and saves
 * the DataContext back, while the _imprimiendo flag holds off a second request until then.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Inventario.Graficas
{
    public partial class PopupGraficasUtilidad : Popup
    {
        /// <summary>
        /// Key of the isolated storage file holding the last used options as JSON; it is read in
        /// CargarUltimoTeclado and written after each answered print request.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_GRAFICA_UTILIDAD";

        /// <summary>
        /// Nearest ancestor of type PaginaBase, looked up on each access; callers check it for null
        /// before use.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Set from the start of Imprimir until the server response is handled; while it is set,
        /// further Imprimir calls return at once.
        /// </summary>
        bool _imprimiendo;

        public PopupGraficasUtilidad()
            : base()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupGraficasUtilidad_Loaded);
        }

        /// <summary>
        /// Runs on Loaded rather than in the constructor, so the named child controls exist and
        /// PaginaBase can be found among the ancestors.
        /// </summary>
        void PopupGraficasUtilidad_Loaded(object sender, RoutedEventArgs e)
        {
            bb.btnImprimir_onClick += (s, a) => Imprimir();
            txtFiltroVendedor.OnControlAdelante += (s, a) => Imprimir();

            // One search helper is shared by every filter box; FiltrarBusqueda receives the key,
            // the entity type to search and the box to fill.
            var sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            txtCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente);

            CargarUltimoTeclado();

            bb.MostrarBoton(enumTipoBoton.Vistas, false);
            bb.MostrarBoton(enumTipoBoton.Buscar, true);
            chkPastel.Foco();

            // The three chart type boxes act as one radio group: checking one clears the other
            // two, and clicking the checked one re-checks it, so a click never leaves all three
            // clear.
            chkPastel.Click += (s, a) =>
            {
                if (chkPastel.IsChecked)
                {
                    chkBarras.IsChecked = chkPuntos.IsChecked = false;
                }
                else
                {
                    chkPastel.IsChecked = true;
                }
            };

            chkBarras.Click += (s, a) =>
            {
                if (chkBarras.IsChecked)
                {
                    chkPastel.IsChecked = chkPuntos.IsChecked = false;
                }
                else
                {
                    chkBarras.IsChecked = true;
                }
            };

            chkPuntos.Click += (s, a) =>
            {
                if (chkPuntos.IsChecked)
                {
                    chkPastel.IsChecked = chkBarras.IsChecked = false;
                }
                else
                {
                    chkPuntos.IsChecked = true;
                }
            };

            // Same radio behaviour for the grouping choice among category, line and salesperson.
            chkCategoria.Click += (s, a) =>
            {
                if (chkCategoria.IsChecked)
                {
                    chkLinea.IsChecked = chkVendedor.IsChecked = false;
                }
                else
                {
                    chkCategoria.IsChecked = true;
                }
            };

            chkLinea.Click += (s, a) =>
            {
                if (chkLinea.IsChecked)
                {
                    chkCategoria.IsChecked = chkVendedor.IsChecked = false;
                }
                else
                {
                    chkLinea.IsChecked = true;
                }
            };

            chkVendedor.Click += (s, a) =>
            {
                if (chkVendedor.IsChecked)
                {
                    chkLinea.IsChecked = chkCategoria.IsChecked = false;
                }
                else
                {
                    chkVendedor.IsChecked = true;
                }
            };

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            txtCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente);
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria);
            // Only users matching the filter EsVendedor = 1 are offered in the salesperson box.
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, filtro: "EsVendedor = 1 ");

            // When the line filter control finishes loading, it takes its text from the restored
            // options, so it depends on CargarUltimoTeclado having already set the DataContext.
            txtFiltroLineas.TerminoCargar += (s, a) => txtFiltroLineas.Text = ((rptGraficaUtilidad)LayoutRoot_Fuente.DataContext).LineasFiltro;

            if (PaginaBase != null)
            {
                PaginaBase.AyudaPagina = "Ayuda04-18Inventarios-GraficaUtilidad.htm";
            }
        }

        void CargarUltimoTeclado()
        {
            // An empty string means there are no saved options yet, which selects the defaults
            // branch.
            var ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var datos = new rptGraficaUtilidad();
            if (ultimosTecleados != "")
            {
                datos = (rptGraficaUtilidad)JsonManager.ConvertJsonToObject(typeof(rptGraficaUtilidad), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                // Saved JSON without line filters gets five blank entries, one per line filter
                // box, the same as the defaults.
                if (datos.LineasFiltro == null)
                {
                    datos.LineasFiltro = new List<string>{ "", "", "", "", "" };
                }
            }
            else
            {
                // Defaults are today for both dates, the report title, a pie chart and grouping by
                // category.
                datos.FechaInicio = DateTime.Now;
                datos.FechaFin = DateTime.Now;
                datos.NombreReporte = "GRÁFICA DE UTILIDAD";
                datos.Pastel = true;
                datos.TCategoria = true;
                datos.LineasFiltro = new List<string>{ "", "", "", "", "" };
            }
            LayoutRoot_Fuente.DataContext = datos;
        }
        void Imprimir()
        {
            if (_imprimiendo) return;
            _imprimiendo = true;
            var sql = string.Empty;
            // Eight filter texts in fixed order: company, branch, category, then line filters one
            // to five.
            IList<string> lineas = new List<string>();
            lineas.Add(txtFiltroEmpresa.Text);
            lineas.Add(txtFiltroSucursal.Text);
            lineas.Add(txtFiltroCategoria.Text);
            lineas.Add(txtFiltroLineas.txtFiltroLinea1.Text);
            lineas.Add(txtFiltroLineas.txtFiltroLinea2.Text);
            lineas.Add(txtFiltroLineas.txtFiltroLinea3.Text);
            lineas.Add(txtFiltroLineas.txtFiltroLinea4.Text);
            lineas.Add(txtFiltroLineas.txtFiltroLinea5.Text);

            // Joined with commas and sent as sql; company 1, category 3 and the rest blank gives
            // 1,,3,,,,, so each position keeps its place even when empty.
            sql = string.Join(",", lineas.ToArray());
            ServiciosImpresionGenerica fis = new ServiciosImpresionGenerica();
            string rangoF = fis.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha);
            // Codes sent to the server: grouping 1 category, 2 line, 3 salesperson; chart 1 pie, 2
            // bars, 3 points.
            int agrup = chkCategoria.IsChecked ? 1 : chkLinea.IsChecked ? 2 : 3;
            int gra = chkPastel.IsChecked ? 1 : chkBarras.IsChecked ? 2 : 3;

            busy.IsBusy = true;

            // Both date pickers must hold a value, because Fecha.Value is read to format the
            // dd/MM/yyyy dates.
            var ajaxRequest = new AjaxRequest
            {
                Uri = "Inventarios/GuardarParametrosGraficaUtilidad",
                Params = new Dictionary<string, object>
                    { 
                        { "sql", sql}, 
                        { "agrupado" , agrup},
                        { "tipoGrafica" , gra},
                        { "rangoFecha" , rangoF},
                        { "titulo" , this.txtNombreReporte.Text},
                        { "fechaInicio" , this.cfFechaDesde.Fecha.Value.ToString("dd/MM/yyyy")},
                        { "fechaFin" , this.cfFechaHasta.Fecha.Value.ToString("dd/MM/yyyy")}
                    },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    var datos = (rptGraficaUtilidad)LayoutRoot_Fuente.DataContext;
                    // Copies the current line filter text into the options, then saves the whole
                    // object as JSON for the next load.
                    datos.LineasFiltro = txtFiltroLineas.Text;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datos), _nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
                }
            };

            ajaxRequest.Request();

        }

    }
}
