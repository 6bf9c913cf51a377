/*
 * Drives a screen that sends the parameters for a sales comparison between a previous and a
 * current date period to the server, then opens the report viewer. On first load it hooks the
 * parent page's print button, fills the ordering combo and the default dates, and restores the
 * last-used inputs from isolated storage into the data context of LayoutRoot_Fuente. Printing
 * turns the filter boxes into a filter string, packs thirteen positional string parameters and
 * posts them to Ventas/GuardarParametrosComparativoVentas. When the response arrives, the current
 * data context is written back to the same storage file so the next load restores it. Each filter
 * text box opens a generic catalog search on key press.
 */
using System;
using System.Collections.Generic;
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

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class ComparativoDeVentas : PaginaBase
    {
        /// <summary>
        /// Placeholder bar; on first load it is replaced by the parent page's own button bar when a
        /// parent is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated-storage file name shared by the save after printing and by CargarUltimoTeclado,
        /// so inputs carry over between sessions only while both use this name.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "Ventas_rptComparativoVentas.txt";
        /// <summary>
        /// Set while a print request is in flight so repeated clicks do not send duplicate
        /// requests; it is cleared only inside the response callback, 1300 ms after the response
        /// arrives.
        /// </summary>
        bool _isPrinting;
        /// <summary>
        /// Loaded can fire more than once for the same control; this flag limits the setup in
        /// VentasNetas_Loaded to the first time, so the print handler is attached once.
        /// </summary>
        bool _loaded;

        /// <summary>
        /// Searches for the nearest PaginaBase ancestor on every access and can return null, which
        /// VentasNetas_Loaded checks before using it.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        public ComparativoDeVentas()
        {
            InitializeComponent();
            _loaded = false;
            // Default for the record-count filter, sent to the server as parameter index 9 when
            // printing.
            txtFiltroNoRegistro.Text = "10";
            this.Loaded += new RoutedEventHandler(VentasNetas_Loaded);

            // This single search service instance is captured by all the key-down handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();


            // The exclusion box searches the Cliente catalog, the same type as txtFiltroCliente.
            txtFiltroExcluir.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroExcluir, true); });
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); });
            txtFiltroTipoComprobante.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true); });
            txtFiltroSerie.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                // The series search is narrowed by a filter string whose Venta.Empresa.Clave and
                // Venta.Sucursal.Clave prefixes are rewritten to obj., and the result is passed as
                // the extra condition of the SerieFolioDocumento search; only empresaSQL is used
                // and sucursalSQL is discarded.
                string empresaSQL, sucursalSQL;
                IList<object> controlesFiltrados = new List<object>();
                new ServiciosImpresionGenerica().ObtenerFiltros(out empresaSQL, out sucursalSQL, "rptDiarioCompras", "", "", controlesFiltrados, true);
                empresaSQL = empresaSQL.Replace("Venta.Empresa.Clave", "obj.Empresa.Clave");
                empresaSQL = empresaSQL.Replace("Venta.Sucursal.Clave", "obj.Sucursal.Clave");
                sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtFiltroSerie, false, new EventHandler((aa, ss) => { }), "Serie", 0, empresaSQL);
            });
            txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true); });
            txtFiltroVendedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true); });
            txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true); });
            txtCategoria.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtCategoria, true); });

            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);
            // Only the previous-period pickers are validated; cfFechaDesde2 and cfFechaHasta2 get
            // no handler here.
            cfFechaDesde.FechaSeleccionada += new EventHandler((s, a) => { ValidaFecha(); });
            cfFechaHasta.FechaSeleccionada += new EventHandler((s, a) => { ValidaFecha(); });
        }

        #region "VentasNetas_Loaded"

        /// <summary>
        /// Keeps the report title in step with the chosen ordering. Ids 1 to 6 match the options
        /// built in cargarCombos, and any other Id leaves the current title untouched; selecting Id
        /// 4, for example, sets the article-by-amount decrease title.
        /// </summary>
        private void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            switch (cboOrdenadoPrimeroPor.SelectedId)
            {
                case 1:
                    txtNombreReporte.Text = "COMPARATIVO DE VENTAS DE CLIENTES CON MAYOR INCREMENTO";
                    break;
                case 2:
                    txtNombreReporte.Text = "COMPARATIVO DE VENTAS DE CLIENTES CON MAYOR DECREMENTO";
                    break;
                case 3:
                    txtNombreReporte.Text = "COMPARATIVO DE VENTAS DE ARTÍCULO POR IMPORTE - INCREMENTO";
                    break;
                case 4:
                    txtNombreReporte.Text = "COMPARATIVO DE VENTAS DE ARTÍCULO POR IMPORTE - DECREMENTO";
                    break;
                case 5:
                    txtNombreReporte.Text = "COMPARATIVO DE VENTAS DE ARTÍCULO POR UNIDAD - INCREMENTO";
                    break;
                case 6:
                    txtNombreReporte.Text = "COMPARATIVO DE VENTAS DE ARTÍCULO POR UNIDAD - DECREMENTO";
                    break;
                default:
                    break;
            }
        }

        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The order of steps matters: CargarDatosIniciales fills the combo and defaults before
        /// CargarUltimoTeclado sets the data context. The print control is then handed
        /// LayoutRoot_Fuente, so it works on the same data context that is saved after printing.
        /// </summary>
        void VentasNetas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Without a parent page the print handler is never attached and no page title is
                // set.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Comparativo de VENTAS por periodos";
                    PaginaBase.AyudaPagina = "Ayuda02-28-2Ventas-VentasXPeriodo.htm";
                }

                CargarDatosIniciales();
                CargarUltimoTeclado();

                this.ctrlPredefinidoImp.NombrePantalla = "ComparativoVenta";
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;

                this.ctrlPredefinidoImp.TipoUI = typeof(rptComparativoVenta);
                this.txtNombreReporte.Foco(400);

                _loaded = true;
            }
        }


        /// <summary>
        /// Reads Fecha.Value on all four date pickers, so each must hold a value when printing
        /// starts.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_isPrinting == false)
            {
                _isPrinting = true;
                string EmpresaSQL = string.Empty;
                string SucursalSQL = string.Empty;
                // These controls feed ObtenerFiltros, which returns the combined filter in
                // EmpresaSQL; SucursalSQL is filled but not sent.
                IList<object> controlesFiltrados = new List<object>();
                controlesFiltrados.Add(txtFiltroEmpresa);
                controlesFiltrados.Add(txtFiltroSucursal);
                controlesFiltrados.Add(txtFiltroTipoComprobante);
                controlesFiltrados.Add(txtFiltroCliente);
                controlesFiltrados.Add(txtFiltroVendedor);
                controlesFiltrados.Add(txtFiltroArticulo);
                controlesFiltrados.Add(txtCategoria);
               controlesFiltrados.Add(txtFiltroSerie);

                ServiciosImpresionGenerica sigd = new ServiciosImpresionGenerica();
                sigd.ObtenerFiltros(out EmpresaSQL, out SucursalSQL, "Compra Neta", "", "", controlesFiltrados, true);
                
                string txtNombreReporteVenta = this.txtNombreReporte.Text.ToUpper();

                string valorOrdenado1, periodo1, periodo2;

                // SelectedItem is cast to ConsultaGenerica, so an item must be selected; its Id (1
                // to 6) is sent as the ordering parameter.
                valorOrdenado1 = ((ConsultaGenerica)this.cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                periodo1 = "Periodo Anterior: " + sigd.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha);
                periodo2 = "Periodo Actual: " + sigd.ObtenerRangoFechas(this.cfFechaDesde2.Fecha, this.cfFechaHasta2.Fecha);
                
                // The server reads these by position: 0 the upper-case title, 1 and 2 the previous
                // period's from and to, 3 and 4 the current period's from and to (all dd/MM/yyyy),
                // 5 empty, 6 the ordering Id, 7 the filter string, 8 empty, 9 the record count, 10
                // and 11 the period labels, and 12 the exclusion text.
                string[] param = { txtNombreReporteVenta, this.cfFechaDesde.Fecha.Value.ToString("dd/MM/yyyy"), this.cfFechaHasta.Fecha.Value.ToString("dd/MM/yyyy"),
                                     this.cfFechaDesde2.Fecha.Value.ToString("dd/MM/yyyy"), this.cfFechaHasta2.Fecha.Value.ToString("dd/MM/yyyy"), 
                                     "", valorOrdenado1, EmpresaSQL, "",this.txtFiltroNoRegistro.Text, 
                                     periodo1, periodo2, this.txtFiltroExcluir.Text };
                busy_Ventas_Netas.IsBusy = true;
                AjaxRequest ajx = new AjaxRequest();
                ajx.Uri = "Ventas/GuardarParametrosComparativoVentas";
                ajx.Params = new Dictionary<string, object> { { "parametrosSL", param } };
                ajx.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The response body is not inspected: any completed request opens the viewer
                    // and saves the inputs.
                    Tools.AbrirVisualizadorReporte(true);

                    // The data context set by CargarUltimoTeclado is serialized to JSON here so
                    // the next load can restore it.
                    rptComparativoVenta ie = (rptComparativoVenta)this.LayoutRoot_Fuente.DataContext;

                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ie), _nombreArchivoUltimosTecleados);

                    // The busy indicator and the print guard are released 1300 ms later, so clicks
                    // during that interval are still ignored.
                    Tools.TimerUnaSolaVez(1300, new EventHandler((sr, ars) =>
                    {
                        this.busy_Ventas_Netas.IsBusy = false;
                        _isPrinting = false;
                    }));
                });
                ajx.Request();
            }
        }

        #endregion


        /// <summary>
        /// Resets the screen to defaults. All four dates become today with no time, and both the
        /// title and the combo selection point to option 1. It runs at load and again from
        /// ObtenerNuevoUltimoTecleado.
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = Convert.ToDateTime(Tools.ConvertirFechaSinHora(DateTime.Now));
            cfFechaHasta.Fecha = Convert.ToDateTime(Tools.ConvertirFechaSinHora(DateTime.Now));
            cfFechaDesde2.Fecha = Convert.ToDateTime(Tools.ConvertirFechaSinHora(DateTime.Now));
            cfFechaHasta2.Fecha = Convert.ToDateTime(Tools.ConvertirFechaSinHora(DateTime.Now));
            txtNombreReporte.Text = "COMPARATIVO DE VENTAS DE CLIENTES CON MAYOR INCREMENTO";
            cboOrdenadoPrimeroPor.SelectedId = 1;

        }

        /// <summary>
        /// Checks only that the previous period's start is not after its end, and does nothing when
        /// either date is null. On a bad range it sets CancelarNavegacion on the end picker, shows
        /// an alert, and returns focus to the start picker once Aceptar is pressed.
        /// </summary>
        void ValidaFecha()
        {
            //Validacion de fechas
            if (cfFechaDesde.Fecha != null && cfFechaHasta.Fecha != null)
            {
                if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                {
                    cfFechaHasta.CancelarNavegacion = true;
                    CajaAlerta.Mostrar("Rango de Fechas Incorrecto, Fecha final menor que fecha inicial",
                                               enumTipoAlerta.Informacion,
                                               enumTipoSecuenciaBotones.Aceptar,
                                               new EventHandler((ss, aa) => { cfFechaDesde.Foco(0); }));
                }
            }
        }

        /// <summary>
        /// Builds the six ordering options, whose Ids 1 to 6 match the cases in
        /// cboOrdenadoPrimeroPor_ElementoSeleccionado. The list is assigned as ItemsSource after
        /// the fourth option and again after the sixth, so the combo ends up showing all six.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica listaTiposOrdenadoPrimero = new ListaConsultaGenerica();

            listaTiposOrdenadoPrimero = new ListaConsultaGenerica();

            listaTiposOrdenadoPrimero.Add(new ConsultaGenerica { Id = 1, Clave = "Con Mayor Incremento", Nombre = "Con Mayor Incremento", ClaveNombre = "Con Mayor Incremento" });
            listaTiposOrdenadoPrimero.Add(new ConsultaGenerica { Id = 2, Clave = "Con Mayor Decremento", Nombre = "Con Mayor Decremento", ClaveNombre = "Con Mayor Decremento" });
            listaTiposOrdenadoPrimero.Add(new ConsultaGenerica { Id = 3, Clave = "Artículo por Importe Mayor Incremento", Nombre = "Artículo por Importe Mayor Incremento", ClaveNombre = "Artículo por Importe Mayor Incremento" });
            listaTiposOrdenadoPrimero.Add(new ConsultaGenerica { Id = 4, Clave = "Artículo por Importe Mayor Decremento", Nombre = "Artículo por Importe Mayor Decremento", ClaveNombre = "Artículo por Importe Mayor Decremento" });

            cboOrdenadoPrimeroPor.ItemsSource = listaTiposOrdenadoPrimero;

            listaTiposOrdenadoPrimero.Add(new ConsultaGenerica { Id = 5, Clave = "Artículo por Unidad Mayor Incremento", Nombre = "Artículo por Unidad Mayor Incremento", ClaveNombre = "Artículo por Unidad Mayor Incremento" });
            listaTiposOrdenadoPrimero.Add(new ConsultaGenerica { Id = 6, Clave = "Artículo por Unidad Mayor Decremento", Nombre = "Artículo por Unidad Mayor Decremento", ClaveNombre = "Artículo por Unidad Mayor Decremento" });

            cboOrdenadoPrimeroPor.ItemsSource = listaTiposOrdenadoPrimero;
        }

        /// <summary>
        /// Enables txtFiltroLinea1 through txtFiltroLinea{lineasSubLineas}, then clears and
        /// disables the remaining boxes up to txtFiltroLinea5. For example, 2 enables boxes 1 and 2
        /// and clears 3, 4 and 5; 0 disables all five, and 5 enables all five. Each named box must
        /// exist, because the FindName result is cast and used directly.
        /// </summary>
        void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < (lineasSubLineas + 1); i++)
            {
                CajaTexto txtFiltroLinea = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtFiltroLinea.Habilitar = true;
            }
            for (int i = (lineasSubLineas + 1); i < 6; i++)
            {
                CajaTexto txtFiltroLinea = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txtFiltroLinea.Text=string.Empty;
                txtFiltroLinea.Habilitar = false;
            }
        }
        #region Ultimo tecleado
        /// <summary>
        /// Restores the last-used inputs into LayoutRoot_Fuente.DataContext. If the file is empty,
        /// or its contents fail to deserialize, a new object filled by ObtenerNuevoUltimoTecleado
        /// is used instead; the file is read a second time for deserialization.
        /// </summary>
        void CargarUltimoTeclado()
        {
            string ut = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptComparativoVenta ultimosTecleados = new rptComparativoVenta();
            if (ut != "")
            {
                try
                {
                    ultimosTecleados = (rptComparativoVenta)JsonManager.ConvertJsonToObject(typeof(rptComparativoVenta), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));

                }
                catch
                {
                    ultimosTecleados = new rptComparativoVenta();
                    ObtenerNuevoUltimoTecleado(ultimosTecleados);
                }
            }
            else
            {
                ObtenerNuevoUltimoTecleado(ultimosTecleados);
            }

            LayoutRoot_Fuente.DataContext = ultimosTecleados;
        }

        /// <summary>
        /// Fills the given object with defaults: four dates set to today with no time,
        /// CboAcumulado, Contenido and Ordenado1 set to 1, and the option-1 title. It then calls
        /// CargarDatosIniciales, which resets the on-screen controls again.
        /// </summary>
        void ObtenerNuevoUltimoTecleado(rptComparativoVenta ultimosTecleados)
        {
            ultimosTecleados.PeriodoInicio = Convert.ToDateTime(Tools.ConvertirFechaSinHora(DateTime.Now));
            ultimosTecleados.PeriodoFin = Convert.ToDateTime(Tools.ConvertirFechaSinHora(DateTime.Now));
            ultimosTecleados.AcumuladoInicio = Convert.ToDateTime(Tools.ConvertirFechaSinHora(DateTime.Now));
            ultimosTecleados.AcumuladoFin = Convert.ToDateTime(Tools.ConvertirFechaSinHora(DateTime.Now));
            ultimosTecleados.CboAcumulado = 1;
            ultimosTecleados.Contenido = 1;
            ultimosTecleados.Ordenado1 = 1;
            ultimosTecleados.NombreReporte = "COMPARATIVO DE VENTAS DE CLIENTES CON MAYOR INCREMENTO";
            CargarDatosIniciales();
        }
        #endregion

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {


        }




    }
}
