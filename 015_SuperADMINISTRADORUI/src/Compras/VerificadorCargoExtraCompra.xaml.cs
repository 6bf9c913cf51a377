/*
 * Collects filter, sort and date choices for a purchase extra-charges report, posts them to the
 * server and restores whatever was typed last time. On first load it hooks the parent page's print
 * button, fills the combo boxes and reloads the previous input from isolated storage into the data
 * context. Printing gathers the filter controls into a filter string and rewrites the status terms
 * into numeric conditions. It then builds a positional parameter array and sends one request at a
 * time. When the response arrives, the current data context is saved as JSON for the next load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Comun;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Extension;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class VerificadorCargoExtraCompra : PaginaBase
    {

        /// <summary>
        /// Set at the end of the Loaded handler, so setup runs only once even if Loaded fires
        /// again.
        /// </summary>
        private bool _cargoForma;

        /// <summary>
        /// True while a report request is in flight; the print handler sends nothing while it is
        /// set, and the response handler clears it.
        /// </summary>
        private bool Imprimiendo;

        /// <summary>
        /// Looks up an enclosing PaginaBase through AdministradorPersistencia on every access, so
        /// it may be null; the Loaded handler checks this before using the button bar.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Replaced by the parent's button bar on load when a parent page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();

        /// <summary>
        /// Pipe-separated values given to the constructor; CargarParametrosExtras splits them once
        /// the request manager reports the form complete.
        /// </summary>
        private string _parametrosExtras = "";

        /// <summary>
        /// Filled asynchronously by the callback in the Loaded handler with the string form of the
        /// sender; it stays empty until the service answers.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;

        /// <summary>
        /// Isolated storage file holding the last report input as JSON; it is read on load and
        /// written after each print response.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VerificadorCargoExtrasCompra_rptVerificadorCargoExtrasCompra.txt";

        public VerificadorCargoExtraCompra(string parametrosExtras = "")
            : base()
        {

            // InitializeComponent must run before the handlers below reach the XAML text boxes.
            InitializeComponent();
            _parametrosExtras = parametrosExtras;

            // Work that needs the enclosing page waits for Loaded, after the control has been
            // placed under a parent.
            Loaded += new RoutedEventHandler(VerificadorPoliticasPrecio_Loaded);
            #region ".: BUSCAR OBJETOS :. "

            // One search service is shared by all the key handlers below; each passes the key, the
            // entity type to search and the box to fill.
            ServiciosBusquedaGenerica _sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                _sbg.FiltrarBusqueda(a.Key, typeof(Empresa),
                txtFiltroEmpresa, true);

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                _sbg.FiltrarBusqueda(a.Key, typeof(Sucursal),
                txtFiltroSucursal, true);

            txtFiltroSerie.CajaTexto_KeyDown += (s, a) =>
                _sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioComprobanteCompra), txtFiltroSerie, true);

            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
                _sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario),
                txtFiltroUsuarioElabora, true);

            // The buyer search adds an extra where clause, so only users flagged as buyers are
            // offered.
            txtFiltroComprador.CajaTexto_KeyDown += (s, a) =>
                _sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario),
                txtFiltroComprador, true, whereExtra: " where obj.EsComprador = 1");

            txtFiltroCargos.CajaTexto_KeyDown += (s, a) =>
            _sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.OtroCargoCompra),
            txtFiltroCargos, true);
            
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
            _sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor),
            txtFiltroProveedor, true);

            // Both supplier boxes search the same entity type.
            txtproveedorCargo.CajaTexto_KeyDown += (s, a) =>
            _sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor),
            txtproveedorCargo, true);
            
            #endregion
        }

        private void VerificadorPoliticasPrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();

                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "VERIFICADOR DE CARGOS EXTRAS";
                    PaginaBase.AyudaPagina = "Ayuda05-12Compras-VerificadorCargosExtras.htm";
                }
                // Combos are filled before the saved input is restored into the data context.
                cargarCombos();

                EventHandler nombreMetodo = (send, args) => { _mascaraCapturaClave = send.ToString(); };
                ServiciosArticulo.ObtenerMascaraCapturaClave(nombreMetodo);
                
                CargarUltimoTeclado();

                txtNombreReporte.Foco(400);
                // Values passed to the constructor are processed only after the request manager
                // raises FormComplete.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                ctrlPredefinidoImp.NombrePantalla = "VerificadorCargoExtra";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;

                // Set to the same type that CargarUltimoTeclado places in the data context.
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorCargoExtraCompra);
                _cargoForma = true;
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            bool ok = true;

            if (ok)
            {
                string filtrosDescrip = "";
                string parameterValues = "";


                // Every control whose value should reach the filter string is listed here,
                // including cboEstadoSAT, whose text is rewritten below.
                IList<object> controles = new List<object>();
                controles.Add(this.txtFiltroEmpresa);
                controles.Add(this.txtFiltroSucursal);
                controles.Add(this.txtFiltroTipoComprobante);
                controles.Add(this.txtFiltroSerie);
                controles.Add(this.txtFiltroFolio);
                controles.Add(this.txtFiltroUsuarioElabora);
                controles.Add(this.txtFiltroComprador);
                controles.Add(this.txtFiltroCargos);
                controles.Add(this.cboEstadoSAT);
                controles.Add(this.txtFiltroProveedor);
                controles.Add(this.txtproveedorCargo);




                ServiciosImpresionGenerica serviciosImp = new ServiciosImpresionGenerica();
                serviciosImp.ObtenerFiltros(out filtrosDescrip, out parameterValues, 
                    "rptClaseListaDePrecio", "", "",
                    controles, true, "");

                filtrosDescrip = filtrosDescrip.Replace("c.Estado = 'Vigentes'", " (c.Estado = 1) ");
                filtrosDescrip = filtrosDescrip.Replace("c.Estado = 'Cancelados'", "c.Estado = 0 ");
                filtrosDescrip = filtrosDescrip.Replace("where  ( c.Estado = 'Todos')", "");
                filtrosDescrip = filtrosDescrip.Replace("and  ( c.Estado = 'Todos')", "");
                filtrosDescrip = filtrosDescrip.Replace("'Todos'", "3");


                string nombreReporte = "";
                string fechaRangoExplicito = ""; 
                string ordenamiento = "";

                nombreReporte = txtNombreReporte.Text.ToUpper();
                #region ".: Ordenamiento :."

                // The first sort combo only offers Id 1, which maps to a fixed ORDER BY list; any
                // other id would be sent as its plain digit string.
                int opcOrd1 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                ordenamiento = opcOrd1.ToString();
                switch (ordenamiento)
                {
                    case "1":
                        ordenamiento = "e.Clave asc,s.Clave asc,tc.Clave asc, serie asc, folio asc, estado asc";
                        break;
                }
                #endregion
                nombreReporte += " ";

                fechaRangoExplicito = serviciosImp.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
                // The server gets seven positional values: name, start and end dates as
                // yyyy/MM/dd, order clause, filter text, content id and explicit range text.
                // Fecha.Value requires both date pickers to hold a date.
                string[] parameterSL = { nombreReporte, cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"), cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"), ordenamiento, filtrosDescrip, cboContenido.SelectedId.ToString(), fechaRangoExplicito };

                // The busy indicator is cleared only by the response handler.
                busy_Verificador_Solicitud_Compra.IsBusy = true;

                // A second print click while a request is pending sends nothing more.
                if (!Imprimiendo)
                {
                    Imprimiendo = true;
                    AjaxRequest req = new AjaxRequest();
                    req.Uri = "Compras/ObtenerVerificadorCargoExtraCompra";
                    req.Params = new Dictionary<string, object> { { "parametrosSL", parameterSL } };
                    req.AjaxResponse += (s, a) =>
                    {
                        Imprimiendo = false;
                        busy_Verificador_Solicitud_Compra.IsBusy = false;
                        Tools.AbrirVisualizadorReporte();

                        // Serializes the data context set by CargarUltimoTeclado, so the next load
                        // shows the same input.
                        rptVerificadorCargoExtraCompra resultUI = (rptVerificadorCargoExtraCompra)LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(resultUI), _nombreArchivoUltimosTecleados);
                    };
                    req.Request();
                }
            }

        }

        /// <summary>
        /// Splits on '|' only when values were given; a null or empty string leaves the page
        /// unchanged.
        /// </summary>
        private void CargarParametrosExtras()
        {
            if (!String.IsNullOrEmpty(_parametrosExtras))
            {
                String[] args = _parametrosExtras.Split('|');
            }
        }

        /// <summary>
        /// Called only when no saved input exists, to set the report name text and the first sort
        /// option.
        /// </summary>
        private void CargarDatosIniciales()
        {
            txtNombreReporte.Text = "VERIFICADOR DE SOLICITUDES DE COMPRA";
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }

        /// <summary>
        /// Each combo receives a fixed in-memory list of ConsultaGenerica items; the print handler
        /// reads back their Id.
        /// </summary>
        private void cargarCombos()
	                {
            //cboContenido
            	           
            		{
			            		
				            		{
					            		ListaConsultaGenerica lconsulta = new ListaConsultaGenerica();
			lconsulta = new ListaConsultaGenerica { 
			new ConsultaGenerica() { Id = 1, Clave = "Detalle", Nombre = "Detalle", ClaveNombre = "Detalle" } 
			};
			
			cboContenido.ItemsSource = lconsulta;
	  	
					            	}
					            
	            	}
	    		            	
            		
            //cboOrdenadoPrimeroPor
            	           
            		{
			            		
				            		{
					            		ListaConsultaGenerica lconsulta = new ListaConsultaGenerica();
			lconsulta = new ListaConsultaGenerica { 
			new ConsultaGenerica() { Id = 1, Clave = "Tipo Comprobante - Serie - Folio - Estado", Nombre = "Tipo Comprobante - Serie - Folio - Estado", ClaveNombre = "Tipo Comprobante - Serie - Folio - Estado" } 
			};
			
			cboOrdenadoPrimeroPor.ItemsSource = lconsulta;
	  	
					            	}
					            
	            	}
	    		            	
            		
            //cboOrdenadoDespuesPor
            	           
            		{
			            		
				            		{
					            		ListaConsultaGenerica lconsulta = new ListaConsultaGenerica();
			lconsulta = new ListaConsultaGenerica { 
			new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" },
			new ConsultaGenerica() { Id = 2, Clave = "Empresa-Sucursal", Nombre = "Empresa-Sucursal", ClaveNombre = "Empresa-Sucursal" }
			};
			
			cboOrdenadoDespuesPor.ItemsSource = lconsulta;
	  	
					            	}
					            
	            	}
	    		            	
            		
            		
            //cboEstadoSAT
            	           
            		{
			            		
				            		{
					            		ListaConsultaGenerica lconsulta = new ListaConsultaGenerica();
			lconsulta = new ListaConsultaGenerica { 
			new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" },
			new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" },
			new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" }
			};
			
			cboEstadoSAT.ItemsSource = lconsulta;
	  	
					            	}
					            
	            	}
	    		            	
            
        }

        /// <summary>
        /// Restores the last input. When the stored JSON is non-empty, it is deserialized into the
        /// report type; otherwise defaults are built with today's dates and the first options.
        /// Either way, the result becomes the data context.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string rebanadaJSON;
            rebanadaJSON = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorCargoExtraCompra tecleado = new rptVerificadorCargoExtraCompra();
            // An empty read means nothing has been saved yet.
            if (rebanadaJSON != "")
            {
                tecleado = (rptVerificadorCargoExtraCompra)JsonManager.ConvertJsonToObject(typeof(rptVerificadorCargoExtraCompra), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                tecleado.Contenido = 1;
                tecleado.OrdenadoPor = 1;
                tecleado.Orden = 1;
                // With no saved input, the date pickers are set directly as well as the object's
                // own dates.
                cfFechaDesde.Fecha = DateTime.Now;
                cfFechaHasta.Fecha = DateTime.Now;
                tecleado.FechaFin  = DateTime.Now;
                tecleado.FechaInicio = DateTime.Now;
                tecleado.NombreReporte = "VERIFICADOR DE CARGOS EXTRAS";
                CargarDatosIniciales();
            }

            LayoutRoot_Fuente.DataContext = tecleado;
        }
    }
}
