/*
 * Drives a sales-forecast page. When the page's request manager reports FormComplete, it selects
 * the connection's company and branch, picks the projection whose month and year match today,
 * checks the user's permissions, and loads the projection list and the articles that can be
 * browsed. An article can be chosen by typing its key, by the generic search or by the toolbar's
 * first/previous/next/last events. Choosing one fills the accumulated-sales grid, and on the
 * calculations tab it also fills per-product statistics; a separate button calculates for all
 * articles. The combos, the tab control and the key handler share the article box text, the
 * selected projection id and the consolidated checkbox. Event wiring happens once, in the Loaded
 * handler, guarded by _cargo.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Linq;

/*----BASE----->Page:PaginaBase------>Codebehind:TabladeProyeccionesVentas----->XAML:TabladeProyeccionesVentas*/

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class TabladeProyeccionesVentas : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Looked up through AdministradorPersistencia.ObtenerPadre on every read, so nothing is
        /// cached. Inside the getter, typeof(PaginaBase) names the base page type, not this
        /// property, which shares its name.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Resolved the same way on every read. It opens other screens from the combos' hyperlinks
        /// and supplies the connection data (company, branch, user) once the form completes.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
            }
        }

        /// <summary>
        /// Toolbar of the enclosing page, reached through PaginaBase on each read. It is only
        /// usable once the page sits in its parent tree, as it does by the Loaded event.
        /// </summary>
        private VelleLio.Silverlight.Controls.BarraBotones Barra
        {
            get
            {
                return PaginaBase.ObtenerBarraBotones();
            }
        }

        /// <summary>
        /// Set to true by Navegar before moving through the article list. It is reset to false when
        /// an article is chosen by key, by search or by a projection change.
        /// </summary>
        private bool _esNavegacion = false;
        /// <summary>
        /// Filled from the first field of the permission response. BuscarIdComprobante refuses to
        /// print a voucher while it is false.
        /// </summary>
        private bool _tienePermiso = false;
        /// <summary>
        /// Filled from the fourth field of the permission response. When true it is copied into
        /// chkConsolidado, and that checkbox makes the load requests send an empty branch id.
        /// </summary>
        private bool _consolidado = false;
        /// <summary>
        /// Guards the one-time wiring in the Loaded handler, so a second Loaded event does not
        /// attach every handler again.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Set to true only after a general calculation completes. While it is true, tab changes no
        /// longer trigger the per-product loads in SwitchTcIndex.
        /// </summary>
        private bool _esGeneral = false;

        private bool _CliPro = false;

        /// <summary>
        /// Copy of the last projection list received by CargarAcumulados. Lookups by projection id
        /// read the grid's own data through ObtenerListaDatos, not this copy.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos _listaAcumulados = new SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos();
        /// <summary>
        /// Last accumulated-orders list shown in grdAcumuladosVenta, kept after each successful
        /// CargarAcumuladosdePedidos response.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ListaVentasPeriodos _listaVentasPeriodos = new SuperADMINISTRADOR.UI.Core.ListaVentasPeriodos();
        /// <summary>
        /// Articles that toolbar navigation walks through. Each ObtenerArticulosNavegar response
        /// replaces the whole list, and _posicionActual indexes into it.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ListaArticuloServicio _listaArticulosNavegar = new SuperADMINISTRADOR.UI.Core.ListaArticuloServicio();
        /// <summary>
        /// Last calculation result shown in grdResumen, whether it came from the per-product or the
        /// general request.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal _listaPlaneacionyPronosticos = new SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal();
        /// <summary>
        /// Id of the article currently shown. It is set from a search selection, from
        /// BuscarArticuloServicio or from the first navigable article, and reset to 0 when a key
        /// lookup returns nothing.
        /// </summary>
        private long _idArticuloActual = 0;
        /// <summary>
        /// Zero-based index into _listaArticulosNavegar. Navegar wraps it at both ends, and
        /// ResetearPosicionNavegacion moves it to the article found by name.
        /// </summary>
        private int _posicionActual = 0;
        /// <summary>
        /// Capture mask for article keys, filled asynchronously by the ObtenerMascaraCapturaClave
        /// callback during the first Loaded. It is used to rebuild the typed key on leaving the box
        /// and on a next-navigation key.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the XAML and sets starting values. All event wiring waits for Loaded,
        /// because it needs the enclosing page and its toolbar.
        /// </summary>
        public TabladeProyeccionesVentas()
        {
            InitializeComponent();
            // Gives the accumulated grid an empty costing list, so it has a data source before any
            // request returns.
            grdAcumuladosVenta.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo();
            cboProyecciones.NombreEntidad = "ProyeccionesParaPronosticos";
            txtFiltroArticulo.Etiqueta = "Artículo/Servicio";

            this.Loaded += TabladeProyeccionesVentas_Loaded;
        }
        #endregion

        /// <summary>
        /// Wires the page on the first Loaded only. On later Loaded events _cargo is already true,
        /// so it just reapplies the consolidated flag to its checkbox.
        /// </summary>
        private void TabladeProyeccionesVentas_Loaded(object sender, RoutedEventArgs e)
        {
            if (_consolidado)
            {
                chkConsolidado.IsChecked = _consolidado;
            }

            if (!_cargo)
            {
                // Help file and title are set on the enclosing page, not on this control.
                PaginaBase.AyudaPagina = "Ayuda02-36Ventas-CalculoPronosticosVentas.htm";
                MostrarBotonImprimir = false;

                grdProyecciones.RenglonClic += new EventHandler(grdProyecciones_RenglonClic);
                grdProyecciones.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ProyeccionesParaPronosticos);
                grdProyecciones.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos);
                grdAcumuladosVenta.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.VentasPeriodos);
                grdAcumuladosVenta.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaVentasPeriodos);
                
                grdProyecciones.ImagenCeldaClic += new EventHandler(grdProyecciones_ImagenCeldaClic);
                // These replace the capture types assigned to grdAcumuladosVenta just above, so
                // the grid ends up typed for Auxiliar and ListaArticuloCosteo.
                grdAcumuladosVenta.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.Auxiliar);
                grdAcumuladosVenta.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo);
                grdAcumuladosVenta.ImagenCeldaClic += new EventHandler(grdAcumuladosVenta_ImagenCeldaClic);
                grdResumen.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ResumenVencimiento);
                grdResumen.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaResumenVencimiento);

                // Marking the press as handled stops it from routing further up the visual tree.
                // Each button's action is attached to the release instead.
                btnEnviar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);
                btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler(btnExportar_MouseLeftButtonUp);

                btnCalcularTodos.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnCalcularTodos.MouseLeftButtonUp += new MouseButtonEventHandler(btnCalcularTodos_MouseLeftButtonUp);
           
                // Each combo's hyperlink opens the matching catalogue screen through
                // Principal.AbrirPantalla.
                cboEmpresas.Hipervinculo_onClick += delegate(object s, EventArgs a)
                {
                    Principal.AbrirPantalla("Empresas");
                };
                this.cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

                cboSucursales.Hipervinculo_onClick += delegate(object s, EventArgs a)
                {
                    Principal.AbrirPantalla("Sucursales");
                };
                // On a branch change, SwitchTcIndex runs with its defaults (esGeneral false, tab
                // 0), which only resets the export tooltip. Focus then moves to the projection
                // combo.
                this.cboSucursales.ElementoSeleccionado += delegate(object s, EventArgs a)
                {
                    if (cboProyecciones.SelectedId != 0 && !String.IsNullOrEmpty(txtFiltroArticulo.Text.Trim()))
                    {
                        SwitchTcIndex();
                    }
                    cboProyecciones.Foco();
                };
                this.cboProyecciones.Hipervinculo_onClick += delegate(object s, EventArgs a)
                {
                };
                this.cboProyecciones.ElementoSeleccionado += new EventHandler(this.cboProyecciones_ElementoSeleccionado);   
                this.txtFiltroArticulo.Hipervinculo_onClick += delegate(object s, EventArgs a)
                {
                    Principal.AbrirPantalla("Artículos/Servicios");
                };
                // The mask arrives as the callback's sender and is stored as text for later key
                // rebuilding.
                EventHandler acm = (EventHandler)delegate(object send, EventArgs args)
                {
                    _mascaraCapturaClave = send.ToString();
                };
                ServiciosArticulo.ObtenerMascaraCapturaClave(acm);

                PaginaBase.Titulo = "Consulta y/o Impresión";

                // Hides the editing, list and alternate print actions. Navigation events from the
                // toolbar are still handled through barra_Navegacion.
                Barra.MostrarBoton(enumTipoBoton.Guardar, false);
                Barra.MostrarBoton(enumTipoBoton.Cancelar, false);
                Barra.MostrarBoton(enumTipoBoton.Eliminar, false);
                Barra.MostrarBoton(enumTipoBoton.Regresar, false);
                Barra.MostrarBoton(enumTipoBoton.NuevoAlt, false);
                Barra.MostrarBoton(enumTipoBoton.Lista, false);
                Barra.MostrarBoton(enumTipoBoton.ImprimirAlt, false);
                Barra.MostrarBoton(enumTipoBoton.ImprimirEtiquetas, false);
                Barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);

                MostrarBotonImprimir = false;
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                Barra.Navegacion += new EventHandler(barra_Navegacion);

                // FormComplete starts the data loading: company, branch, projection and the
                // article list are all set from its handler.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFiltroArticulo_CajaTexto_KeyDown);

                cboProyecciones.SelectedIndex = cboProyecciones.NumeroRegistros;
                // This is a second selection handler on the same combo. Together with
                // cboProyecciones_ElementoSeleccionado, a projection change reloads the
                // accumulated orders when an article key is present, and also reloads the
                // navigable article list.
                this.cboProyecciones.ElementoSeleccionado += new EventHandler(cboCuenta_ElementoSeleccionado);
                this.tcProyeccionesdeVentasCalculos.SelectionChanged += new SelectionChangedEventHandler(tcProyeccionesdeVentasCalculos_SelectionChanged);
            }
            // Set after the block, so any later Loaded skips the wiring.
            _cargo = true;
        }

        /// <summary>
        /// Calculating for all articles needs chkCalcular checked. Otherwise an information alert
        /// appears, and its callback returns focus to the checkbox.
        /// </summary>
        private void btnCalcularTodos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (chkCalcular.IsChecked)
            {
                ObtenerCalculosyProyeccionesGeneral();
            }
            else
            {
                string mensaje = "Para proceder [Generar Todos] se debe activar la opción [Generar Calculos] ";
                EventHandler eh = (EventHandler)delegate(object aa, EventArgs ss)
                {
                    chkCalcular.Foco(100);
                };
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, eh);
            }
        }

        /// <summary>
        /// Reloads accumulated orders only when a projection is chosen (id not 0) and the article
        /// box holds non-blank text. Focus then goes to the article box.
        /// </summary>
        private void cboProyecciones_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboProyecciones.SelectedId != 0 && !String.IsNullOrEmpty(txtFiltroArticulo.Text.Trim()))
            {
                CargarAcumuladosdePedidos();
            }
            this.txtFiltroArticulo.Foco(10);
        }

        /// <summary>
        /// Exports the grid of the active tab: 0 projections, 1 accumulated sales, 2 forecast
        /// summary; any other index exports nothing. For tabs 1 and 2 the selected projection's
        /// name and year are looked up in grdProyecciones. If no row matches, the title reads No
        /// Seleccionado with year 0.
        /// </summary>
        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            switch (tcProyeccionesdeVentasCalculos.SelectedIndex)
            {
                default:
                    break;
                case 0:
                    grdProyecciones.Exportar("Listado de Proyecciones " + this.txtFiltroArticulo.Text);
                    break;
                case 1:
                    string proyeccion  = "No Seleccionado";
                    var anio = 0;
                    
                    SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos l1 = grdProyecciones.ObtenerListaDatos();
                    foreach (var x1 in l1)
                    {
                        if (x1.Id == cboProyecciones.SelectedId)
                        {
                            proyeccion = x1.Nombre;
                            anio = x1.AnnoProyeccion;
                            break;
                        }
                    }
                    
                    // The placeholders run out of order: {0} is the name, {3} the year, {2} the
                    // word Artículo and {1} the article key. So name N, year Y and key K give
                    // "Acumulados de la Proyección de N Y  del Artículo K".
                    grdAcumuladosVenta.Exportar(String.Format("Acumulados de la Proyección de {0} {3}  del {2} {1}", proyeccion, this.txtFiltroArticulo.Text, "Artículo", anio));
                    break;
                case 2:
                    var pro = "No Seleccionado";
                    var anioa = 0;

                    SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos l2 = grdProyecciones.ObtenerListaDatos();
                    foreach (var x2 in l2)
                    {
                        if (x2.Id == cboProyecciones.SelectedId)
                        {
                            pro = x2.Nombre;
                            anioa = x2.AnnoProyeccion;
                            break;
                        }
                    }

                    grdResumen.Exportar(String.Format("Pronosticos de la Proyección de {0} {3}  del {2} {1}", pro, this.txtFiltroArticulo.Text, "Artículo", anioa));
                    break;
            }
        }

        /// <summary>
        /// Passes _esGeneral, so a tab change caused by the general calculation does not start a
        /// per-product load.
        /// </summary>
        private void tcProyeccionesdeVentasCalculos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            SwitchTcIndex(_esGeneral, tcProyeccionesdeVentasCalculos.SelectedIndex);
        }

        /// <summary>
        /// Sets the export button's tooltip for the tab. For tabs 1 and 2 it also loads that tab's
        /// data unless esGeneral is true: CargarAcumuladosdePedidos for tab 1,
        /// ObtenerCalculosyProyeccionesPorProducto for tab 2. Both stop with an alert when the
        /// article box is empty.
        /// </summary>
        private void SwitchTcIndex(bool esGeneral = false, int seleccion = 0)
        {
            switch (seleccion)
            {
                default:
                    break;
                case 0:
                    ToolTipService.SetToolTip(btnExportar, "Exportar los Pronosticos a Excel");
                    break;
                case 1:
                    ToolTipService.SetToolTip(btnExportar, String.Format("Exportar los Acumulados a Excel"));
                    if (!esGeneral)
                    {
                        CargarAcumuladosdePedidos();
                    }
                    break;

                case 2:

                    ToolTipService.SetToolTip(btnExportar, String.Format("Exportar Calculos y Proyecciones a Excel"));
                    if (!esGeneral)
                    {
                        ObtenerCalculosyProyeccionesPorProducto();
                    }
                    break;

                case 3:
                    ToolTipService.SetToolTip(btnExportar, "Exportar Proyecciones a Excel");
                    break;

            }
        }

        /// <summary>
        /// The grid passes a number as sender. Only the value 2 acts, and it selects the grid's
        /// currently selected row again.
        /// </summary>
        void grdProyecciones_RenglonClic(object sender, EventArgs e)
        {
            int c = Convert.ToInt32(sender);
            switch (c)
            {
                case 2:
                    int index = grdProyecciones.IndiceSeleccionado;
                    VerAuxiliarDesdeAcumulado(index);
                    break;
            }

        }


        void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Printing only validates here: with an empty article box, an error alert shows and its
        /// callback returns focus to the box.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (txtFiltroArticulo.Text == "")
            {
                string mensajeConfirm = "Debe Seleccionar un Artículo.";
                EventHandler eh = (EventHandler)delegate(object aa, EventArgs ss)
                {                    
                    txtFiltroArticulo.Foco();
                };
                CajaAlerta.Mostrar(mensajeConfirm, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno, eh);
            }
        }

        /// <summary>
        /// The toolbar passes the requested direction as the sender, cast to
        /// enumTipoBusquedaEntidad.
        /// </summary>
        void barra_Navegacion(object sender, EventArgs e)
        {
            enumTipoBusquedaEntidad tb = (enumTipoBusquedaEntidad)sender;
            Navegar(tb);
        }

        private void txtFecha_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down))
            {
            }
            else if (e.Key.Equals(Key.Tab))
            {
            }
        }
            
        /// <summary>
        /// A projection change reloads the navigable articles with auto-selection, which in turn
        /// looks up the first article. The busy flag is set after the request is sent, and the
        /// response handler clears it.
        /// </summary>
        private void cboCuenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            ObtenerArticulosNavegar(true);
            #region Filtrado
            _esNavegacion = false;
            #endregion
            busy_estado_cuenta.IsBusy = true;
        }

        /// <summary>
        /// A key takes one of two paths. The generic search may offer matches, and choosing one
        /// sets the article id and name, loads accumulated orders and switches to tab 1. A
        /// next-navigation key instead cancels the box's own navigation, then after a one-shot 300
        /// delay rebuilds the key from the capture mask and looks the article up on the server.
        /// </summary>
        private void txtFiltroArticulo_CajaTexto_KeyDown(object a, KeyEventArgs e)
        {
            string mensajeClaveInvalida = String.Format("Debe de indicar una clave de Artículo válida.");
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            EventHandler ehSeleccionEnterro = (EventHandler)delegate(Object s, System.EventArgs args)
            {
                // Id and name are read by property name, because the search hands back the
                // selected entity as an untyped sender.
                _idArticuloActual = Convert.ToInt32(Tools.ObtenerValorPropiedad("Id", s, false).ToString());
                string nombre = Tools.ObtenerValorPropiedad("Nombre", s, false).ToString();
                lblNombreArticulo.Text = nombre;
                _esNavegacion = false;
                CargarAcumuladosdePedidos();
                tcProyeccionesdeVentasCalculos.SelectedIndex = 1;


            }; 
            sbg.FiltrarBusqueda(e.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo, false, ehSeleccionEnterro);

            if (Tools.teclaNavegacionSiguiente(e))
            {
                _CliPro = true;
                _esNavegacion = false;
                txtFiltroArticulo.CancelarNavegacion = true;
                #region Mascara
                // The lookup runs once from Tools.TimerUnaSolaVez with this delay, outside the key
                // event itself.
                int delay = 300;
                EventHandler eh = (EventHandler)delegate(Object x, System.EventArgs xx)
                {
                    // The shown text is rebuilt from the box's raw value and the capture mask.
                    // When the result is empty, no lookup is made.
                    txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
                    if (!string.IsNullOrEmpty(txtFiltroArticulo.Text) )
                    {
                        if (!string.IsNullOrEmpty(txtFiltroArticulo.Text))
                        {
                            EventHandler ehSeleccion = (EventHandler)delegate(Object s, System.EventArgs args)
                            {
                                CargarAcumuladosdePedidos();
                                tcProyeccionesdeVentasCalculos.SelectedIndex = 1;
                            };
                            BuscarArticuloServicio(false, false, ehSeleccion, false);
                        }
                        else
                        {
                            string mensajeConfirm = mensajeClaveInvalida;
                            EventHandler ehAlerta = (EventHandler)delegate(object aa, EventArgs ss)
                            {
                                txtFiltroArticulo.Foco();
                            };
                            CajaAlerta.Mostrar(mensajeConfirm, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno, ehAlerta);
                        }
                    }
                };
                Tools.TimerUnaSolaVez(delay, eh);
                #endregion
            }
        }

        /// <summary>
        /// Startup chain once the page's form is complete. It selects the connection's company and
        /// reloads that company's branches. When they arrive it selects the connection's branch,
        /// picks the projection for the current month, checks permissions and then loads navigable
        /// articles, and loads the projection list.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_estado_cuenta.IsBusy = true;
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            // The branch list is filtered by an expression on the company id. Everything in the
            // callback waits for that reload to finish.
            cboSucursales.Recargar("entidad.Empresa.Id = " + Principal._datosConexion.idEmpresa, delegate(object s, EventArgs a)
            {
                cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                if (cboProyecciones.ItemsSource != null && ((ListaConsultaGenerica)cboProyecciones.ItemsSource).Count > 0)
                {
                    int numEntidades = ((ListaConsultaGenerica)cboProyecciones.ItemsSource).Count;
                    int mes = DateTime.Today.Month;
                    int anno = DateTime.Today.Year;
                    int id = 0;
                    // Each combo item's Extra holds a month and a year separated by a space. The
                    // first item whose pair equals today's month and year becomes the selection,
                    // and items with an empty Extra are skipped. Without a match, the selection is
                    // left unchanged.
                    foreach (ConsultaGenerica x in (ListaConsultaGenerica)cboProyecciones.ItemsSource)
                    {
                        if (!String.IsNullOrEmpty(x.Extra))
                        {
                            int xmes = int.Parse(x.Extra.ToString().Split(' ')[0]);
                            int xanno = int.Parse(x.Extra.ToString().Split(' ')[1]);
                            if (xmes == mes && xanno == anno)
                            {
                                id = x.Id;
                                cboProyecciones.SelectedId = id;
                                break;
                            }
                        }
                    }
                }

                // Articles are loaded only after the permission response arrives. They are loaded
                // with esLoaded true, so focus ends on the projection combo.
                ObtenerPermisoUsuario(delegate(object x, EventArgs y)
                {
                    ObtenerArticulosNavegar(true, true);
                    if (_consolidado)
                    {
                        chkConsolidado.IsChecked = _consolidado;
                    }
                });

                // Only the company id matters here: CargarAcumulados sends just idEmpresa, so the
                // branch and article arguments do not change the request.
                ObtenerEstadoDeCuentaGeneral(cboEmpresas.SelectedId, cboSucursales.SelectedId, 0, false, null);
            });
        }


        void tcKardex_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           busy_tab_Kardex.IsBusy = true;
        }

        /// <summary>
        /// The sender's first element is the clicked row number. Rows count from 1 while the list
        /// counts from 0, so row 3 reads lista[2]. A positive sales-voucher detail id goes to
        /// BuscarIdComprobante; otherwise a warning says the voucher cannot be printed.
        /// </summary>
        void grdAcumuladosVenta_ImagenCeldaClic(object sender, EventArgs e)
        {
            int index = int.Parse(((object[])sender)[0].ToString());
            grdAcumuladosVenta.SeleccionarRenglon(index, false);
            SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo lista = (SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo)grdAcumuladosVenta.ObtenerListaDatos();
            
            long movCompraId = lista[index - 1].MovimientoInventarioDetalleAfecta.ComprobanteVentaDetalle.Id;
            
            if(movCompraId > 0)
            {
                BuscarIdComprobante(movCompraId);
            }
            else
            {
                CajaAlerta.Mostrar("No se puede imprimir el Comprobante.", enumTipoAlerta.Advertencia);
            }                
        }

        private void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
           
        }


        /// <summary>
        /// Branches are reloaded only when the company text differs from its previous value.
        /// Navigation on the company combo stays cancelled until that reload returns, then focus
        /// moves to the branch combo.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEmpresas.CancelarNavegacion = true;
            if (cboEmpresas.ValorAnterior.ToString() != cboEmpresas.Text)
            {
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, delegate(object s, EventArgs a)
                {
                    cboEmpresas.CancelarNavegacion = false;
                    cboSucursales.Foco();
                });
            }
            else
            {
                cboSucursales.Foco();
            }
        }

        /// <summary>
        /// The image cell passes its row number as the first element of an object array.
        /// </summary>
        void grdProyecciones_ImagenCeldaClic(object sender, EventArgs e)
        {
            int index = int.Parse(((object[])sender)[0].ToString());
            VerAuxiliarDesdeAcumulado(index);
        }

        /// <summary>
        /// Builds the accumulated grid's help text. The last day comes from DateTime.DaysInMonth,
        /// so mes 4 gives "del 1 al 30". When existenMovs is false, a no-movements note replaces
        /// the closing period.
        /// </summary>
        private void AsignarAyudaAuxiliares(int anio, int mes, bool existenMovs = true)
        {
            grdAcumuladosVenta.TextoAyuda = String.Format("Auxiliares, lista de los movimientos que se generaron del 1 al {0} de {1} del {2}{3}", 
                                                             Convert.ToString(DateTime.DaysInMonth(anio, mes)), Tools.ObtenerMesNombre(mes, false), anio, existenMovs == false ? " (No se encontraron movimientos.)" : ".");
        }

        private void ColocarTotalesAuxiliares(SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo lista)
        {
            decimal totalCargo = lista.Sum(p => p.CantidadCargo);
            decimal totalAbono = lista.Sum(p => p.CantidadAbono);
        }

        /// <summary>
        /// Consultar Acumulados deningun proceso[Venta, Entrada o Salida de Existencias]
        /// </summary>     
        private void ObtenerAcumuladosSucursalProducto()
        {
            // Sends company, branch and article as the combo and box texts, not ids, plus the
            // projection id. An empty result focuses the grid and shows the no-records label;
            // otherwise row 1 is selected and the label is hidden. Both busy indicators are
            // cleared when the response arrives.
            busy_estado_cuenta.IsBusy = true;
            var arg = new AjaxRequest();
            arg.Uri = "Ventas/ObtenerAcumuladosSucursalProducto";
            arg.Params = new Dictionary<string, object>();
            arg.Params.Add("claveEmpresa", cboEmpresas.Text);
            arg.Params.Add("claveSucursal", cboSucursales.Text);
            arg.Params.Add("idProyeccion", cboProyecciones.SelectedId);
            arg.Params.Add("claveArticulo", txtFiltroArticulo.Text);
            
            arg.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo lista = (SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo), a.Result);
                grdAcumuladosVenta.FuenteDatos = lista;
                
                ColocarTotalesAuxiliares(lista);
                busy_estado_cuenta.IsBusy = false;
                if (lista.Count == 0)
                {
                    grdAcumuladosVenta.Foco(150);
                    lblNoRegistros.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    grdAcumuladosVenta.SeleccionarRenglon(1);
                    lblNoRegistros.Visibility = System.Windows.Visibility.Collapsed;
                }
                busy_tab_Kardex.IsBusy = false;
            };
            arg.Request();
        }

        /// <summary>
        /// Imprimir Comprobante de Existencias
        /// </summary>
        /// <param name="idCompra">Identificador de la Compra</param>
        /// <param name="esquema">Esquema del comprobante de COMPRA</param>
        private void ImprimirComprobanteCompra(long idCompra, int esquema)
        {
            // Only esquema 10 sends a request. Backslashes in the response are turned into slashes
            // before parsing. On success, the returned path plus ".pdf" opens in a new browser
            // window.
            busy_estado_cuenta.IsBusy = true;
            switch (esquema)
            {
                case 10:
                    string compraCadena = "";
                    var ajaxDev = new AjaxRequest();
                    ajaxDev.Uri = "Compras/ImprimirCompra";
                    ajaxDev.Params = new Dictionary<string, object>();
                    ajaxDev.Params["idCompra"] = idCompra;
                    ajaxDev.Params["tipo"] = 0;
                    ajaxDev.Params["esEnviarCorreo"] = false;
                    ajaxDev.Params["compraCadena"] = compraCadena;

                    ajaxDev.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_estado_cuenta.IsBusy = false;
                        SuperADMINISTRADOR.UI.Core.ServerResult sr = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result.Replace("\\", "/"));
                        if (sr.success)
                        {
                            busy_estado_cuenta.IsBusy = false;
                            string uri = Tools.ServerUri() + sr.message;
                            // The screen's available width and height are read through JavaScript,
                            // so the opened window covers that area.
                            decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                            HtmlPage.Window.Invoke("open", uri + ".pdf", "ImpresionComprobante", "left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0");
                        }
                        else
                        {
                            busy_estado_cuenta.IsBusy = false;
                            CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Informacion);
                        }
                    };
                    ajaxDev.Request();
                    break;
            }
        }

        private void ImprimirComprobante(long idComp, int esquema)
        {
            // Schemes 10 and 50 print the sale directly as a PDF. Schemes 60 and 70 first save
            // fiscal print parameters and receive an id back in the message, then ask the fiscal
            // module for the printable file. That file's path opens without an added ".pdf". Any
            // other scheme sends no request.
            busy_estado_cuenta.IsBusy = true;
            switch (esquema)
            {
                case 10:
                case 50:

                    var arg = new AjaxRequest();
                    arg.Uri = "Ventas/ImprimirVentaSL";
                    arg.Params = new Dictionary<string, object>();
                    arg.Params["idVenta"] = idComp;
                    arg.Params["tipo"] = 0;

                    arg.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_estado_cuenta.IsBusy = false;
                        SuperADMINISTRADOR.UI.Core.ServerResult sr = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                        if (sr.success)
                        {
                            string uri = Tools.ServerUri() + sr.message;
                            decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                            HtmlPage.Window.Invoke("open", uri + ".pdf", "ImpresionComprobante", "left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0");
                        }
                        else
                        {
                            CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Informacion);
                        }
                    };
                    arg.Request();
                    break;

                case 60:
                case 70:

                    var x = new AjaxRequest();
                    x.Uri = "Ventas/GuardarParametrosCFDSL";
                    x.Params = new Dictionary<string, object>();
                    x.Params["id"] = idComp;
                    x.Params["tipoBusqueda"] = "Emitido";

                    x.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {

                        SuperADMINISTRADOR.UI.Core.ServerResult sr = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                        if (sr.success)
                        {
                            // The first call's message is parsed as the id to print; a non-numeric
                            // message makes long.Parse throw here.
                            long ids = long.Parse(sr.message);
                            var arg1 = new AjaxRequest();
                            arg1.Uri = "Fiscal/ImprimirComprobantesSL";
                            arg1.Params = new Dictionary<string, object>();
                            arg1.Params["ids"] = ids;
                            arg1.Params["tipoBusqueda"] = "Emitido";
                            arg1.Params["pantalla"] = "Venta";
                            arg1.Params["empresa"] = cboEmpresas.SelectedId;
                            arg1.Params["sucursal"] = cboSucursales.SelectedId;

                            arg1.AjaxResponse += delegate(object ss, UploadStringCompletedEventArgs aa)
                            {
                                SuperADMINISTRADOR.UI.Core.ServerResult srr = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), aa.Result);
                                busy_estado_cuenta.IsBusy = false;
                                if (srr.success)
                                {
                                    string uri = Tools.ServerUri() + srr.message;
                                    decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                    decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                    HtmlPage.Window.Invoke("open", uri, "ImpresionComprobante", "left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0");
                                }
                                else
                                {
                                    CajaAlerta.Mostrar(srr.message, enumTipoAlerta.Informacion);
                                }
                            };
                            arg1.Request();
                        }
                        else
                        {
                            busy_estado_cuenta.IsBusy = false;
                            CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Informacion);
                        }
                    };
                    x.Request();
                    break;
            }
        }

        private void BuscarIdComprobante(long idMovDetalle)
        {
            // Printing requires _tienePermiso, which comes from the permission response. The
            // server answers with the id and scheme joined by a pipe; any text without a pipe is
            // treated as an error message and shown in a 500-wide alert.
            if (_tienePermiso)
            {
                busy_estado_cuenta.IsBusy = true;
                AjaxRequest wsArgs = new AjaxRequest();
                wsArgs.Uri = "CuentasPorCobrar/ObtenerIdComprobanteyEsquemaPorIdMovimientoCXCDetalle";
                wsArgs.Params = new Dictionary<string, object>();
                wsArgs.Params.Add("idMovDetalle", idMovDetalle);
                wsArgs.Params.Add("tipo", 1);//Venta

                wsArgs.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Result.IndexOf("|") != -1)
                    {
                        // For example, "125|60" gives voucher 125 with scheme 60, which
                        // ImprimirComprobante prints through the fiscal path.
                        long idComprobanteAV = long.Parse(a.Result.Split('|')[0]);
                        int esquemaAV = int.Parse(a.Result.Split('|')[1]);
                        if (idComprobanteAV != 0)
                        {
                            ImprimirComprobante(idComprobanteAV, esquemaAV);
                        }
                        else
                        {
                            ImprimirComprobanteCompra(idComprobanteAV, esquemaAV);
                        }
                    }
                    else
                    {
                        busy_estado_cuenta.IsBusy = false;
                        double ancho = 500;
                        CajaAlerta.Mostrar(a.Result, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", ancho);
                    }
                };
                wsArgs.Request();
            }
            else
            {
                double ancho = 500;
                CajaAlerta.Mostrar("El Usuario actual no tiene permiso para imprimir Comprobantes, contacte al Administrador del Sistema",
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", ancho);
            }
        }

        private void ObtenerEstadoDeCuentaGeneral(int idEmp, int idSuc, long idArticulo, bool esLoaded = false, EventHandler cb = null)
        {
            // The request is asynchronous, so the focus and selection here act on the grid before
            // the new projections arrive. CargarAcumulados then selects row 1 again in its
            // response.
            CargarAcumulados(idEmp, idSuc, idArticulo);
            grdProyecciones.Foco(1000);
            grdProyecciones.SeleccionarRenglon(1);
        }

        private void VerAuxiliarDesdeAcumulado(int row)
        {
            grdProyecciones.SeleccionarRenglon(row);
        }

        /// <summary>
        /// Finds the first article whose name matches, so with duplicate names the earliest wins.
        /// With no match, the position stays where it was.
        /// </summary>
        private void ResetearPosicionNavegacion(string nombreCliente)
        {
            for (int i = 0; i < _listaArticulosNavegar.Count; i++)
            {
                if (nombreCliente.Equals(_listaArticulosNavegar[i].Nombre))
                {
                    _posicionActual = i;
                    break;
                }
            }
        }

        #region Métodos WebServices

        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            var arg = new AjaxRequest();

            arg.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";
            arg.Params = new Dictionary<string, object>();
            arg.Params.Add("idUsuario", Principal.DatosConexion.idUsuario);
            arg.AjaxResponse = (s, a) =>
            {
                // The response is pipe-separated: field 0 is the print permission and field 3 the
                // consolidated flag. A response with fewer than four fields throws here. The
                // callback runs only after both values are stored.
                string[] aResults = a.Result.Split('|');
                _tienePermiso = Convert.ToBoolean(aResults[0]);
                _consolidado = Convert.ToBoolean(aResults[3]);
                callback.Invoke(null, new EventArgs());
            };
            arg.Request();

        }

        private void ObtenerRutasReportes(EventHandler cb)
        {
        }

        /// <summary>
        /// Reads the global configuration for the selected company and branch. It hands two values
        /// to cb as an object array sender: the HTML text and the "a nombre de" text. Each is empty
        /// when absent, and the last matching entry wins if one is repeated.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
        {
            var mensaje = "";
            var aNombreDe = "";
            var arg = new AjaxRequest();

            arg.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            arg.Params = new Dictionary<string, object>();
            arg.Params.Add("idEmp", cboEmpresas.SelectedId);
            arg.Params.Add("idSuc", cboSucursales.SelectedId);
            arg.AjaxResponse = (s, a) =>
            {
                SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal lConfGlobal = (SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal), a.Result);
                foreach (var x in lConfGlobal)
                {
                    if (x.Campo == "DiversosTabladeProyeccionesVentasHTML")
                    {
                        mensaje = x.Valor;
                    }
                    else if (x.Campo == "DiversosTabladeProyeccionesVentasANombreDe")
                    {
                        aNombreDe = x.Valor;
                    }
                }
                cb.Invoke(new object[] { mensaje, aNombreDe }, new EventArgs());
            };
            arg.Request();
        }


        /// <summary>
        /// Looks up the article by the box's raw value within the selected company and branch. A
        /// non-empty result sets the label, id and navigation position, loads accumulated orders
        /// and switches to tab 1. An empty result clears the id and label and shows an alert whose
        /// callback also clears the box and its previous value before refocusing.
        /// </summary>
        private void BuscarArticuloServicio(bool esNavegacion = false, bool esLoaded = false, EventHandler cb = null, bool CliPro = false)
        {
            string mensaje = String.Format("No existe el Artículo indicado.");

            AjaxRequest arg = new AjaxRequest();
            arg.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL";
            arg.Params = new Dictionary<string, object>();
            arg.Params.Add("clave", txtFiltroArticulo.Valor);
            arg.Params.Add("empresa", cboEmpresas.SelectedId);
            arg.Params.Add("sucursal", cboSucursales.SelectedId);
            arg.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (!string.IsNullOrEmpty(a.Result))
                {
                    Type miTipoCosteo = typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio);
                    object obj = JsonManager.ConvertJsonToObject(miTipoCosteo, a.Result);
                    int id = int.Parse(Tools.ObtenerValorPropiedad("Id", obj, false).ToString());
                    string nombre = Tools.ObtenerValorPropiedad("Nombre", obj, false).ToString();
                    lblNombreArticulo.Text = nombre;
                    _idArticuloActual = id;

                    // Keeps navigation in step when the article was reached by key or search, so
                    // next and previous continue from it.
                    ResetearPosicionNavegacion(nombre);

                    CargarAcumuladosdePedidos();
                    tcProyeccionesdeVentasCalculos.SelectedIndex = 1;
                }
                else
                {
                    busy_estado_cuenta.IsBusy = false;
                    _idArticuloActual = 0;
                    lblNombreArticulo.Text = string.Empty;
                    string mensajeConfirm = mensaje;

                    EventHandler eh = (EventHandler)delegate(object ss, EventArgs aa)
                    {
                        txtFiltroArticulo.Text = "";
                        txtFiltroArticulo.ValorAnterior = "";
                        txtFiltroArticulo.Foco();
                    };
                    CajaAlerta.Mostrar(mensajeConfirm, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, eh);
                }
            };
            arg.Request();
        }

        private void cargarCombos()
        {
        }

        /// <summary>
        /// Replaces the projection grid's data with the company's projections, updates the count
        /// label and keeps a copy. On a failed request, only the busy flag is cleared.
        /// </summary>
        private void CargarAcumulados(int idEmpresa, int idSucursal, long idArticulo)
        {
            busy_estado_cuenta.IsBusy = true;
            var arg = new AjaxRequest();
            arg.Uri = "Ventas/ObtenerProyeccionesParaPronostico";
            arg.Params = new Dictionary<string, object>();
            arg.Params.Add("idEmpresa", idEmpresa);

            arg.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy_estado_cuenta.IsBusy = false;
                if (a.Error == null)
                {
                    SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos lista = new SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos();
                    lista = (SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos), a.Result);
                    grdProyecciones.FuenteDatos = lista;
                    ColocarTotalesAcumuladosMensuales(lista);
                    _listaAcumulados = lista;
                    grdProyecciones.Foco(1000);
                    grdProyecciones.SeleccionarRenglon(1);
                }
            };
            arg.Request();
        }

        private void CargarAcumuladosdePedidos()
        {
            // Needs an article key, otherwise a warning shows and nothing is sent. A present key
            // forces chkCalcular off and sends calcular as "false". When consolidated, the branch
            // is sent as an empty string.
            if (string.IsNullOrEmpty(txtFiltroArticulo.Text))
            {
                string mensajeConfirm = "Debe indicar un Articulo/Producto";
                EventHandler eh = (EventHandler)delegate(object aa, EventArgs ss)
                {
                    txtFiltroArticulo.Foco(10);
                };
                CajaAlerta.Mostrar(mensajeConfirm, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguno, eh);
                return;
            }

            string idEmpresa = cboEmpresas.SelectedId.ToString();
            string idSucursal = cboSucursales.SelectedId.ToString();
            string articulo = txtFiltroArticulo.Text;
            var numPeriodo = string.IsNullOrEmpty(cboProyecciones.SelectedId.ToString()) ? 0 : (int)cboProyecciones.SelectedId;
            var annio = 0;
            var mes = 0;
            string calcular;

            if (string.IsNullOrEmpty(articulo))
            {
                calcular = chkCalcular.IsChecked.ToString().ToLower();
            }
            else
            {
                chkCalcular.IsChecked = false;
                calcular = "false";
            }
            
            string consolidar = chkConsolidado.IsChecked.ToString().ToLower();

            // The projection grid's rows, not the combo, supply the year and month. With no
            // matching id, both stay 0.
            SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos l = grdProyecciones.ObtenerListaDatos();
            foreach (var x in l)
            {
                if (x.Id == numPeriodo)
                {
                    annio = x.AnnoProyeccion;
                    mes = x.MesProyeccion;
                    break;
                }
            }

            busy_estado_cuenta.IsBusy = true;
            {
                var arg = new AjaxRequest();
                arg.Uri = "Ventas/ObtenerAcumuladosdePedidos";
                arg.Params = new Dictionary<string, object>();
                arg.Params.Add("idEmpresa", idEmpresa);
                arg.Params.Add("idSucursal", chkConsolidado.IsChecked ? "" : idSucursal);
                arg.Params.Add("numPeriodo", cboProyecciones.SelectedId);
                arg.Params.Add("annio", annio);
                arg.Params.Add("mes", mes);
                arg.Params.Add("articulo", articulo);
                arg.Params.Add("calcular", calcular);
                arg.Params.Add("esParaConsolidar", consolidar);

                arg.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    if (a.Error == null)
                    {
                        SuperADMINISTRADOR.UI.Core.ListaVentasPeriodos lista = new SuperADMINISTRADOR.UI.Core.ListaVentasPeriodos();
                        lista = (SuperADMINISTRADOR.UI.Core.ListaVentasPeriodos)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaVentasPeriodos), a.Result);
                        grdAcumuladosVenta.FuenteDatos = lista;
                        if (lista.Count > 0)
                        {
                            lblNoRegistros.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        _listaVentasPeriodos = lista;
                        txtNumeroRegistros.Text = lista.Count.ToString();
                        // Total of Cantidad over all rows. For example, 1234.5 shows as 1,234.50,
                        // with separators following the current culture.
                        txtTotalAcumulados.Text = lista.Sum(p => p.Cantidad).ToString("#,###,##0.00");
                        grdAcumuladosVenta.Foco(1000);
                        grdAcumuladosVenta.SeleccionarRenglon(1);
                    }
                };
                arg.Request();
            }
        }

        private void ObtenerCalculosyProyeccionesPorProducto()
        {
            // Same inputs and article requirement as CargarAcumuladosdePedidos. The response fills
            // grdResumen with calculation rows instead of the accumulated grid.
            if (string.IsNullOrEmpty(txtFiltroArticulo.Text))
            {
                string mensajeConfirm = "Debe indicar un Articulo/Producto";
                EventHandler eh = (EventHandler)delegate(object aa, EventArgs ss)
                {
                    txtFiltroArticulo.Foco(10);
                };
                CajaAlerta.Mostrar(mensajeConfirm, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguno, eh);
                return;
            }

            string idEmpresa = cboEmpresas.SelectedId.ToString();
            string idSucursal = cboSucursales.SelectedId.ToString();
            string articulo = txtFiltroArticulo.Text;

            var numPeriodo = (int)cboProyecciones.SelectedId;
            var annio = 0;
            var mes = 0;



            string calcular;
            if (string.IsNullOrEmpty(articulo))
            {
                calcular = chkCalcular.IsChecked.ToString().ToLower();
            }
            else
            {
                chkCalcular.IsChecked = false;
                calcular = "false";
            }
            string consolidar = chkConsolidado.IsChecked.ToString().ToLower();


            SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos l = grdProyecciones.ObtenerListaDatos();
            int num = cboProyecciones.SelectedId;
            foreach (var x in l)
            {
                if (x.Id == num)
                {
                    annio = x.AnnoProyeccion;
                    mes = x.MesProyeccion;
                    break;
                }
            }

            busy_estado_cuenta.IsBusy = true;
            {
                var arg = new AjaxRequest();
                arg.Uri = "Ventas/ObtenerCalculosyProyeccionesPorProducto";
                arg.Params = new Dictionary<string, object>();
                arg.Params.Add("idEmpresa", idEmpresa);
                arg.Params.Add("idSucursal", chkConsolidado.IsChecked ? "" : idSucursal);
                arg.Params.Add("numPeriodo", cboProyecciones.SelectedId);
                arg.Params.Add("annio", annio);
                arg.Params.Add("mes", mes);
                arg.Params.Add("articulo", articulo);
                arg.Params.Add("calcular", calcular);
                arg.Params.Add("esParaConsolidar", consolidar);

                arg.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    if (a.Error == null)
                    {
                        SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal lista = new SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal();
                        lista = (SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal), a.Result);
                        grdResumen.FuenteDatos = lista;
                        if (lista.Count > 0)
                        {
                            lblNoRegistros.Visibility = System.Windows.Visibility.Collapsed;
                            // Dispersion, mean and deviation are taken from the first row only.
                            // The forecastable flag reads SI when the dispersion ratio does not
                            // exceed the forecastable ratio: 0.25 against 0.30 gives SI, while
                            // 0.35 gives NO.
                            txtRadioDisperPronosticable.Text = lista[0].RadioDispersionPronosticable.ToString("#,##0.0000");
                            txtRadioDisperpersion.Text = lista[0].RadioDispersion.ToString("#,##0.0000");
                            txtPromedio.Text = lista[0].Promedio.ToString("##,###,###0.00");
                            txtDesviacionEstandar.Text = lista[0].DesviacionEstandar.ToString("#,###,###,###0.00");
                            txtEsPronosticable.Text = lista[0].RadioDispersion <= lista[0].RadioDispersionPronosticable ? "SI" : "NO";
                        }
                        _listaPlaneacionyPronosticos = lista;
                        // Column sums of X, Y, X·X, X·Y and variance across all rows fill the
                        // totals boxes.
                        txtRegistros_X.Text = lista.Sum(p => p.RegistroX).ToString("#,###,##0.00");
                        txtCantidad_Y.Text = lista.Sum(p => p.PedidosDemandaY).ToString("#,###,##0.00");
                        txt_XporX.Text = lista.Sum(p => p.XporX).ToString("#,###,##0.00");
                        txt_XporY.Text = lista.Sum(p => p.XporY).ToString("#,###,##0.00");
                        txtVarianza.Text = lista.Sum(p => p.Varianza).ToString("#,###,##0.00");
                        grdResumen.Foco(1000);
                        grdResumen.SeleccionarRenglon(1);
                    }
                };
                arg.Request();
            }
        }

        private void ObtenerCalculosyProyeccionesGeneral()
        {
            // Calculates for all articles: the article is sent empty and calcular follows
            // chkCalcular, which btnCalcularTodos requires to be checked. Year and month come from
            // the projection grid, as in the per-product request.
            int id_emp = cboEmpresas.SelectedId;
            string idEmpresa = id_emp.ToString();

            string idSucursal = cboSucursales.SelectedId.ToString();
            string articulo = "";

            var numPeriodo = (int)cboProyecciones.SelectedId;
            var annio = 0;
            var mes = 0;

            string calcular = chkCalcular.IsChecked.ToString().ToLower();
            string consolidar = chkConsolidado.IsChecked.ToString().ToLower();


            SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos l = grdProyecciones.ObtenerListaDatos();
            int num = cboProyecciones.SelectedId;
            foreach (var x in l)
            {
                if (x.Id == num)
                {
                    annio = x.AnnoProyeccion;
                    mes = x.MesProyeccion;
                    break;
                }
            }

            busy_estado_cuenta.IsBusy = true;
            {
                var arg = new AjaxRequest();
                arg.Uri = "Ventas/ObtenerCalculosyProyeccionesGeneral";
                arg.Params = new Dictionary<string, object>();
                arg.Params.Add("idEmpresa", idEmpresa);
                arg.Params.Add("idSucursal", chkConsolidado.IsChecked ? "" : idSucursal);
                arg.Params.Add("numPeriodo", cboProyecciones.SelectedId);
                arg.Params.Add("annio", annio);
                arg.Params.Add("mes", mes);
                arg.Params.Add("articulo", articulo);
                arg.Params.Add("calcular", calcular);
                arg.Params.Add("esParaConsolidar", consolidar);

                arg.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    if (a.Error == null)
                    {
                        SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal lista = new SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal();
                        lista = (SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaPlaneacionyPronosticosProductosSucursal), a.Result);
                        grdResumen.FuenteDatos = lista;
                        if (lista.Count > 0)
                        {
                            lblNoRegistros.Visibility = System.Windows.Visibility.Collapsed;
                            txtRadioDisperPronosticable.Text = lista[0].RadioDispersionPronosticable.ToString("#,##0.0000");
                            txtRadioDisperpersion.Text = lista[0].RadioDispersion.ToString("#,##0.0000");
                            txtPromedio.Text = lista[0].Promedio.ToString("##,###,###0.00");
                            txtDesviacionEstandar.Text = lista[0].DesviacionEstandar.ToString("#,###,###,###0.00");
                            txtEsPronosticable.Text = lista[0].RadioDispersion <= lista[0].RadioDispersionPronosticable ? "SI" : "NO";
                        }
                        _listaPlaneacionyPronosticos = lista;
                        txtRegistros_X.Text = lista.Sum(p => p.RegistroX).ToString("#,###,##0.00");
                        txtCantidad_Y.Text = lista.Sum(p => p.PedidosDemandaY).ToString("#,###,##0.00");
                        txt_XporX.Text = lista.Sum(p => p.XporX).ToString("#,###,##0.00");
                        txt_XporY.Text = lista.Sum(p => p.XporY).ToString("#,###,##0.00");
                        txtVarianza.Text = lista.Sum(p => p.Varianza).ToString("#,###,##0.00");
                        busy_estado_cuenta.IsBusy = false;
                        tcProyeccionesdeVentasCalculos.Focus();
                       
                        // _esGeneral must be set before the tab changes, because the
                        // SelectionChanged handler reads it. The switch to tab 2 then shows this
                        // result instead of starting a per-product load that would replace it or
                        // stop at the article check.
                        _esGeneral = true;
                        tcProyeccionesdeVentasCalculos.SelectedIndex = 2;
                        grdResumen.Foco(1000);
                        grdResumen.SeleccionarRenglon(1);
                    }
                };
                arg.Request();
            }
        }

        private void CargarTipoCosteo(int idCuenta)
        {
            // Shows the product projection tab unless the account's costing type is Existencia. An
            // idCuenta of 0 sends no request.
            busy_estado_cuenta.IsBusy = true;
            if (idCuenta != 0)
            {
                var arg = new AjaxRequest();
                arg.Uri = "Inventarios/ObtenerTipoCostoCuentaInventario";
                arg.Params = new Dictionary<string, object>();
                arg.Params.Add("idCuenta", idCuenta);

                arg.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    if (a.Error == null)
                    {
                        enumTipoCosteoArticulo tipo = (enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(enumTipoCosteoArticulo), a.Result);
                        if (tipo == enumTipoCosteoArticulo.Existencia)
                        {
                            tabProyeccionProducto.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        else
                        {
                            tabProyeccionProducto.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                };
                arg.Request();
            }
        }

        private void CargarExistenciaSegunTipoCosteo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            // Fills grdResumen with the active-purchase list for the given company, branch,
            // inventory account and article.
            busy_estado_cuenta.IsBusy = true;
            var arg = new AjaxRequest();
            arg.Uri = "Inventarios/ObtenerListaComprasActivas";
            arg.Params = new Dictionary<string, object>();
            arg.Params.Add("idEmpresa", idEmpresa);
            arg.Params.Add("idSucursal", idSucursal);            
            arg.Params.Add("idCuentaInventario", idCuentaInventario);
            arg.Params.Add("idArticulo", idArticulo);
            arg.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy_estado_cuenta.IsBusy = false;
                if (a.Error == null)
                {
                    SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo lista = (SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo), a.Result);                    
                    grdResumen.FuenteDatos = lista;
                    decimal labelTotal = lista.Sum(c => c.CantidadCargoActivo);
                    decimal labelImporte = lista.Sum(c => c.ImporteCompra);
                }
            };
            arg.Request();
        }

        #endregion

        /// <summary>
        /// Colocar el número de registros del listado de proyecciones
        /// </summary>
        /// <param name="lista">Listado de proyecciones</param>
        private void ColocarTotalesAcumuladosMensuales(SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos lista)
        {            
                txtNumeroRegistrosProyec.Text = lista.Count.ToString();            
        }

        private void Navegar(enumTipoBusquedaEntidad tb)
        {
            // Moves through _listaArticulosNavegar and looks the new article up; with an empty
            // list nothing happens. Previous and next wrap around: with 3 articles, Anterior from
            // 0 goes to 2 and Siguiente from 2 goes to 0.
            _esNavegacion = true;
            switch (tb)
            {
                default:
                    break;
                case enumTipoBusquedaEntidad.Primero:
                    if (_listaArticulosNavegar.Count > 0)
                    {
                        _posicionActual = 0;
                        txtFiltroArticulo.Text = _listaArticulosNavegar[_posicionActual].Clave.ToString();
                        BuscarArticuloServicio();
                    }
                    break;
                case enumTipoBusquedaEntidad.Anterior:
                    if (_listaArticulosNavegar.Count > 0)
                    {
                        if (_posicionActual > 0)
                        {
                            _posicionActual--;
                        }
                        else
                        {
                            _posicionActual = _listaArticulosNavegar.Count - 1;
                        }
                        txtFiltroArticulo.Text = _listaArticulosNavegar[_posicionActual].Clave.ToString();
                        BuscarArticuloServicio();
                    }
                    break;
                case enumTipoBusquedaEntidad.Siguiente:
                    if (_listaArticulosNavegar.Count > 0)
                    {
                        if (_posicionActual == _listaArticulosNavegar.Count - 1)
                        {
                            _posicionActual = 0;
                        }
                        else
                        {
                            _posicionActual++;
                        }
                        txtFiltroArticulo.Text = _listaArticulosNavegar[_posicionActual].Clave.ToString();
                        BuscarArticuloServicio();
                    }
                    break;
                case enumTipoBusquedaEntidad.Ultimo:
                    if (_listaArticulosNavegar.Count > 0)
                    {
                        _posicionActual = _listaArticulosNavegar.Count - 1;
                        txtFiltroArticulo.Text = _listaArticulosNavegar[_posicionActual].Clave.ToString();
                        BuscarArticuloServicio();
                    }
                    break;
            }
        }

        private void ObtenerArticulosNavegar(bool seleccionar = true, bool esLoaded = false)
        {
            // Loads the articles with movements for the selected company, branch and projection
            // id, sent as idCuenta. Month and year are sent as 0, and the consolidated checkbox is
            // passed along.
            busy_estado_cuenta.IsBusy = true;
            var arg = new AjaxRequest();
            arg.Uri = "Inventarios/ObtenerArticulosConMovimientosPorCuenta";
            arg.Params = new Dictionary<string, object>();
            arg.Params.Add("idEmpresa", cboEmpresas.SelectedId);
            arg.Params.Add("idSucusal", cboSucursales.SelectedId);
            arg.Params.Add("idCuenta", cboProyecciones.SelectedId);
            arg.Params.Add("mes", 0);
            arg.Params.Add("anio", 0);
            arg.Params.Add("consolidar", chkConsolidado.IsChecked);
            arg.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy_estado_cuenta.IsBusy = false;
                // The list is replaced, not merged. _posicionActual is reset to 0 only when
                // seleccionar is true and the list is not empty, and then the first article is
                // looked up.
                _listaArticulosNavegar = (SuperADMINISTRADOR.UI.Core.ListaArticuloServicio)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaArticuloServicio), a.Result);
                PaginaBase.CajaTotalRegistros.Text = String.Format("Registros: {0}", _listaArticulosNavegar.Count);
                if (_listaArticulosNavegar.Count > 0 && seleccionar)
                {
                    _posicionActual = 0;
                    _idArticuloActual = _listaArticulosNavegar[0].Id;
                    txtFiltroArticulo.Text = _listaArticulosNavegar[0].Clave.ToString();
                    BuscarArticuloServicio();
                }
                // Focus ends on the projection combo when called during startup, otherwise on the
                // article box.
                if (esLoaded)
                {
                    cboProyecciones.Foco();
                }
                else
                {
                    txtFiltroArticulo.Foco();
                }
            };
            arg.Request();
        }

        #region txtBuscar

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the box reformats its raw value with the capture mask, so the shown key
            // follows the mask.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        #endregion
        private void cboProyecciones_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Builds a generic catalogue window for projections, mapping each column to an entity
            // property. Numero and both dates are marked unique and required; month, year and name
            // are optional.
            ctrlCatalogoGenerico ccg = new ctrlCatalogoGenerico(null);
            ccg.Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.RelativeOrAbsolute)) };
            ccg.Titulo = "Proyecciones para Pronosticos (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ccg.CampoOrdenar = "Numero";
            ccg.Width = 574;
            ccg.EtiquetaClave = "Proyeccion para Pronostico";
            ccg.EtiquetaTotales = "Proyecciones para Pronosticos";
            ccg.TituloReporte = "Proyecciones para Pronosticos";
            ccg.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.ProyeccionesParaPronosticos);
            ccg.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaProyeccionesParaPronosticos);

            ListaColumnaGrid c = new ListaColumnaGrid();
            #region Columnas del Grid

            // Numero takes whole numbers up to 2 characters and maps to the entity's Clave.
            c.Add(new ColumnaGrid()
            {
                Unico = true,
                Encabezado = "Numero",
                TipoEditor = enumTipoEditor.CajaTexto,
                EsObligatorio = true,
                TextoObligatorio = "Debe de indicar el Número.",
                Longitud = 2,
                TipoDato = enumTipoDato.Entero,
                PropiedadMapeo = "Clave",
                Width = 60
            });

            c.Add(new ColumnaGrid()
            {
                Unico = true,
                Encabezado = "Fecha Inicial",
                TipoEditor = enumTipoEditor.Fecha,
                EsObligatorio = true,
                Longitud = 20,
                TextoObligatorio = "Debe de indicar la fecha inicial.",
                TipoDato = enumTipoDato.Fecha,
                Width = 100,
                PropiedadMapeo = "FechaInicial",
                Render = "FechaInicialRender"
            });

            c.Add(new ColumnaGrid()
            {
                Unico = true,
                Encabezado = "Fecha Final",
                TipoEditor = enumTipoEditor.Fecha,
                EsObligatorio = true,
                Longitud = 20,
                TextoObligatorio = "Debe de indicar la fecha final.",
                TipoDato = enumTipoDato.Fecha,
                Width = 100,
                PropiedadMapeo = "FechaFinal",
                Render = "FechaFinalRender"
            });

            c.Add(new ColumnaGrid()
            {
                Encabezado = "Mes",
                TipoEditor = enumTipoEditor.CajaTexto,
                EsObligatorio = false,
                Longitud = 5,
                TextoObligatorio = "Debe de indicar el mes de proyeccion.",
                TipoDato = enumTipoDato.Entero,
                Width = 70,
                PropiedadMapeo = "MesProyeccion",
                Render = "MesProyeccionRender"
            });

            c.Add(new ColumnaGrid()
            {
                Encabezado = "Año",
                TipoEditor = enumTipoEditor.CajaTexto,
                EsObligatorio = false,
                Longitud = 5,
                TextoObligatorio = "Debe de indicar año de la proyeccion.",
                TipoDato = enumTipoDato.Entero,
                Width = 70,
                PropiedadMapeo = "AnnoProyeccion",               
                Render = "AnnoProyeccionRender"
            });

            c.Add(new ColumnaGrid() 
            { 
                Encabezado = "Proyeccion de", 
                TipoEditor = enumTipoEditor.CajaTexto, 
                EsObligatorio = false,
                Longitud = 20,
                TextoObligatorio = "Debe de indicar el Nombre del mes de proyección .",
                TipoDato = enumTipoDato.Alfanumerico,
                Width = 100,
                PropiedadMapeo = "Nombre"
            });

            #endregion

            ccg.Columnas = c;
            ccg.Show();
        }

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads accumulated orders and switches to tab 1 only when a branch with an id above
            // 0 and an article key are both present.
            if (cboSucursales.SelectedId > 0 && !String.IsNullOrEmpty(txtFiltroArticulo.Text))
            {
                CargarAcumuladosdePedidos();
                tcProyeccionesdeVentasCalculos.SelectedIndex = 1;
            }
        }

    }
}


#pragma warning restore 1591
