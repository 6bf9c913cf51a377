/*
 * Provides a print page for a devolutions verifier report, with a date range, a report name,
 * content and order choices, and several filter boxes. All setup runs in the Loaded handler,
 * because it works through the parent PaginaBase found by an ancestor lookup. On print, the page
 * joins the dates, name, order, filter, date-range text and content into one pipe-separated
 * string. It posts that string, together with the vehicle and driver texts, to the server. When
 * the response arrives, it opens the report viewer and saves the bound parameter object to
 * isolated storage, and the next load restores that object so the last inputs reappear.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Parametros;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Browser;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class VerificadorDevolucionesCargaEntrega : PaginaBase
	{
        #region Propiedades
        /// <summary>
        /// Looked up again on every access through AdministradorPersistencia.ObtenerPadre; the page
        /// title, the print event and the button bar all belong to this parent.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        /// <summary>
        /// Used only to supply _datosConexion.idUsuario to ObtenerFiltros.
        /// </summary>
        Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }
        /// <summary>
        /// Name of the isolated-storage file that holds the last-used parameters as JSON; it is
        /// read on load and written after each print.
        /// </summary>
        const string _nombreArchivoUltimosTecleados = "VERIFICADOR_DEVOLUCIONES_CARGA_ENTREGA";
        /// <summary>
        /// Prevents a second request while one is pending; it is cleared only in the response
        /// handler.
        /// </summary>
        bool _imprimiendo = false;
        #endregion

        #region Constructor
        public VerificadorDevolucionesCargaEntrega()
        {
            InitializeComponent();
            // Setup waits for Loaded because the PaginaBase and Principal lookups need this
            // control to already sit inside its parents.
            this.Loaded += VerificadordeSalidasEntradasdeVehiculosCargaEntrega_Loaded;
        }

        void VerificadordeSalidasEntradasdeVehiculosCargaEntrega_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            // Content is checked before order; a SelectedId of 0 means no selection, and the
            // alert's callback puts focus back on the combo that was left empty.
            PaginaBase.btnImprimir_onClick += new EventHandler((s, a) =>
            {
                if (this.cboContenido.SelectedId != 0)
                {
                    if (this.cboOrdenadoPrimeroPor.SelectedId != 0)
                        Imprimir();
                    else
                        CajaAlerta.Mostrar("Debe seleccionar el Ordenado", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.BotonCancelar, (aa, ss) =>
                        {
                            this.cboOrdenadoPrimeroPor.Foco(1);
                        });
                }
                else
                    CajaAlerta.Mostrar("Debe seleccionar el Contenido", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.BotonCancelar, (aa, ss) =>
                    {
                        this.cboContenido.Foco(1);
                    });
            });
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // One ServiciosBusquedaGenerica instance serves all five boxes; each key press runs
            // the generic search for that box's entity type.
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); });
            txtCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true); });
		    txtVehiculo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof (Vehiculo), txtVehiculo, true); });
		    txtMotivo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof (MotivoRegresoMaterial), txtMotivo, true); });
            // The subscribed handler has an empty body, so picking a content option triggers
            // nothing on this page.
            cboContenido.ElementoSeleccionado += cboContenido_ElementoSeleccionado;
            // Moving forward from the last filter box prints directly, without the combo checks
            // done by the print-button handler.
            txtFiltroFolioComprobanteOrigen.OnControlAdelante += ((s, a) => { Imprimir(); });
            CargarCombos();
            // Combos are filled first, and then the saved or default parameter object, which
            // carries Contenido and Ordenado, becomes the DataContext.
            CargarUltimoTeclado();
            PaginaBase.AyudaPagina = "Ayuda02-10-19Ventas-VerificadorDevolucionesCargaEntrega.htm";
            txtNombreReporte.Foco(1);
        }

        void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
        }
        #endregion

        #region Funcionales
        void CargarUltimoTeclado()
        {
            String str = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiarioEntregas parametros = new rptDiarioEntregas();
            // An empty string stands for no saved file; otherwise the JSON is deserialized into
            // rptDiarioEntregas.
            if (str != "")
                parametros = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                // Defaults when nothing is saved: today for both dates, the fixed report title,
                // and 1 for content and order.
                parametros.FechaInicio = DateTime.Now;
                parametros.FechaFin = DateTime.Now;
                parametros.NombreReporte = "VERIFICADOR DE DEVOLUCIONES EN CARGA/ENTRADA";
                parametros.Contenido = 1;
                parametros.Ordenado = 1;
            }
            // The same object is serialized back after a successful print, so whatever the bound
            // controls changed in it is what gets restored next time.
            LayoutRoot_Fuente.DataContext = parametros;
          }
        /// <summary>
        /// Carga los combos de ordenamiento y contenido
        /// </summary>
        private void CargarCombos()
		{
            // These Ids are what is sent as ordenado; for example, "Cliente" sends "3".
            ListaConsultaGenerica ordenadoPor = new ListaConsultaGenerica();
            ordenadoPor.Add(new ConsultaGenerica() { Id = 1, Clave = "Ningúno", Nombre = "Ningúno", ClaveNombre = "Ningúno" });
            ordenadoPor.Add(new ConsultaGenerica() { Id = 2, Clave = "Vehículo", Nombre = "Vehículo", ClaveNombre = "Vehículo" });
            ordenadoPor.Add(new ConsultaGenerica() { Id = 3, Clave = "Cliente", Nombre = "Cliente", ClaveNombre = "Cliente" });
            ordenadoPor.Add(new ConsultaGenerica() { Id = 4, Clave = "Vendedor", Nombre = "Vendedor", ClaveNombre = "Vendedor" });
            cboOrdenadoPrimeroPor.ItemsSource = ordenadoPor;
            cboOrdenadoPrimeroPor.SelectedId = 1;

            ListaConsultaGenerica contenido = new ListaConsultaGenerica();
            contenido.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            contenido.Add(new ConsultaGenerica() {Id = 2, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales"});
            cboContenido.ItemsSource = contenido;
            cboContenido.SelectedId = 1;
		}
	    void Imprimir()
	    {
	        if (_imprimiendo) 
                return;
	        _imprimiendo = true;
	        string ordenarPor;
	        string filtro;
	        IList<object> listaControles = new List<object>();
	        // These eight controls are the inputs to the filter text; vehicle, driver and reason
	        // are not among them.
	        listaControles.Add(txtFiltroEmpresa);
	        listaControles.Add(txtFiltroSucursal);
	        listaControles.Add(txtFolioFiltro);
	        listaControles.Add(txtCliente);
	        listaControles.Add(txtFiltroSerieComprobante);
	        listaControles.Add(txtFiltroFolioComprobante);
	        listaControles.Add(txtFiltroSerieComprobanteOrigen);
	        listaControles.Add(txtFiltroFolioComprobanteOrigen);
	        ServiciosImpresionGenerica sigen = new ServiciosImpresionGenerica();
	        // Unlike the vehicle-service popup, no combo texts are passed here, and the current
	        // user's id is supplied; only filtro is used afterwards.
	        sigen.ObtenerFiltros(out filtro, out ordenarPor, "DoctosSalidasyEntradas", "", "", listaControles, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario);
            string nombreReporte = this.txtNombreReporte.Text.ToUpper();
	        string ordenado = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            string contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            string rango = sigen.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
            // Both date pickers must hold a value, because Fecha.Value is read; each date is
            // written as yyyyMMdd.
            string fechasQuery = cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|" + cfFechaHasta.Fecha.Value.ToString("yyyyMMdd");
            // Field order is start|end|name|ordenado|filtro|rango|contenido; choosing "Cliente"
            // and "A totales" puts "3" in the fourth field and "2" in the last.
            string parametrosSL = fechasQuery + "|" + nombreReporte + "|" + ordenado + "|" + filtro + "|" + rango + "|" + contenido;
            busy_entregas.IsBusy = true;
	        new AjaxRequest
	        {
	            Uri = "Ventas/GuardarParametrosDevolucionCargaEntrega",
	            Params = new Dictionary<string, object>
	            {
                    {"parametrosSL",parametrosSL},
                    {"vehiculo",txtVehiculo.Text},
                    {"chofer",txtChofer.Text}
	            },
	            AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
	            {
                    busy_entregas.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
			        // Parameters are saved only after the server has responded, not when the click
			        // happens.
			        object parametros = LayoutRoot_Fuente.DataContext;
	                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(parametros), _nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
	          }),
	        }.Request();
	    }
        #endregion

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {


        }

        private void txtVehiculo_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
	}
}
