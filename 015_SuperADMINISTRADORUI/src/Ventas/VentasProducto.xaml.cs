/*
 * Builds the parameter screen for the "Ventas por Producto" report, saves the parameters on the
 * server and then opens the report viewer. The constructor wires F2 lookups, keyboard navigation
 * and rules between controls. The Loaded handler runs its setup once: it fills the combos,
 * restores the last parameters from isolated storage, reads one global setting and hooks the
 * parent page's print button. The rptVentasProductosUI object held as
 * LayoutRoot_Fuente.DataContext is the shared state. The restore step replaces it, the
 * predefined-settings control reads and writes it, and MetodoImprimir fills it in place,
 * serializes it to JSON, posts it and, on success, saves the same JSON for the next visit.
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
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Server;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using Divelements.SilverlightTools;
using Lite.Library;
using SuperADMINISTRADOR.UI.ViewModels.Documentos;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Herramientas.AdministradorBD;
using SuperADMINISTRADOR.UI.Contabilidad;
using VelleLio.Silverlight.Controls.Exportacion;
using SuperADMINISTRADOR.UI.Archivos;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.UI.Client;
using SuperADMINISTRADOR.UI.Consultas;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class VentasProducto : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file that holds the last parameters as JSON. CargarUltimosTecleados
        /// reads it, and the success handler in MetodoImprimir writes it.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VentasProducto_rptVentasProducto.txt";

        /// <summary>
        /// Set while a save request is pending, so a second print click or a forward move from the
        /// last filter sends nothing. The success and error handlers of that request clear it.
        /// </summary>
        bool _imprimiendo;

        /// <summary>
        /// Makes the body of VentasProducto_Loaded run only on the first Loaded event, so handlers
        /// are not attached twice.
        /// </summary>
        bool _loaded;
        /// <summary>
        /// True only while txtFiltroLineas text is restored from the data object, so its
        /// AntesControlAdelante handler does not move focus during that assignment.
        /// </summary>
        bool _cargandoUltimosTecleados;
        /// <summary>
        /// Filled asynchronously by ObtenerValorConfiguracionGlobal. It stays false until the
        /// response arrives, and also when the result is empty.
        /// </summary>
        Boolean _articulosConComa;
        Principal _principal;

        public VentasProducto(Principal principal)
        {
            
            InitializeComponent();
            _imprimiendo = false;

            ServiciosBusquedaGenerica _servicioBusquedaGenerica = new ServiciosBusquedaGenerica();
            this.Loaded += new RoutedEventHandler(VentasProducto_Loaded);

            _principal = principal;

            // Each filter box gets its own ServiciosBusquedaGenerica, which is fed every key press
            // together with the entity type it searches.
            AsignarF2(this.txtFiltroEmpresa, typeof(Empresa));
            AsignarF2(this.txtFiltroSucursal, typeof(Sucursal));
            AsignarF2(this.txtFiltroTipoComprobante, typeof(TipoComprobanteVenta));
            AsignarF2(this.txtFiltroSerie, typeof(SerieFolioDocumento));
            AsignarF2(this.txtFiltroCuentaVenta, typeof(CuentaVenta));
            AsignarF2(this.txtFiltroCliente, typeof(Cliente));
            AsignarF2(this.txtFiltroGrupoCliente, typeof(Grupo));
            AsignarF2(this.txtFiltroGrupoTipoCliente, typeof(GrupoTipo));
            AsignarF2(this.txtFiltroProveedor, typeof(Proveedor));
            AsignarF2(this.txtFiltroMoneda, typeof(Moneda));
            AsignarF2(this.txtFiltroVendedor, typeof(Usuario));
            AsignarF2(this.txtFiltroTrabajador, typeof(Usuario));
            AsignarF2(this.txtFiltroCategoriaArticulo, typeof(CategoriaArticulo));
            AsignarF2(this.txtFiltroTipoArticulo, typeof(TipoArticulo));
            // The article box passes false for concatenar, where the others keep the default true.
            // It is also left out of the print control list, because MetodoImprimir adds it to the
            // where text as an exact key match.
            AsignarF2(this.txtFiltroArticulo, typeof(ArticuloServicio), false);
            AsignarF2(this.txtFiltroCuentaInventario, typeof(CuentaInventario));
            AsignarF2(this.txtFiltroUsuarioElabora, typeof(Usuario));
            

            // Moving forward from the last filter starts printing, so the whole form can be
            // finished from the keyboard.
            txtFiltroUsuarioElabora.OnControlAdelante += new EventHandler((s,a) => { MetodoImprimir();});

            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;

            // These two click handlers keep the rule that Sucursal checked implies Empresa
            // checked. Unchecking Empresa clears Sucursal, and checking Sucursal sets Empresa.
            chkEmpresa.Click += new EventHandler((s, a) => 
                {
                    if (!chkEmpresa.IsChecked)
                    { 
                        chkSucursal.IsChecked = false;
                    }
                });

            chkSucursal.Click += new EventHandler((s, a) =>
            {
                if (chkSucursal.IsChecked)
                {
                    chkEmpresa.IsChecked = true;
                }
            });

            // Picking an item rebuilds the second sort combo. The stock-only checkbox is shown
            // only for id 9 ("No Vendidos").
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler((s, a) => 
                {
                    CargarComboOrdenadoDespuesPor();
                    chkSoloConExistencia.Visibility = cboOrdenadoPrimeroPor.SelectedId == 9 ? Visibility.Visible : Visibility.Collapsed;  
                });

            // A selection change only rebuilds the dependent combo; the checkbox visibility is
            // updated on ElementoSeleccionado.
            cboOrdenadoPrimeroPor.CambioSelccion += new SelectionChangedEventHandler((s, a) => { CargarComboOrdenadoDespuesPor(); });
            cboOrdenadoDespuesPor.ElementoSeleccionado += new EventHandler((s, a) => { cboOrdenadoDespuesPor_Cambio(); });
            cboOrdenadoDespuesPor.CambioSelccion += new SelectionChangedEventHandler((s, a) =>{cboOrdenadoDespuesPor_Cambio();});

            // Keeps the range ordered by moving Hasta up to Desde. Example: with Hasta on the 5th,
            // picking Desde on the 10th sets Hasta to the 10th.
            cfFechaDesde.FechaSeleccionada += new EventHandler((s, a) =>
            {
                if (this.cfFechaHasta.Fecha != null && this.cfFechaDesde.Fecha != null && this.cfFechaDesde.Fecha > this.cfFechaHasta.Fecha) { this.cfFechaHasta.Fecha = this.cfFechaDesde.Fecha; }
            });

            cfFechaHasta.FechaSeleccionada += new EventHandler((s, a) =>
            {
                // When Hasta is picked earlier than Desde, Hasta is reset to Desde instead of
                // moving Desde back.
                if (this.cfFechaDesde.Fecha != null && this.cfFechaHasta.Fecha != null && this.cfFechaHasta.Fecha < this.cfFechaDesde.Fecha) { this.cfFechaHasta.Fecha = this.cfFechaDesde.Fecha; }
            });

            // Links the end date and the first sort combo both ways for keyboard focus, forward
            // and back.
            cfFechaHasta.ControlSiguiente = cboOrdenadoPrimeroPor;
            cfFechaHasta.OnControlAdelante += new EventHandler((s, a) => { cboOrdenadoPrimeroPor.Foco(0); });

            cboOrdenadoPrimeroPor.ControlAnterior = cfFechaHasta;
            cboOrdenadoPrimeroPor.OnControlAtras += new EventHandler((s, a) => { cfFechaHasta.Foco(0); });
        }

        void VentasProducto_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // CargarCombos runs here and again at the end of CargarUltimosTecleados. The
                // second run rebuilds the dependent combo after the restored DataContext is in
                // place, so it picks up the restored OrdenadoPor.
                CargarCombos();
                CargarUltimosTecleados();
                ObtenerValorConfiguracionGlobal();

                // The print button lives on the parent page, found through the PaginaBase property
                // below.
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "Ventas por Producto";
                PaginaBase.AyudaPagina = "Ayuda02-21Ventas-Ventas_x_Producto.htm";

                txtNombreReporte.Foco(150);

                ctrlPredefinidoImp.NombrePantalla = "VentasProducto";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVentasProductosUI);
                // The lines control's text is copied into the data object before a predefined set
                // is saved, and back out after one is loaded.
                ctrlPredefinidoImp.AntesGuardarPredefinido += new EventHandler((s,a) => { ((rptVentasProductosUI)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text; });
                ctrlPredefinidoImp.DespuesCargarPredefinido += new EventHandler((s,a) => {txtFiltroLineas.Text = ((rptVentasProductosUI)LayoutRoot_Fuente.DataContext).LineasFiltro;});
                ctrlPredefinidoImp.ControlSiguiente = cfFechaDesde;

                // When the lines control finishes loading, it takes its text from the current data
                // object. The flag is raised around the assignment so the focus move below is
                // skipped.
                txtFiltroLineas.TerminoCargar += new EventHandler((s, a) =>
                {
                    _cargandoUltimosTecleados = true;
                    txtFiltroLineas.Text = ((rptVentasProductosUI)LayoutRoot_Fuente.DataContext).LineasFiltro; 
                    _cargandoUltimosTecleados = false;
                });
                txtFiltroLineas.ControlSiguiente = txtFiltroCuentaInventario;
                txtFiltroLineas.AntesControlAdelante += new EventHandler((s, a) => { if (!_cargandoUltimosTecleados)txtFiltroCuentaInventario.Focus(); });

                _loaded = true;
            }
        }
          /// <summary>
          /// Looks up the enclosing VelleLio PaginaBase through
          /// AdministradorPersistencia.ObtenerPadre on every access; nothing is cached.
          /// </summary>
          VelleLio.Silverlight.Controls.PaginaBase  PaginaBase{
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
          }

          void AsignarF2(CajaTexto txt,Type tipo,bool concatenar=true)
          {
              ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
              // Forwards every key down to FiltrarBusqueda with the key, entity type, box and
              // concatenar flag, searching on the "Clave" field.
              txt.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
              { sbg.FiltrarBusqueda(a.Key, tipo, txt, concatenar, null, "Clave", 0, "", false, "", "", null, ""); });
          }


        /// <summary>
        /// Sets a default parameter object first and then replaces it with the stored JSON when the
        /// file has text and parses to a non-null object. Otherwise the defaults stay bound.
        /// </summary>
        void CargarUltimosTecleados()
        {
            String _UltimosTecleados = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);


            rptVentasProductosUI _rpt = new rptVentasProductosUI()
            {
                NombreReporte = "VENTAS POR PRODUCTO",
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1,
                Orden = 1,
                OrdenadoPor = 8,
                EstadoSAT = 3,
                LineasFiltro = new List<String>() {"", "", "", "", ""}
            };
            LayoutRoot_Fuente.DataContext = _rpt;

            if (_UltimosTecleados.Trim() != "")
            {
                _rpt = (rptVentasProductosUI)JsonManager.ConvertJsonToObject(typeof(rptVentasProductosUI), _UltimosTecleados);

                if (_rpt != null)
                {
                    // When the stored JSON gives no LineasFiltro, five empty entries are put back
                    // to match the defaults.
                    if (_rpt.LineasFiltro == null)
                    {
                        _rpt.LineasFiltro = new List<String>() { "", "", "", "", ""};
                    }
                    LayoutRoot_Fuente.DataContext = _rpt;
                    // After the restore, the checkbox visibility is recomputed from the combo
                    // selection, as the ElementoSeleccionado handler does.
                    chkSoloConExistencia.Visibility = cboOrdenadoPrimeroPor.SelectedId == 9 ? Visibility.Visible : Visibility.Collapsed;
                }
            }

            CargarCombos();
        }

        /// <summary>
        /// Asks the server for the "DiversosInventariosComasenFiltroArticulos" setting.
        /// Convert.ToBoolean accepts only "True" or "False" (any case), and an empty result leaves
        /// the field unchanged.
        /// </summary>
        public void ObtenerValorConfiguracionGlobal()
        {
            VelleLio.Silverlight.Base.AjaxRequest request = new VelleLio.Silverlight.Base.AjaxRequest();
            request.Uri = "Configuracion/ObtenerCampoValorByCampoSESS";

            request.Params = new Dictionary<string, object>() { { "campo", "DiversosInventariosComasenFiltroArticulos" } };
            request.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                if (!string.IsNullOrEmpty(a.Result.ToString()))
                {
                    _articulosConComa = Convert.ToBoolean(a.Result.ToString());     
                }
            });
            request.Request();

        }


        /// <summary>
        /// Rebuilds every combo's item list each time it is called: on load, after a restore and
        /// after each successful print.
        /// </summary>
        void CargarCombos()
        {
            ListaConsultaGenerica lnf;
            lnf = new ListaConsultaGenerica();
            lnf.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
                  // Contenido has a single option, "A detalle", and is disabled, so the user
                  // cannot change it.
                  cboContenido.ItemsSource = lnf;
                  cboContenido.Habilitar = false; 

            cboOrdenadoPrimeroPor.ItemsSource = new ListaConsultaGenerica();
            // Ids 1 to 11 are what the data object stores. Id 9 ("No Vendidos") limits the second
            // combo and shows the stock-only checkbox.
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Cantidad (menor a mayor)");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Cantidad (mayor a menor)");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 3, "Cantidad - Clave Artículo");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 4, "Cantidad - Nombre Artículo");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 5, "Importe (menor a mayor)");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 6, "Importe (mayor a menor)");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 7, "Importe - Clave Artículo");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 8, "Importe - Nombre Artículo");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 9, "No Vendidos");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 10, "Clave Artículo");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 11, "Nombre Artículo");


            CargarComboOrdenadoDespuesPor();

            lnf = new ListaConsultaGenerica();
            lnf.Add(new ConsultaGenerica { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lnf.Add(new ConsultaGenerica { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lnf.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = lnf;
        }

        /// <summary>
        /// Reads OrdenadoPor from the data object before swapping in a new item list and puts it
        /// back as the selection afterwards. This keeps the stored choice across rebuilds when the
        /// id exists in the new list.
        /// </summary>
        void CargarComboOrdenadoDespuesPor()
        {
            int _id = 0;
            if (LayoutRoot_Fuente.DataContext.GetType() == typeof(rptVentasProductosUI))
            {
                _id = ((rptVentasProductosUI)LayoutRoot_Fuente.DataContext).OrdenadoPor;
            }

            cboOrdenadoDespuesPor.ItemsSource = new ListaConsultaGenerica();

            // With "No Vendidos" selected, only Categoría (4) and Ninguno (10) are offered.
            if (cboOrdenadoPrimeroPor.SelectedId == 9)
            {
                AgregarItemCombo(cboOrdenadoDespuesPor, 4, "Categoría de Artículo");
                AgregarItemCombo(cboOrdenadoDespuesPor, 10, "Ninguno");
            }
            else
            {
                AgregarItemCombo(cboOrdenadoDespuesPor, 1, "Empresa - Sucursal");
                AgregarItemCombo(cboOrdenadoDespuesPor, 2, "Tipo de Comprobante");
                AgregarItemCombo(cboOrdenadoDespuesPor, 3, "Serie");
                AgregarItemCombo(cboOrdenadoDespuesPor, 4, "Categoría de Artículo");
                AgregarItemCombo(cboOrdenadoDespuesPor, 5, "Cuenta de Venta");
                AgregarItemCombo(cboOrdenadoDespuesPor, 6, "Cliente");
                AgregarItemCombo(cboOrdenadoDespuesPor, 7, "Vendedor");
                AgregarItemCombo(cboOrdenadoDespuesPor, 8, "Linea Mayor");
                AgregarItemCombo(cboOrdenadoDespuesPor, 9, "Grupo de Cliente o Familia");
                AgregarItemCombo(cboOrdenadoDespuesPor, 10, "Ninguno");

                // Id 11 is added only when _principal.EsKN() returns true.
                if (_principal.EsKN())
                {
                    AgregarItemCombo(cboOrdenadoDespuesPor, 11, "Ventas Totales por Artículo/Sucursal");
                }
            }
            
            cboOrdenadoDespuesPor.SelectedId = _id;
            // Re-evaluates the Empresa/Sucursal checkboxes against the new selection.
            cboOrdenadoDespuesPor_Cambio();
        }

        private void cboOrdenadoDespuesPor_Cambio()
        {
            // Both checkboxes are enabled only while the second sort is id 1, "Empresa -
            // Sucursal".
            chkEmpresa.IsEnabled = (cboOrdenadoDespuesPor.SelectedId == 1);
            chkSucursal.IsEnabled = (cboOrdenadoDespuesPor.SelectedId == 1);
        }

        /// <summary>
        /// Creates the list when the combo has none. Clave, Nombre and ClaveNombre all get the same
        /// text.
        /// </summary>
        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

             ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }


        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        void MetodoImprimir()
        {
            // Proceeds only when no request is pending and Tools.ValidarControles accepts the
            // controls under busy_ventas_Producto.
            if (!_imprimiendo && Tools.ValidarControles(busy_ventas_Producto))
            {
                _imprimiendo = true;

                string _hojaEstiloConsulta = string.Empty;
                string _hojaEstiloImpresion = string.Empty;
                string _tituloConsulta = string.Empty;
                string _tituloImpresion = string.Empty;
                // The list order decides which filters ObtenerFiltros turns into the where text.
                // The article box is not in it.
                IList<Object> _listaControles = new List<Object>();

                _listaControles.Add(txtFiltroEmpresa);
                _listaControles.Add(txtFiltroSucursal);

                _listaControles.Add(txtFiltroTipoComprobante);
                _listaControles.Add(txtFiltroSerie);
                _listaControles.Add(txtFiltroFolio);
                if (cboEstadoSAT.SelectedId != 3)
                {
                    _listaControles.Add(cboEstadoSAT);
                }
                _listaControles.Add(txtFiltroCuentaVenta);
                _listaControles.Add(txtFiltroCliente);

                _listaControles.Add(txtFiltroGrupoCliente);
                _listaControles.Add(txtFiltroGrupoTipoCliente);
                _listaControles.Add(txtFiltroNivelSocioEconomico);

                _listaControles.Add(txtFiltroProveedor);
                _listaControles.Add(txtFiltroMoneda);

                _listaControles.Add(txtFiltroVendedor);
                _listaControles.Add(txtFiltroTrabajador);
                _listaControles.Add(txtFiltroCategoriaArticulo);
                _listaControles.Add(txtFiltroTipoArticulo);
                _listaControles.Add(txtFiltroLineas);
                _listaControles.Add(txtFiltroCuentaInventario);
                _listaControles.Add(txtFiltroUsuarioElabora);
                

                ServiciosImpresionGenerica _servImpGen = new ServiciosImpresionGenerica();
                // The where text comes back through the first out parameter, _hojaEstiloConsulta.
                _servImpGen.ObtenerFiltros(out _hojaEstiloConsulta, out _hojaEstiloImpresion, "rptVentasProducto",
                                            "", "", _listaControles, true, "", "", false, 0, "", false, false,false);
                
                    // Rewrites the generic estado conditions into cancellation-date checks:
                    // 'Vigentes' becomes v.fechaCancelacion is null, and 'Cancelados' becomes is
                    // not null.
                    _hojaEstiloConsulta = _hojaEstiloConsulta.Replace("Venta.Estado = 'Vigentes'", "v.fechaCancelacion is null");

                    _hojaEstiloConsulta = _hojaEstiloConsulta.Replace("Venta.Estado = 'Cancelados'","v.fechaCancelacion is not null");
  
                    // The article key is appended with "and" only when the text already contains
                    // "where". Single quotes are doubled to stay inside the literal; for example
                    // ABC'1 becomes ABC''1.
                    if (_hojaEstiloConsulta.ToLower().Contains("where") && this.txtFiltroArticulo.Text.Length > 0)
                    { _hojaEstiloConsulta = _hojaEstiloConsulta + " and art.clave = '" + this.txtFiltroArticulo.Text.Replace("'", "''") + "' "; }

                
                // The bound object is changed in place, so the screen and the saved JSON both hold
                // these values.
                rptVentasProductosUI _rpt = (rptVentasProductosUI)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = _hojaEstiloConsulta;
                _rpt.RangoFechas = _servImpGen.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha,0,false);
                _rpt.LineasFiltro = txtFiltroLineas.Text;
                // Each of the five line levels is sent separately, as well as the combined text.
                _rpt.LineaNivel1 = txtFiltroLineas.txtFiltroLinea1.Text;
                _rpt.LineaNivel2 = txtFiltroLineas.txtFiltroLinea2.Text;
                _rpt.LineaNivel3 = txtFiltroLineas.txtFiltroLinea3.Text;
                _rpt.LineaNivel4 = txtFiltroLineas.txtFiltroLinea4.Text;
                _rpt.LineaNivel5 = txtFiltroLineas.txtFiltroLinea5.Text;
                _rpt.SoloConExistencia = chkSoloConExistencia.IsChecked;

                // When the stock-only box is checked and Orden is 9, OrdenadoPor is forced to 10.
                // The test uses the object's Orden, not the combo.
                if (chkSoloConExistencia.IsChecked && _rpt.Orden == 9)
                {
                    _rpt.OrdenadoPor = 10;
                }

                busy_ventas_Producto.IsBusy = true;

                VelleLio.Silverlight.Base.AjaxRequest request = new VelleLio.Silverlight.Base.AjaxRequest();
                request.Uri = string.Format("Ventas/GuardarParametroVentasProducto");
                request.Params = new Dictionary<string, object>() {
                { "objParametros",VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt)}};
                // The error handler only clears _imprimiendo.
                request.AjaxResponseError += new EventHandler((s, a) => { _imprimiendo = false; });
                request.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    // On success: clear the guard, hide the busy indicator, open the viewer and
                    // save the same JSON that was sent.
                    _imprimiendo = false;
                    busy_ventas_Producto.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);

                    // Updates the selected predefined set; SelectedId 0 or less means none is
                    // selected.
                    if (ctrlPredefinidoImp.SelectedId > 0)
                    {
                        ctrlPredefinidoImp.ActualizarPredefinido();
                    }

                    CargarCombos();
                });
                request.Request();
            }
        }
    }
}
