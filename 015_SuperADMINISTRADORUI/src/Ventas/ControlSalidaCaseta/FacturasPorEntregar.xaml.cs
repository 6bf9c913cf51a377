/*
 * Report-parameter page for invoices that still have to be delivered. On load it hides the host
 * page's record counter and button bar, fills two fixed option combos, restores the last used
 * parameters from isolated storage into LayoutRoot_Fuente's data context, and hooks lookup keys on
 * the filter boxes. Printing starts from the host's print button or from moving forward out of the
 * account filter. It packs the form into one pipe-separated string, posts it to the server and
 * opens the report viewer. Only after the server answers are the parameters written back to
 * storage and the print guard released, so the stored values are those of the last finished print.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Controles;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Graficas;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class FacturasPorEntregar : PaginaBase
    {
        #region Controles de sólo lectura

            #region Propiedades
            /// <summary>
            /// Host page, looked up again on every access through
            /// AdministradorPersistencia.ObtenerPadre with the PaginaBase type and this control.
            /// </summary>
            private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
            {
                get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
            }

            /// <summary>
            /// Same lookup for the Principal page; Imprimir reads the connected user's id from its
            /// _datosConexion.
            /// </summary>
            private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
            {
                get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); }
            }
            #endregion
        #endregion

        /// <summary>
        /// Isolated-storage file holding the JSON of the last rptDiarioEntregas used; read by
        /// CargarUltimoTeclado and rewritten after each finished print.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_facturasporentregar";
		/// <summary>
		/// True from the start of Imprimir until the server response arrives, so a repeated click
		/// or forward move meanwhile sends nothing.
		/// </summary>
		private bool _imprimiendo = false;

        public FacturasPorEntregar()
        {
			InitializeComponent();
			
			// Setup that touches the host page and the XAML controls is deferred to Loaded.
			this.Loaded += new RoutedEventHandler(FacturasPorEntregar_Loaded);
        }

        void FacturasPorEntregar_Loaded(object sender, RoutedEventArgs e)
        {
			PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            // The host's print button and the forward move out of txtFiltroCuenta both end in
            // Imprimir, whose _imprimiendo flag keeps them from overlapping.
            PaginaBase.btnImprimir_onClick += (s, a) => {  Imprimir(); };
            
			PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            PaginaBase.AyudaPagina = "Ayuda02-10-9Ventas-ComprobantesXentregar.htm";
            
			// Combos get their items and default selection first; CargarUltimoTeclado then assigns
			// the data context of LayoutRoot_Fuente.
			CargarCombos();
            CargarUltimoTeclado();
            txtNombreReporte.Foco();
            
            // One lookup service instance is shared by all filter boxes; each handler passes the
            // key pressed, the entity type to search and the box to fill.
            var sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa); };
			txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal); };
			txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente); };
            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda); };
			txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtFiltroCuenta); };
            
			txtFiltroCuenta.OnControlAdelante += (s, a) => { Imprimir(); };
        }

        private void CargarUltimoTeclado()
        {
            // An empty result means no parameters have been stored yet, so defaults are used.
            string cadena = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            var rpt = new rptDiarioEntregas();

            if (cadena != "")
            {
                // The stored JSON, read a second time here, becomes the report parameters, so
                // fields saved by the last print come back as they were, dates included.
                rpt = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // First use: both dates set to now, the default title, and content 1, which is the
                // "A detalle" item of cboContenido.
                rpt.FechaInicio = System.DateTime.Now;
                rpt.FechaFin = System.DateTime.Now;
                rpt.NombreReporte = "FACTURAS POR ENTREGAR";
                rpt.Contenido = 1;
            }

            // Imprimir later serializes this same DataContext object, so whatever the form has
            // changed in it is what gets stored.
            LayoutRoot_Fuente.DataContext = rpt;
        }

        private void CargarCombos()
        {
			var consulta = new ListaConsultaGenerica();
            // Content options: Id 1 detail, Id 2 totals; the Id, not the text, is what goes into
            // the print header.
            consulta = new ListaConsultaGenerica() 
                       { 
                           new ConsultaGenerica(){ Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle"},
                           new ConsultaGenerica(){ Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales"}
                       };

            cboContenido.ItemsSource = consulta;
            cboContenido.SelectedId = 1;


            consulta = new ListaConsultaGenerica();
            consulta = new ListaConsultaGenerica() 
                       { 
                           new ConsultaGenerica(){ Id = 1, Clave = "Por Nuestra Cuenta", Nombre = "Por Nuestra Cuenta", ClaveNombre = "Por Nuestra Cuenta"},
                           new ConsultaGenerica(){ Id = 2, Clave = "Se lo lleva Cliente", Nombre = "Se lo lleva Cliente", ClaveNombre = "Se lo lleva Cliente"},
                           new ConsultaGenerica(){ Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos"}
                       };

            cboEntrega.ItemsSource = consulta;
            cboEntrega.SelectedId = 3;
        }
        
        private void Imprimir()
        {
			// Ignored while a previous request is still waiting for its response.
			if (!_imprimiendo)
			{
				_imprimiendo = true;
				
				string IDColumnasVisibles = string.Empty;
                string IDColumnasOcultas = string.Empty;
     
				// Filter boxes passed to ObtenerFiltros in this order; it returns visible and
				// hidden column ids through its out parameters, and only the visible ids are sent.
				List<Object> CajasParaFiltro = new List<Object>();
				CajasParaFiltro.Add(txtFiltroEmpresa);
				CajasParaFiltro.Add(txtFiltroSucursal);
                CajasParaFiltro.Add(txtFiltroSerie);
				CajasParaFiltro.Add(txtFiltroCliente);
                CajasParaFiltro.Add(txtFiltroMoneda);
				CajasParaFiltro.Add(txtFiltroUsuarioElabora);
                CajasParaFiltro.Add(txtFiltroCuenta);

				var srv = new ServiciosImpresionGenerica();
				srv.ObtenerFiltros(out IDColumnasVisibles, out IDColumnasOcultas, "aaaa", "", "", CajasParaFiltro, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario, "", false, false, false);
				
				// Title is upper-cased, e.g. "facturas por entregar" becomes "FACTURAS POR
				// ENTREGAR".
				string Nombre = txtNombreReporte.Text.ToUpper();
                string RangoFecha = srv.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
				// Header layout, pipe-separated: end date as yyyyMMdd, title, content id, visible
				// column ids, date-range text, start date as yyyyMMdd, content id again. Both
				// dates are read through .Value, so each date control must hold a date.
				string Encabezado = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") + "|" + Nombre + "|" + cboContenido.SelectedId + "|" + IDColumnasVisibles + "|" + RangoFecha + "|" + cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|" + cboContenido.SelectedId;

				busy_kilometraje.IsBusy = true;
				new AjaxRequest
				{
                    Uri = "Ventas/GuardarParametrosFacturasPorEntregar",
					Params = new Dictionary<string, object>() {{"parametros", Encabezado}},
					AjaxResponse = (s, a) => { busy_kilometraje.IsBusy = false; Tools.AbrirVisualizadorReporte(); 
                                               // Parameters are saved and the guard cleared only
                                               // here, in the response handler, so both follow a
                                               // print the server has answered.
                                               IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext), _nombreArchivoUltimosTecleados);
                                               _imprimiendo = false; }
				}.Request();
			}
		}
    }
}
