/*
 * Sets up and runs the article cost statistics report screen. The constructor hooks the filter
 * boxes to the generic search and reads optional pipe-separated parameters. The first Loaded event
 * does one-time setup: it links to the host page's print button and loads the saved or default
 * values. Any passed company and branch are applied last. On print, Imprimir sends the selected
 * options and filters as an 18-item string array in an Ajax request. When the response arrives, it
 * opens the report viewer and saves the form's DataContext as JSON so the next load starts from
 * those values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{ 
    public partial class ArticulosCostosEstadisticos : PaginaBase
    {
        /// <summary>
        /// Set at the end of the first Loaded pass, so a later Loaded event does not repeat the
        /// setup.
        /// </summary>
        private bool _cargoForma;
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Storage key written after each print response and read by CargarUltimoTeclado on the
        /// next load.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VSP_rptVLO.txt";
        /// <summary>
        /// Filled only by the constructor when parameters are passed; DesdeCapturaManual uses
        /// pEmpresa and pSucursal, then clears them.
        /// </summary>
        private int pEmpresa; private int pSucursal; private int pTipoSaldo;
        private DateTime? pFecha = null; private long pNumero;
        private string _mascaraCapturaClave = string.Empty;

        /// <summary>
        /// Looked up again on every access through AdministradorPersistencia.ObtenerPadre with
        /// typeof(PaginaBase); the Loaded handler checks it for null before using it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        public ArticulosCostosEstadisticos(string pParametros = "")
        {
            InitializeComponent();
  
            this.Loaded += new RoutedEventHandler(ArticulosCostosEstadisticos_Loaded);

            var sbg = new ServiciosBusquedaGenerica();
        
            // All four filter boxes share one ServiciosBusquedaGenerica instance, and each passes
            // its own entity type and the "Clave" field on every key press.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave"); 
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave"); 
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta, true, null, "Clave");
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null, "Clave"); 

            cboContenido.ElementoSeleccionado += cboContenido_ElementoSeleccionado;
            cboOrdenadoPrimeroPor.ElementoSeleccionado += cboOrdenadoPrimeroPor_ElementoSeleccionado;

            // Expects five '|'-separated fields in order: company, branch, balance type, date and
            // number. Fewer fields make GetValue throw IndexOutOfRangeException, and non-numeric
            // text makes Parse throw FormatException.
            if (pParametros.Length > 0)
            {
                var li = pParametros.Split('|');
                pEmpresa = Int32.Parse(li.GetValue(0).ToString());
                pSucursal = Int32.Parse(li.GetValue(1).ToString());
                pTipoSaldo = Int32.Parse(li.GetValue(2).ToString());
                pFecha = Convert.ToDateTime(li.GetValue(3).ToString());
                pNumero = Int64.Parse(li.GetValue(4).ToString());
            }
        }

        private void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
        }

        private void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
        }

        void ArticulosCostosEstadisticos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // Without a host page, the print button is never linked, so Imprimir cannot be
                // reached from the button bar.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Series y Pedimentos";
                    PaginaBase.AyudaPagina = "Ayuda04-20Inventarios-EstadisticosCostosArticulos.htm";
                }

                // Fills the combo lists and defaults first. CargarUltimoTeclado then replaces the
                // DataContext with the stored or default report object.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                _cargoForma = true;

                // Runs asynchronously. Until the callback runs, _mascaraCapturaClave keeps its
                // initial empty value, which txtFiltroArticulo_LostFocus would use.
                ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler((send, args) => 
                {
                    _mascaraCapturaClave = send.ToString();
                }));

                ctrlPredefinidoImp.NombrePantalla = "ArticulosCostosEstadisticos";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptArticulosCostosEstadisticos);

                // Removing a new delegate for the same method and target still unsubscribes,
                // because delegates compare equal by method and target.
                Loaded -= new RoutedEventHandler(ArticulosCostosEstadisticos_Loaded);

                // Runs last, so passed company, branch and date override the values loaded from
                // storage.
                DesdeCapturaManual();
            }
        }

        void Imprimir()
        {
            // The Id reads below cast and dereference each SelectedItem, so an empty selection is
            // first set to the first item.
            if (cboContenido.SelectedItem == null)
                cboContenido.SeleccionarPrimerItem();

            if (cboOrdenadoPrimeroPor.SelectedItem == null)
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();

            if (cboOrdenadoDespuesPor1.SelectedItem == null)
                cboOrdenadoDespuesPor1.SeleccionarPrimerItem();

            if (cboOrdenadoDespuesPor2.SelectedItem == null)
                cboOrdenadoDespuesPor2.SeleccionarPrimerItem();

            String pNombreFormas = String.Empty, pNombreColumnas = String.Empty;

            IList<Object> ccsSource = new List<Object>();
            ccsSource.Add(txtFiltroEmpresa);
            ccsSource.Add(txtFiltroSucursal);
            ccsSource.Add(txtFiltroCuenta);
            ccsSource.Add(txtFiltroArticulo);
    
            ServiciosImpresionGenerica ip = new ServiciosImpresionGenerica();
            // Gathers the names of the four filter controls into pNombreFormas; pNombreColumnas is
            // filled but not sent.
            ip.ObtenerFiltros(out pNombreFormas, out pNombreColumnas, "ArticulosCostosEstadisticos", "", "", ccsSource);

            String pTitulo = txtNombreReporte.Text.ToUpper();

            String pContenido, pOrdenadoDespuesPor2; 
            String pOrdenadoDespuesPor1, pOrdenadoPrimeroPor;
            String pSalroCuenta, pSaltoEmpresaSucursal, pParametrosAdicionalEnEncabezado;

            pContenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            pOrdenadoDespuesPor2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            pOrdenadoDespuesPor1 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            pOrdenadoPrimeroPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // IsChecked is a bool?, so ToString gives "True", "False", or an empty string when it
            // is unset.
            pSalroCuenta = chkSaltoCuenta.IsChecked.ToString();
            pSaltoEmpresaSucursal = chkSaltoEmpresaSucursal.IsChecked.ToString();
            pParametrosAdicionalEnEncabezado = ip.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
            // The server reads these by position. Index 0 is the title, 1 and 2 are the dates as
            // yyyyMMdd with no separators, and 3 to 8 are content, the three sort choices in
            // reverse order and the two break flags. Index 9 is the form names and 10 the
            // date-range caption. Indexes 11 to 13 are the three statistic thresholds, and 14 to
            // 17 are the company, branch, account and article filters. Both dates must be set,
            // because .Value on a null Fecha throws InvalidOperationException.
            String[] parametrosSL = new String[18] 
            {
                pTitulo, cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"), cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"), 
                 pContenido, pOrdenadoDespuesPor2, pOrdenadoDespuesPor1, pOrdenadoPrimeroPor, pSalroCuenta, pSaltoEmpresaSucursal, 
                pNombreFormas, pParametrosAdicionalEnEncabezado, txtFiltroMinimoBajoelPromedio.Text, txtFiltroMaximoSobreelPromedio.Text, txtFiltroPorcSobreDesvEstandar.Text, 
                txtFiltroEmpresa.Text, txtFiltroSucursal.Text, txtFiltroCuenta.Text, txtFiltroArticulo.Text
            };

            busy_Verificador_Movtos_Inventarios.IsBusy = true;

            VelleLio.Silverlight.Base.AjaxRequest proxy = new VelleLio.Silverlight.Base.AjaxRequest();
            proxy.Uri = "Inventarios/ObtenerListadeEstadisticosdeCostosPorArticulos";
            proxy.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };

            // Clears the busy indicator and saves the form values only when a response arrives. A
            // request that never answers leaves the indicator on and the stored values unchanged.
            proxy.AjaxResponse += (s, a) =>
            {
                busy_Verificador_Movtos_Inventarios.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);

                // The whole DataContext object is serialized, so any property bound to the form is
                // restored by CargarUltimoTeclado.
                var rep = (rptArticulosCostosEstadisticos)LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(rep), _nombreArchivoUltimosTecleados);
            };

            proxy.Request();
        }

        private void CargarDatosIniciales()
        {
            cargarCombos();
            // Both dates start at the current moment. When stored or default report values exist,
            // they are applied afterwards through the DataContext.
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS ORIGEN/SUBSECUENTE POR CUENTA";

            // Id 1 is the first entry of every list built in cargarCombos.
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }

        /// <summary>
        /// Builds four fixed two-item lists with Ids 1 and 2. Imprimir sends the chosen Id, not the
        /// text.
        /// </summary>
        void cargarCombos()
        {
            var lc = new ListaConsultaGenerica();
            lc.Add(new ConsultaGenerica { Id = 1, Clave = "Totales", Nombre = "Totales", ClaveNombre = "Totales" });
            lc.Add(new ConsultaGenerica { Id = 2, Clave = "Detalle", Nombre = "Detalle", ClaveNombre = "Detalle" });
            cboContenido.ItemsSource = lc;

            lc = new ListaConsultaGenerica();
            lc.Add(new ConsultaGenerica { Id = 1, Clave = "Linea - Artículo", Nombre = "Linea - Artículo", ClaveNombre = "Linea - Artículo" });
            lc.Add(new ConsultaGenerica { Id = 2, Clave = "Categoria - Artículo", Nombre = "Categoria - Artículo", ClaveNombre = "Categoria - Artículo" });
            cboOrdenadoPrimeroPor.ItemsSource = lc;

            lc = new ListaConsultaGenerica();
            lc.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            lc.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor1.ItemsSource = lc;

            lc = new ListaConsultaGenerica();
            lc.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lc.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor2.ItemsSource = lc;
        }

        void CargarUltimoTeclado()
        {
            var nArchivo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var rep = new rptArticulosCostosEstadisticos();

            // An empty file read means nothing was saved yet. A non-empty read is deserialized
            // with a second read of the same key.
            if (nArchivo != "")
            {
                rep = (rptArticulosCostosEstadisticos)JsonManager.ConvertJsonToObject(typeof(rptArticulosCostosEstadisticos),
                    IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // Default range runs from the first of the current month to the day number
                // returned by Tools.DiasXMes for that year and month.
                rep.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                rep.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                rep.Contenido = 1;
                rep.Ordenado1 = 1;
                rep.Ordenado2 = 1;
                rep.Ordenado3 = 1;
                rep.TipoPoliza = 1;
                rep.NombreReporte = "VERIFICADOR DE ESTADISTICOS DE COSTOS POR ARTICULO";
                rep.SaltoCuenta = false;
                rep.SaltoEmpresaSucursal = false;
                rep.AgruparFecha = false;
                // Resets combos, dates and title to the CargarDatosIniciales defaults before the
                // default object becomes the DataContext.
                CargarDatosIniciales();
            }

            LayoutRoot_Fuente.DataContext = rep;
        }

        private void DesdeCapturaManual()
        {
            // Applies only when both company and branch are non-zero. Both dates are set to the
            // single passed date, so the range covers one day.
            if (pEmpresa != 0 && pSucursal != 0)
            { 
                txtFiltroEmpresa.Text = pEmpresa.ToString();
                txtFiltroSucursal.Text = pSucursal.ToString();
                cfFechaDesde.Fecha = pFecha;
                cfFechaHasta.Fecha = pFecha;

                // Cleared so a later call does not overwrite the filters again.
                pEmpresa = 0; pSucursal = 0;
            }
        }

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed article key with the capture mask fetched during Loaded.
            this.txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(this.txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
    }
}
