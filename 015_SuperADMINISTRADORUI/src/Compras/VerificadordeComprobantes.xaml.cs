/*
 * A Silverlight filter page builds and launches the purchase-document verification report. On load
 * it attaches to the hosting page's button bar and fills fixed option lists. It then restores the
 * last used values from isolated storage into a report-parameter object that becomes
 * LayoutRoot_Fuente's DataContext, and enables or disables filters to match the chosen content.
 * Each lookup box gets a key handler that runs a generic search on one entity type. Pressing the
 * host's print button turns combo ids into ordering text and the filter controls into a query
 * filter, then posts them as a string array; on reply the report viewer opens and the bound values
 * are saved for next time.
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
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class VerificadordeComprobantes : PaginaBase
    {
        /// <summary>
        /// Starts as a standalone bar and is replaced in the Loaded handler by the host page's bar,
        /// so the configuration click handler ends up attached to the host's bar.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Walks up from this control to the nearest ancestor of type PaginaBase on every read,
        /// giving null when there is none; the Loaded handler checks that before wiring buttons and
        /// titles.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase; }
        }
        /// <summary>
        /// The constructor replaces this value with the Compra-suffixed name before any read or
        /// write, so that name is the one CargarUltimoTeclado and the print response use.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VerificadorComprobantes_rptVerificadorComprobantes.txt";

        /// <summary>
        /// Set before the print request is sent and cleared in its response handler, so a second
        /// print press while a request is pending sends nothing.
        /// </summary>
        private bool Imprimiendo;
        /// <summary>
        /// Filled by the asynchronous ObtenerMascaraCapturaClave callback; until that runs it is
        /// empty and txtFiltroArticulo_LostFocus formats the key with an empty mask.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;

        public VerificadordeComprobantes()
        {
            InitializeComponent();
            _loaded = false;
            this._nombreArchivoUltimosTecleados = "VerificadorComprobantes_rptVerificadorComprobantesCompra.txt";
            // One search-service instance is captured by every lookup handler below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.Loaded+= new RoutedEventHandler(VerificadordeComprobantes_Loaded);
            // Each handler passes the pressed key, the entity type to search and the box that
            // receives the result to FiltrarBusqueda.
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true);
            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true);
            this.txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteCompra), this.txtFiltroTipoComprobante, true);
            // Unlike the others, the series lookup passes false, a do-nothing callback and "Serie"
            // as extra arguments.
            this.txtFiltroSerie.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioComprobanteCompra), this.txtFiltroSerie, false,
                delegate { return; }, "Serie");
            this.txtFiltroCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), this.txtFiltroCliente, true);
            this.txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaCompra), this.txtFiltroCuenta, true);
            this.txtFiltroMoneda.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Moneda), this.txtFiltroMoneda, true);
            this.txtVehiculo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), this.txtVehiculo, true);
            this.txtTipoMovimiento.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoCompraVehiculos), this.txtTipoMovimiento, true);
            // The same Usuario type serves several boxes; the trailing where fragment (EsVendedor,
            // EsTrabajador, and EsCobrador for the collector box) is what separates them, while
            // txtFiltroUsuarioElabora passes none and so searches all users.
            this.txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroVendedor, true, null, "Clave", 0, " where obj.EsVendedor = 1");
            this.txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroTrabajador, true, null, "Clave", 0, " where obj.EsTrabajador = 1");
            this.txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), this.txtFiltroArticulo, true);
            this.txtFiltroCuentaInventario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), this.txtFiltroCuentaInventario, true);
            this.txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroUsuarioElabora, true);

            // Box names and searched types differ here: txtFiltroTractor searches
            // CategoriaArticulo, txtFiltroRemolque TipoArticulo and txtFiltroOperador
            // OrigenDestino.
            this.txtFiltroTractor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), this.txtFiltroTractor, true);
            this.txtFiltroRemolque.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoArticulo), this.txtFiltroRemolque, true);
            this.txtFiltroOperador.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(OrigenDestino), this.txtFiltroOperador, true);
            this.txtCobrador.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtCobrador, true, null, "Clave", 0, " where obj.EsCobrador = 1 ");
            
            // A new content choice re-runs FuncionContenidoSeleccionado, so the report title and
            // enabled filters follow the selection.
            cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);
            txtFiltroLineas.TipoNivel = enumTipoNivel.Linea;
            txtFiltroLineas.ControlSiguiente = txtCategoriaArticulo;
            // Moving forward from the line filter focuses the category box only after _loaded
            // turns true, which happens when the one-shot timer in the Loaded handler fires, 1800
            // ms after the first load.
            txtFiltroLineas.AntesControlAdelante += (s, a) => { if (_loaded) { txtCategoriaArticulo.Focus(); } };
        }

        /// <summary>
        /// Becomes true only inside that delayed timer; it gates the whole setup in the Loaded
        /// handler and the focus hop from the line filter.
        /// </summary>
        bool _loaded;
        void VerificadordeComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // Everything below runs only while _loaded is false, so once the timer has fired,
            // later Loaded events do nothing.
            if (!_loaded)
            {
                // Print and configuration handlers, date checks, title and help page are attached
                // only when a host page is found.
                if (PaginaBase != null)
                {
                    _br.MostrarBoton(enumTipoBoton.Configuracion, true);
                    _br = this.PaginaBase.ObtenerBarraBotones();
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    _br.btnConfiguracion_onClick += new EventHandler(_br_btnConfiguracion_onClick);
                    this.cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
                    this.cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Comprobantes de Compras";
                    PaginaBase.AyudaPagina = "Ayuda05-08Compras-Verificador-Compras.htm";
                }
                // The mask arrives later through the callback; code that runs before then still
                // sees the empty mask.
                ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args)
                {
                    _mascaraCapturaClave = send.ToString();
                });

                // Defaults are set on the controls first, and then CargarUltimoTeclado installs
                // the stored object as DataContext and re-applies the content rules.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                // The preset control stores and reloads rptVerificadorComprobantesCompras values
                // under this screen name; the line filter text is copied into the bound
                // LineasFiltro before a save and back out after a load.
                ctrlPredefinidoImp.NombrePantalla = "VerificadorComprobantesCompras";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorComprobantesCompras);
                ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) =>
                {
                    ((dynamic)LayoutRoot_Fuente.DataContext).LineasFiltro = this.txtFiltroLineas.Text;
                };
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) =>
                {
                    this.txtFiltroLineas.Text = ((dynamic)LayoutRoot_Fuente.DataContext).LineasFiltro;
                };
                // When the line filter finishes loading its own data, its text is set again from
                // the bound LineasFiltro, so a restored value survives that load.
                this.txtFiltroLineas.TerminoCargar += (s, a) => { this.txtFiltroLineas.Text = ((dynamic)LayoutRoot_Fuente.DataContext).LineasFiltro; };

                // Repeats FuncionContenidoSeleccionado's enable/disable rule for the current
                // selection: id 6 turns off eight filters, any other id turns them on.
                if (cboContenido.SelectedId == 6) //Solo para materia prima
                {
                    this.txtFiltroMoneda.Habilitar = false;
                    this.txtFiltroVendedor.Habilitar = false;
                    this.txtFiltroTrabajador.Habilitar = false;
                    this.txtFiltroSubtotal.Habilitar = false;
                    this.txtFiltroCuentaInventario.Habilitar = false;
                    this.txtFiltroOperador.Habilitar = false;
                    this.txtFiltroTipoComprobanteOrigen.Habilitar = false;
                    this.txtFiltroCuenta.Habilitar = false;
                }
                else
                {
                    this.txtFiltroMoneda.Habilitar = true;
                    this.txtFiltroVendedor.Habilitar = true;
                    this.txtFiltroTrabajador.Habilitar = true;
                    this.txtFiltroSubtotal.Habilitar = true;
                    this.txtFiltroCuentaInventario.Habilitar = true;
                    this.txtFiltroOperador.Habilitar = true;
                    this.txtFiltroTipoComprobanteOrigen.Habilitar = true;
                    this.txtFiltroCuenta.Habilitar = true;
                }

                // After 1800 ms the host bar is shown with Eliminar hidden and Configuracion
                // shown, and _loaded becomes true.
                int TiempoMostrarControles = 1800;
                Tools.TimerUnaSolaVez(TiempoMostrarControles, delegate
                {
                    _loaded = true;
                    PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Visible;
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, true);
                });
            }
        }

        /// <summary>
        /// Opens the configuration popup with Show; nothing from it is read back by this page.
        /// </summary>
        void _br_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopupVerificadorCompraConfiguracion ventana = new PopupVerificadorCompraConfiguracion(1,1);
            ventana.Show();
        }
        #region CargarDatos
        /// <summary>
        /// Fills the combos, sets both dates to today and selects id 1 in the content and both
        /// ordering combos.
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR COMPROBANTES COMPRAS";
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }
        /// <summary>
        /// The print handler reads each item's Id, not its position. In the second ordering list
        /// the ids run 1,3,4,2,6,7,5,8, so "Fecha" is shown fourth but sends id 2.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica Grupos = new ListaConsultaGenerica();
            Grupos.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle con Artículos", Nombre = "A detalle con Artículos", ClaveNombre = "A detalle con Artículos" });
            Grupos.Add(new ConsultaGenerica() { Id = 2, Clave = "A Totales por Comprobante", Nombre = "A Totales por Comprobante", ClaveNombre = "A Totales por Comprobante" });
            Grupos.Add(new ConsultaGenerica() { Id = 3, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            Grupos.Add(new ConsultaGenerica() { Id = 4, Clave = "A piso de venta", Nombre = "A piso de venta", ClaveNombre = "A piso de venta" });
            Grupos.Add(new ConsultaGenerica() { Id = 5, Clave = "Gerencial", Nombre = "Gerencial", ClaveNombre = "Gerencial" });
            // Id 6 is the value FuncionContenidoSeleccionado and the Loaded handler test to
            // disable the filters that do not apply.
            Grupos.Add(new ConsultaGenerica() { Id = 6, Clave = "Recepción Materia Prima", Nombre = "Recepción Materia Prima", ClaveNombre = "Recepción Materia Prima" });

            cboContenido.ItemsSource = Grupos;

            var Ordenados = new ListaConsultaGenerica();
            Ordenados.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            Ordenados.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = Ordenados;

            Ordenados = new ListaConsultaGenerica();
            Ordenados.Add(new ConsultaGenerica() { Id = 1, Clave = "Tipo Comprobante - Serie - Folio - Estado", Nombre = "Tipo Comprobante - Serie - Folio - Estado", ClaveNombre = "Tipo Comprobante - Serie - Folio - Estado" });
            Ordenados.Add(new ConsultaGenerica() { Id = 3, Clave = "Proveedor", Nombre = "Proveedor", ClaveNombre = "Proveedor" });
            Ordenados.Add(new ConsultaGenerica() { Id = 4, Clave = "Comprador", Nombre = "Comprador", ClaveNombre = "Comprador" });
            Ordenados.Add(new ConsultaGenerica() { Id = 2, Clave = "Fecha", Nombre = "Fecha", ClaveNombre = "Fecha" });
            Ordenados.Add(new ConsultaGenerica() { Id = 6, Clave = "Artículo/Servicio", Nombre = "Artículo/Servicio", ClaveNombre = "Artículo/Servicio" });
            Ordenados.Add(new ConsultaGenerica() { Id = 7, Clave = "Vehículo", Nombre = "Vehículo", ClaveNombre = "Vehículo" });
            Ordenados.Add(new ConsultaGenerica() { Id = 5, Clave = "Vehículo - Origen/Destino", Nombre = "Vehículo - Origen/Destino", ClaveNombre = "Vehículo - Origen/Destino" });
            Ordenados.Add(new ConsultaGenerica() { Id = 8, Clave = "Origen/Destino", Nombre = "Origen/Destino", ClaveNombre = "Origen/Destino" });
            cboOrdenadoDespuesPor.ItemsSource = Ordenados;

            Ordenados = new ListaConsultaGenerica();
            Ordenados.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            Ordenados.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            Ordenados.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = Ordenados;
        }
        /// <summary>
        /// Reads the last typed values as JSON. Empty content or a parse failure both lead to the
        /// same defaults. The result is cleaned, made the DataContext, and the content rules are
        /// applied.
        /// </summary>
        void CargarUltimoTeclado()
        {
            string valoresTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var tipo = typeof(rptVerificadorComprobantesCompras);
            // Declared dynamic so the properties below can be set without casts to the report
            // type.
            dynamic ventanaDefault = Activator.CreateInstance(tipo);
            if (valoresTecleados != "")
            {
                try
                {
                    ventanaDefault = JsonManager.ConvertJsonToObject(tipo, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    ventanaDefault = Activator.CreateInstance(tipo);
                    ventanaDefault.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    // The end date is the month's last day from Tools.DiasXMes; for a 30-day month
                    // the range runs from day 1 to day 30.
                    ventanaDefault.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    ventanaDefault.Contenido = 1;
                    ventanaDefault.OrdenadoPor = 1;
                    ventanaDefault.Orden = 1;
                    ventanaDefault.NombreReporte = "VERIFICADOR COMPROBANTES COMPRAS";

                    ventanaDefault.SaltoEmpresa = false;
                    ventanaDefault.SaltoSucursal = false;
                    // LineasFiltro defaults to a list of five empty strings, the same shape used
                    // whenever it is missing.
                    ventanaDefault.LineasFiltro = new List<string>() { "", "", "", "", "" };
                }
            }
            else
            {
                ventanaDefault.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ventanaDefault.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                ventanaDefault.Contenido = 1;
                ventanaDefault.OrdenadoPor = 1;
                ventanaDefault.Orden = 1;
                ventanaDefault.NombreReporte = "VERIFICADOR COMPROBANTES COMPRAS";

                ventanaDefault.SaltoEmpresa = false;
                ventanaDefault.SaltoSucursal = false;
                ventanaDefault.LineasFiltro = new List<string>() { "", "", "", "", "" };
            }

            // A stored FechaOrdenCompra equal to DateTime.MinValue is turned into null, so it is
            // handled as no date.
            if (ventanaDefault.FechaOrdenCompra != null)
            {
                if (((DateTime?)ventanaDefault.FechaOrdenCompra).Value == DateTime.MinValue) { ventanaDefault.FechaOrdenCompra = null; }
            }
            // Stored JSON that lacks LineasFiltro gets the five empty entries, so the preset and
            // line filter handlers never read a null.
            if (ventanaDefault.LineasFiltro == null) { ventanaDefault.LineasFiltro = new List<string>() { "", "", "", "", "" }; }
            LayoutRoot_Fuente.DataContext = ventanaDefault;
            // Applies the title and filter enabling for whatever content id is selected once the
            // stored values are in place.
            FuncionContenidoSeleccionado();
        }

       
        void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the article key from the box's raw Valor using the stored mask; with the
            // mask still empty, the key is built from an empty mask.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }
        void txtFiltroCuenta_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
            FuncionContenidoSeleccionado();
        }
        /// <summary>
        /// Picks the title by content id: 5 gives "VERIFICADOR GERENCIAL", 4 gives "VERIFICADOR
        /// PISO DE VENTA", and any other id the general title. This overwrites any name the user
        /// had typed.
        /// </summary>
        void FuncionContenidoSeleccionado()
        {
            if (cboContenido.SelectedId == 5) //5=Gerencial
            {
                txtNombreReporte.Text = "VERIFICADOR GERENCIAL";
            }
            else if (cboContenido.SelectedId == 4) //4=A Piso de Venta 
            {
                txtNombreReporte.Text = "VERIFICADOR PISO DE VENTA";
            }
            else
            {
                txtNombreReporte.Text = "VERIFICADOR COMPROBANTES COMPRAS";
            }

            // Id 6 disables currency, buyer, worker, subtotal, inventory account, operator, source
            // type and account filters; every other id enables them again.
            if (cboContenido.SelectedId == 6)  //Solo para 6=Materia Prima
            {
                this.txtFiltroMoneda.Habilitar = false;
                this.txtFiltroVendedor.Habilitar = false;
                this.txtFiltroTrabajador.Habilitar = false;
                this.txtFiltroSubtotal.Habilitar = false;
                this.txtFiltroCuentaInventario.Habilitar = false;
                this.txtFiltroOperador.Habilitar = false;
                this.txtFiltroTipoComprobanteOrigen.Habilitar = false;
                this.txtFiltroCuenta.Habilitar = false;
            }
            else
            {
                this.txtFiltroMoneda.Habilitar = true;
                this.txtFiltroVendedor.Habilitar = true;
                this.txtFiltroTrabajador.Habilitar = true;
                this.txtFiltroSubtotal.Habilitar = true;
                this.txtFiltroCuentaInventario.Habilitar = true;
                this.txtFiltroOperador.Habilitar = true;
                this.txtFiltroTipoComprobanteOrigen.Habilitar = true;
                this.txtFiltroCuenta.Habilitar = true;
            }
        }
        #endregion CargarDatos

        /// <summary>
        /// When the end date is before the start date, only an alert is shown and focus returns to
        /// the end date; the value itself is not changed.
        /// </summary>
        void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            if ((cfFechaDesde.Fecha > cfFechaHasta.Fecha))
            {
                CajaAlerta.Mostrar("La fecha hasta no puede ser menor a la fecha desde.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.SoloAceptar, aceptar: delegate(object aa, EventArgs ss) { cfFechaHasta.Foco(0); });
            }
        }
        void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            // Here the end date is pushed forward instead: a start of the 10th with an end of the
            // 5th makes the end the 10th.
            if ((cfFechaDesde.Fecha > cfFechaHasta.Fecha))
            {
               cfFechaHasta.Fecha = cfFechaDesde.Fecha;
            }
        }
        /// <summary>
        /// Builds every report parameter from the controls and posts them; the server reply decides
        /// whether the viewer opens.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The second ordering's Id is read further down with no null check, so an empty
            // selection is replaced by the first item.
            if (cboOrdenadoDespuesPor.SelectedItem == null)
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }
            string Nombre = txtNombreReporte.Text.ToUpper();
            string Edificio = "";
            if (cboContenido.SelectedItem != null)
            {
                // The content id travels as text, for example "6" for raw material reception.
                int Contenidon = ((ConsultaGenerica)cboContenido.SelectedItem).Id;
                Edificio = Contenidon.ToString();
                int Ord1 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                string Ord1A = Ord1.ToString();
                // Id 1 becomes the company-then-branch key expression joined by "*"; any other id
                // becomes "ninguno".
                if(Ord1A=="1")
                {
                    Ord1A = "cd.Compra.Empresa.Clave*cd.Compra.Sucursal.Clave";
                }
                else
                {
                    Ord1A = "ninguno";
                }

                int Ord2 = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id;
                string Ord2A = Ord2.ToString();
                // Ord2A comes from int.ToString and is never empty. Ids 2, 3, 4, 6 and 7 become
                // field expressions padded with spaces, while 1, 5, 8 and any unlisted id are sent
                // as their number text, so "Vehículo - Origen/Destino" is sent as "5".
                if (!String.IsNullOrEmpty(Ord2A))
                {
                    int numOrden2 = int.Parse(Ord2A);
                    switch (numOrden2)
                    {
                        case 1: Ord2A = "1"; break;
                        case 2: Ord2A = " cd.Compra.FechaEmision "; break;
                        case 3: Ord2A = " cd.Compra.Proveedor.Clave "; break;
                        case 4: Ord2A = " cd.Compra.Comprador.Clave "; break;
                        case 5: Ord2A = "5"; break;
                        case 6: Ord2A = " cd.Articulo.Clave "; break;
                        case 7: Ord2A = " cd.Compra.Vehiculo.Clave "; break;
                        case 8: Ord2A = "8"; break;
                        case 11: Ord2A = "11"; break;
                    }
                }               

                // Only the controls added here feed ObtenerFiltros; the centro and Otro boxes and
                // the checkboxes reach the server as separate array entries.
                ICollection<object> controles = new List<object>();
                controles.Add(this.txtFiltroEmpresa);
                controles.Add(this.txtFiltroSucursal);
                controles.Add(this.txtFiltroTipoComprobante);
                controles.Add(this.txtFiltroSerie);
                controles.Add(this.txtFiltroFolio);
                controles.Add(this.cboEstadoSAT);
                controles.Add(this.txtFiltroCliente);
                controles.Add(this.txtFiltroMoneda);
                controles.Add(this.txtFiltroVendedor);
                controles.Add(this.txtFiltroTrabajador);
                controles.Add(this.txtFiltroArticulo);
                controles.Add(this.txtFiltroSubtotal);
                controles.Add(this.txtFiltroCuentaInventario);
                controles.Add(this.txtFiltroCuenta);
                controles.Add(this.txtFiltroOperador);
                controles.Add(this.txtFiltroTractor);
                controles.Add(this.txtFiltroRemolque);
                controles.Add(this.txtFiltroLineas);
                controles.Add(this.txtCategoriaArticulo);
                controles.Add(this.txtFacturaProveedor);
                controles.Add(this.txtFiltroTipoComprobanteOrigen);
                controles.Add(this.txtFiltroSerieOrigen);
                controles.Add(this.txtFiltroFolioOrigen);
                controles.Add(this.txtVehiculo);
                controles.Add(this.txtFiltroUsuarioElabora);
                controles.Add(this.txtTipoMovimiento);

                ServiciosImpresionGenerica ctrl = new ServiciosImpresionGenerica();

                // Set before ObtenerFiltros runs, so the line filter is built against the
                // Articulo.Linea property.
                this.txtFiltroLineas.PropiedadFiltroReporte = "Articulo.Linea";
                string Filtros, Filtrosxd;
                // Filtros receives the generated condition text with fields prefixed by the "cd"
                // alias; Filtrosxd is not used afterwards.
                ctrl.ObtenerFiltros(out Filtros,out Filtrosxd,"Compr aDetalle", "", "", controles, true, "cd");
                Filtros = Filtros.Replace("cd.Compra.Estado = 'Vigentes'"," (cd.Compra.Estado = 1) ");
                Filtros = Filtros.Replace("cd.Compra.Estado = 'Cancelados'", "cd.Compra.Estado = 0 ");
                Filtros = Filtros.Replace("where  (cd.Compra.Estado = 'Todos')","");
                Filtros = Filtros.Replace("and  (cd.Compra.Estado = 'Todos')","");
                Filtros = Filtros.Replace("( cd.Compra.Estado = 'Todos')", " 1=1 ");

                // A nullable bool's ToString gives "True" or "False", or an empty string when
                // IsChecked is null.
                string chkE = this.chkEmpresa.IsChecked.ToString();
                string chkS = this.chkSucursal.IsChecked.ToString();
                // The date range text comes from ObtenerRangoFechas with 0 and false passed as
                // given.
                string FechaOrden = ctrl.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                // The server reads these entries by position, so order matters: name, dates as
                // yyyy/MM/dd, content id, both orderings, the two jump checks, filters, then
                // blanks and flags. The five centro boxes are joined with "~", so "A","","C","",""
                // becomes "A~~C~~".
                string[] parametrosSL ={
                    Nombre, cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"), cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),  Edificio,Ord1A,Ord2A,
                                            chkE,chkS,Filtros,
                                            "", FechaOrden, "", "false",
                                            chkInformacionCartera.IsChecked.ToString(), chkMonedaNacional.IsChecked.ToString(),chkMostrarTotalKilos.IsChecked.ToString(), 
                                            txtFiltroCentro1.Text+"~"+txtFiltroCentro2.Text+"~"+txtFiltroCentro3.Text+"~"+txtFiltroCentro4.Text+"~"+txtFiltroCentro5.Text, 
                                            chkMDAR.IsChecked.ToString(),
                                           String.IsNullOrEmpty(this.txtFiltroArticulo.Text)?"false":"true", this.chkComprobanteSinOrigen.IsChecked.ToString() ,
                                           txtOtro1.Text, txtOtro2.Text
                 };
                // The busy indicator is turned on before the pending-request check; the response
                // handler turns it off.
                busy_verificador_comprobantes_compras.IsBusy = true;

                // Only one request at a time is sent; the flag is cleared only when the response
                // arrives.
                if (Imprimiendo == false)
                {
                    Imprimiendo = true;
                    AjaxRequest rs = new AjaxRequest();
                    rs.Uri = "Compras/GuardarParametrosVerificadorComprobantesComprasSL";
                    rs.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };

                    rs.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // Flag and busy indicator are cleared before the result is parsed, so both
                        // are reset whatever the reply says.
                        Imprimiendo = false;
                        busy_verificador_comprobantes_compras.IsBusy = false;
                        ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // success opens the report viewer; otherwise the no-records alert is
                        // shown.
                        if (resultado.success)
                        {
                            Tools.AbrirVisualizadorReporte(true);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se encontraron registros con los Filtros indicados", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar);
                        }

                        // The bound values are saved on every reply, including one with no
                        // records, so the next visit restores these same filters.
                        rptVerificadorComprobantesCompras mapa = ((dynamic)LayoutRoot_Fuente.DataContext);
                        mapa.LineasFiltro = this.txtFiltroLineas.Text;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(mapa), _nombreArchivoUltimosTecleados);
                    };
                    rs.Request();
                }
            }
            else
            {
                // Without a content choice nothing is sent and focus returns to the content combo
                // after the alert.
                CajaAlerta.Mostrar("Debe seleccionar un contenido.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.SoloAceptar, aceptar: delegate(object ss, EventArgs ee) { cboContenido.Foco(1); });
            }

        }
        

    }
}
