/*
 * Runs a purchase-comparison report screen. Once it is hosted in a parent page, it hooks its print
 * handler to that page's button bar, fills the ordering combo and the date pickers, and binds the
 * values saved from the last run (or fresh defaults) as the DataContext of LayoutRoot_Fuente.
 * Printing reads the filters, both date periods and the chosen ordering into a fixed-position
 * string array and posts it to the server. On the reply it opens the report viewer and saves the
 * current DataContext back to isolated storage for the next visit. The _loaded and _isPrinting
 * flags stop first loading and printing from running twice.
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
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ComparativoDeCompras : PaginaBase
    {
        /// <summary>
        /// Controla la carga de información por primera vez
        /// no se hace en el constructor para evitar que se dispare al ocultar y 
        /// mostrar de nuevo la pantalla.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Starts as a new bar and is replaced by the parent page's bar in VentasNetas_Loaded when
        /// a parent page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// CargarUltimoTeclado reads this storage file and the print response writes it, so the
        /// last entered values round-trip only while both use this same name.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Compras_rptComparativoCompras.txt";

        public ComparativoDeCompras()
        {
            // Carga valores por default controles
            InitializeComponent();

            #region EventHandler
            
            _loaded = false;

            // Default record count; this text is sent unchanged as position 9 of the print
            // parameter array.
            txtFiltroNoRegistro.Text = "10";
            // The first data load runs from Loaded rather than here, guarded by _loaded.
            this.Loaded += new RoutedEventHandler(VentasNetas_Loaded);


            // Every key-down lambda below shares this one search service, passing the key, the
            // entity type to search, the box itself and "Clave"; txtFiltroExcluir and
            // txtFiltroCliente both search Proveedor.
            ServiciosBusquedaGenerica servicioBusqueda = new ServiciosBusquedaGenerica();
            txtFiltroExcluir.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroExcluir, true, null, "Clave");
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null, "Clave");
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true, null, "Clave");
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteCompra), txtFiltroTipoComprobante, true, null, "Clave");
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroCliente, true, null, "Clave");
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroVendedor, true, null, "Clave");
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo, true, null, "Clave");
            txtCategoria.CajaTexto_KeyDown += (s, a) => servicioBusqueda.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CategoriaArticulo), txtCategoria, true, null, "Clave");
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);

            // Only the first period's pickers run ValidaFecha on selection; cfFechaDesde2 and
            // cfFechaHasta2 get no such hook here.
            cfFechaDesde.FechaSeleccionada += (s, a) =>
                    ValidaFecha();

            cfFechaHasta.FechaSeleccionada += (s, a) =>
                    ValidaFecha();


            cfFechaHasta.CambioSeleccion +=
                (s, a) => 
                    { if (cfFechaHasta.Fecha != null & cfFechaDesde.Fecha != null) { } };


            cfFechaDesde.CambioSeleccion +=
                (s, a) =>
                { if (cfFechaHasta.Fecha != null & cfFechaDesde.Fecha != null) { } };
            
                  #endregion
            
             

        }

        /// <summary>
        /// Turns the combo's SelectedId into the report title in txtNombreReporte; Ids 1 to 6 match
        /// the items built in cargarCombos, and any other Id leaves the title unchanged. Example:
        /// choosing Id 4 sets the title for articles by amount with decrease.
        /// </summary>
        void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            switch (cboOrdenadoPrimeroPor.SelectedId)
            {
                case 1:
                    txtNombreReporte.Text = "COMPARATIVO DE COMPRAS DE PROVEEDORES CON MAYOR INCREMENTO";
                    break;
                case 2:
                    txtNombreReporte.Text = "COMPARATIVO DE COMPRAS DE PROVEEDORES CON MAYOR DECREMENTO";
                    break;
                case 3:
                    txtNombreReporte.Text = "COMPARATIVO DE COMPRAS DE ARTÍCULO POR IMPORTE - INCREMENTO";
                    break;
                case 4:
                    txtNombreReporte.Text = "COMPARATIVO DE COMPRAS DE ARTÍCULO POR IMPORTE - DECREMENTO";
                    break;
                case 5:
                    txtNombreReporte.Text = "COMPARATIVO DE COMPRAS DE ARTÍCULO POR UNIDAD - INCREMENTO";
                    break;
                case 6:
                    txtNombreReporte.Text = "COMPARATIVO DE COMPRAS DE ARTÍCULO POR UNIDAD - DECREMENTO";
                    break;

            }
        }

        void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Pagina base para acceso a los controles de la pantalla principal
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                // Evaluated on every access through AdministradorPersistencia.ObtenerPadre and
                // cast to PaginaBase, so VentasNetas_Loaded repeats the lookup for each use; the
                // result can be null, which that handler checks.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        #region Métodos y Eventos de la ventana

        private void VentasNetas_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs only on the first Loaded, so hiding and showing the screen again neither
            // reattaches the print handler nor resets the fields.
            if (!_loaded)
            {
                // With no parent page, no print handler is attached, but the defaults and the
                // saved values still load.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Comparativo de COMPRAS por periodos";
                    PaginaBase.AyudaPagina = "Ayuda05-18-2Compras-ComprasXPeriodos.htm";
                }

                // CargarDatosIniciales first puts defaults in the controls; CargarUltimoTeclado
                // then assigns the saved or fresh rptComparativoVenta as LayoutRoot_Fuente's
                // DataContext.
                CargarDatosIniciales();
                this.CargarUltimoTeclado();
                // The predefined-print control gets the screen name, the same LayoutRoot_Fuente
                // and the rptComparativoVenta type that the DataContext uses.
                this.ctrlPredefinidoImp.NombrePantalla = "ComparativoCompra";
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptComparativoVenta);


                txtNombreReporte.Foco(400);
                _loaded = true;
            }
        }

        /// <summary>
        /// Blocks a second print from repeated clicks; it is cleared only inside the timer started
        /// by the response handler.
        /// </summary>
        private bool _isPrinting = false;
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!_isPrinting)
            {
                _isPrinting = true;
                string filtroEmpresaNombre = string.Empty;
                string filtroSucursalNombre = string.Empty;
                // ObtenerFiltros receives these seven boxes and returns company and branch
                // descriptions through out parameters; only the company one reaches the array.
                // txtFiltroExcluir is not in this list, and its raw text is sent as the last
                // parameter.
                List<object> controlesABuscar = new System.Collections.Generic.List<object>();
                controlesABuscar.Add(txtFiltroEmpresa);
                controlesABuscar.Add(txtFiltroSucursal);
                controlesABuscar.Add(txtFiltroTipoComprobante);
                controlesABuscar.Add(txtFiltroCliente);
                controlesABuscar.Add(txtFiltroVendedor);
                controlesABuscar.Add(txtFiltroArticulo);
                controlesABuscar.Add(txtCategoria);

                ServiciosImpresionGenerica servImpresionGenerica = new ServiciosImpresionGenerica();
                servImpresionGenerica.ObtenerFiltros(out filtroEmpresaNombre, out filtroSucursalNombre, "Compra Neta", "", "", controlesABuscar, true, "", "", false, 0, "", false, false, false);
                string nombreDelReporte = txtNombreReporte.Text.ToUpper();
                // SelectedItem is cast to ConsultaGenerica and its Id (1 to 6) is sent as text at
                // position 6.
                int ordenado = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                string ddOrdenado1 = ordenado.ToString();
                string ddOrdenado2 = string.Empty;

                // The unsuffixed picker pair is labelled the previous period and the pair ending
                // in 2 the current one; ObtenerRangoFechas formats each range after its label.
                string periodoAnterior = "Periodo Anterior: " + servImpresionGenerica.ObtenerRangoFechas((DateTime?)cfFechaDesde.Fecha, (DateTime?)cfFechaHasta.Fecha, 0, false);
                string periodoActual = "Periodo Actual: " + servImpresionGenerica.ObtenerRangoFechas((DateTime?)cfFechaDesde2.Fecha, (DateTime?)cfFechaHasta2.Fecha, 0, false);

                // The server reads these 13 entries by position: title, the four dates as
                // dd/MM/yyyy (two-digit day first), an empty entry, the ordering Id, the company
                // filter, an empty entry, the record count, both period labels and the exclusion
                // text. The .Value calls require all four dates to be set, and
                // CargarDatosIniciales sets them to today.
                string[] arrayParametros = { nombreDelReporte,
                    cfFechaDesde.Fecha.Value.ToString("dd/MM/yyyy"),
                    cfFechaHasta.Fecha.Value.ToString("dd/MM/yyyy"),
                    cfFechaDesde2.Fecha.Value.ToString("dd/MM/yyyy"),
                    cfFechaHasta2.Fecha.Value.ToString("dd/MM/yyyy"),  
                    "",             
                    ddOrdenado1,
                    filtroEmpresaNombre,
                    "",
                    txtFiltroNoRegistro.Text,
                    periodoAnterior,
                    periodoActual,
                    txtFiltroExcluir.Text
                    };

                // The busy indicator stays on until the delayed callback below turns it off.
                busy_Ventas_Netas.IsBusy = true;
                AjaxRequest rq = new AjaxRequest();
                rq.Uri = "Compras/GuardarParametrosComparativoCompras";
                rq.Params = new Dictionary<string, object>() { { "parametrosSL", arrayParametros } };
                // The handler does not inspect the reply. It opens the viewer, serializes the
                // current rptComparativoVenta DataContext to JSON and saves it under
                // _nombreArchivoUltimosTecleados, which CargarUltimoTeclado reads on the next
                // first load.
                rq.AjaxResponse += (s, a) =>
                {

                    Tools.AbrirVisualizadorReporte(true);
                    SuperADMINISTRADOR.UI.Core.rptComparativoVenta valoresReporte = (SuperADMINISTRADOR.UI.Core.rptComparativoVenta)LayoutRoot_Fuente.DataContext;

                    // Almacena los listados en el Storage
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(valoresReporte), _nombreArchivoUltimosTecleados);

                    // A further 1300 ms passes before the busy indicator and _isPrinting are
                    // cleared, so no new print can start during that time.
                    Tools.TimerUnaSolaVez(1300, (sr, ars) =>
                    {
                        busy_Ventas_Netas.IsBusy = false;
                        _isPrinting = false;
                    });
                };
                // Sent only after the response handler is attached, so the reply cannot arrive
                // without a handler.
                rq.Request();
            }
        }
        #endregion
        
        #region metodos

        /// <summary>
        /// Carga Datos a Controles
        /// </summary>
        private void CargarDatosIniciales() 
        {
            cargarCombos();
            // All four dates are set to today without a time, so both periods start as a
            // single-day range that passes ValidaFecha.
            cfFechaDesde.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            cfFechaHasta.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            cfFechaDesde2.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            cfFechaHasta2.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            txtNombreReporte.Text = "COMPARATIVO DE COMPRAS DE PROVEEDORES CON MAYOR INCREMENTO";
            // Id 1 matches the title set on the line above, which is also the title for case 1 in
            // the selection handler.
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }

        /// <summary>
        /// Checks only the first period. It acts only when both dates are set and the start is
        /// later than the end; then it cancels cfFechaHasta's navigation, shows a warning and moves
        /// focus to cfFechaDesde when the warning closes. Equal dates are allowed.
        /// </summary>
        private void ValidaFecha()
        {
            if (cfFechaDesde.Fecha != null)
            {
                if (cfFechaHasta.Fecha != null)
                {
                    //Inválida si la fecha inicial es mayor que la final
                    if (cfFechaDesde.Fecha.GetValueOrDefault() > cfFechaHasta.Fecha.GetValueOrDefault())
                    {
                        cfFechaHasta.CancelarNavegacion = true;
                        CajaAlerta.Mostrar("Rango de Fechas Incorrecto, Fecha final menor que fecha inicial",
                            enumTipoAlerta.Aviso,
                            callback: (ss, aa) => cfFechaDesde.Foco());

                    }
                }
            }
        }

        /// <summary>
        /// Builds a list with Ids 1 to 4 and binds it, then adds Ids 5 and 6 and binds it again, so
        /// the combo ends with six items whose Ids match the cases in
        /// cboOrdenadoPrimeroPor_ElementoSeleccionado.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lstCriteriaCertification = new ListaConsultaGenerica();

            //*************************************************************************
            //  Lista de Ordenado principal
            //*************************************************************************
            lstCriteriaCertification = new ListaConsultaGenerica()
                {
                    new ConsultaGenerica() { Id = 1, Clave = "Con Mayor Incremento", Nombre = "Con Mayor Incremento",ClaveNombre ="Con Mayor Incremento" },
                    new ConsultaGenerica() { Id = 2, Clave = "Con Mayor Decremento", Nombre = "Con Mayor Decremento",ClaveNombre ="Con Mayor Decremento" },
                    new ConsultaGenerica() { Id = 3, Clave = "Artículo por Importe Mayor Incremento", Nombre = "Artículo por Importe Mayor Incremento",ClaveNombre ="Artículo por Importe Mayor Incremento" },
                    new ConsultaGenerica() { Id = 4, Clave = "Artículo por Importe Mayor Decremento", Nombre = "Artículo por Importe Mayor Decremento",ClaveNombre ="Artículo por Importe Mayor Decremento" },
                };
            cboOrdenadoPrimeroPor.ItemsSource = lstCriteriaCertification;
            lstCriteriaCertification.Add(new ConsultaGenerica() { Id = 5, Clave = "Artículo por Unidad Mayor Incremento", Nombre = "Artículo por Unidad Mayor Incremento", ClaveNombre = "Artículo por Unidad Mayor Incremento" });
            lstCriteriaCertification.Add(new ConsultaGenerica() { Id = 6, Clave = "Artículo por Unidad Mayor Decremento", Nombre = "Artículo por Unidad Mayor Decremento", ClaveNombre = "Artículo por Unidad Mayor Decremento" });
            cboOrdenadoPrimeroPor.ItemsSource = lstCriteriaCertification;
        }

        /// <summary>
        /// Enables txtFiltroLinea1 through txtFiltroLineaN and clears and disables the rest up to
        /// 5. Example: 2 enables boxes 1 and 2 and clears and disables boxes 3, 4 and 5. FindName
        /// must find each of these names as a CajaTexto.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                VelleLio.Silverlight.Controls.CajaTexto textBox = (VelleLio.Silverlight.Controls.CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                textBox.Habilitar = true;
            }
            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                VelleLio.Silverlight.Controls.CajaTexto textBox = (VelleLio.Silverlight.Controls.CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                textBox.Text = string.Empty;
                textBox.Habilitar = false;
            }
        }

        /// <summary>
        /// Obtiene los valores de controles guardados en el almacenamiento local con los datos del último reporte generado o se inicializa desde cero
        /// </summary>
        private void CargarUltimoTeclado()
        {
            // When stored text is present it is deserialized; the conversion reads the file a
            // second time instead of reusing this string.
            string comparativoComprasJson = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            SuperADMINISTRADOR.UI.Core.rptComparativoVenta valoresReporte = new Core.rptComparativoVenta();
            if (comparativoComprasJson != "")
            {
                try
                {
                    valoresReporte = (SuperADMINISTRADOR.UI.Core.rptComparativoVenta)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptComparativoVenta), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    valoresReporte = new Core.rptComparativoVenta();
                    this.ObtenerNuevoUltimoTecleado(valoresReporte);
                }
            }
            else
            {
                this.ObtenerNuevoUltimoTecleado(valoresReporte);
            }

            // Every path ends here with a non-null rptComparativoVenta as the bound source.
            LayoutRoot_Fuente.DataContext = valoresReporte;
        }

        /// <summary>
        /// Fills the passed object in place: both date pairs set to today, CboAcumulado, Contenido
        /// and Ordenado1 set to 1, and the default title. It then calls CargarDatosIniciales again,
        /// so the control defaults are applied a second time after the call made in Loaded.
        /// </summary>
        private void ObtenerNuevoUltimoTecleado(SuperADMINISTRADOR.UI.Core.rptComparativoVenta ultimosTecleados)
        {
            ultimosTecleados.PeriodoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.PeriodoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.CboAcumulado = 1;
            ultimosTecleados.Contenido = 1;
            ultimosTecleados.Ordenado1 = 1;
            ultimosTecleados.NombreReporte = "COMPARATIVO DE COMPRAS DE PROVEEDORES CON MAYOR INCREMENTO";
            CargarDatosIniciales();
        }
        #endregion
    }
}
