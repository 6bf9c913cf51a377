/*
 * A report page that collects criteria for the daily deliveries report, sends them to the server
 * as one pipe-separated string, and opens the report viewer when the server replies. On load it
 * hides the page's total box and button bar, wires the host print button and the folio box to
 * Imprimir, and hooks quick search to five filter boxes. It also fills the two combos with fixed
 * options and restores the last-used criteria from isolated storage as the DataContext. After each
 * print reply, that DataContext is saved back as JSON for the next visit. The _imprimiendo flag
 * blocks a second print until the reply arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
	public partial class ReporteEntregasDiarias : PaginaBase
	{
		#region ATRIBUTOS
		/// <summary>
		/// Both properties look up the enclosing ancestor of that type each time they are read.
		/// </summary>
		private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
		private Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }
		
		/// <summary>
		/// Name of the isolated storage file that is read on load and written after each print.
		/// </summary>
		private const string _nombreArchivoUltimosTecleados		= "ARCHIVO_ENTREGAS_DIARIAS";
		
		/// <summary>
		/// Set when a print starts and cleared only in the request's response handler.
		/// </summary>
		private bool _imprimiendo =false;
		#endregion
		
		#region INICIALIZAR
		public ReporteEntregasDiarias()
		{
			InitializeComponent();
			this.Loaded += ReporteEntregasDiarias_Loaded;
		}
		#endregion
		
		#region METODOS
		private void ReporteEntregasDiarias_Loaded(object sender, RoutedEventArgs e)
		{
			PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
			
			PaginaBase.btnImprimir_onClick += (s, a) => {
				Imprimir();
			};
			
			PaginaBase.Titulo = "Impresión";
			PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
			
			#region CAJAS DE BUSQUEDA EXPRESS
			// One search service is shared by all five boxes. Each keydown passes the key, the
			// entity type and the box, with "Clave" as the last argument.
			ServiciosBusquedaGenerica sbg	= new ServiciosBusquedaGenerica();
			
			txtFiltroEmpresa.CajaTexto_KeyDown+=(s, a)=>{
				sbg.FiltrarBusqueda(a.Key,typeof(Empresa),txtFiltroEmpresa,true,null,"Clave");
			};
			
			txtFiltroSucursal.CajaTexto_KeyDown+=(s, a)=>{
				sbg.FiltrarBusqueda(a.Key,typeof(Sucursal),txtFiltroSucursal,true,null,"Clave");
			};
			
			txtCliente.CajaTexto_KeyDown+=(s, a)=>{
				sbg.FiltrarBusqueda(a.Key,typeof(Cliente),txtCliente,true,null,"Clave");
			};
			
			txtVehiculo.CajaTexto_KeyDown+=(s, a)=>{
				sbg.FiltrarBusqueda(a.Key,typeof(Vehiculo),txtVehiculo,true,null,"Clave");
			};
			
			txtUsuario.CajaTexto_KeyDown+=(s, a)=>{
				sbg.FiltrarBusqueda(a.Key,typeof(Usuario),txtUsuario,true,null,"Clave");
			};
			
			// Moving forward from the folio box, the last filter, starts printing straight away.
			this.txtFiltroFolio.OnControlAdelante += (s, a) => {
				Imprimir();
			};
			#endregion
			
			CargarCombos();
			CargarUltimoTeclado();
			PaginaBase.AyudaPagina = "Ayuda02-10-5Ventas-DiarioEntregas.htm";
			
			this.txtNombreReporte.Foco(1);
		}
		
		private void CargarUltimoTeclado()
		{	
			// An empty read means nothing is saved, so defaults are used: today for both dates,
			// the default report name and Contenido 1. Otherwise the file is read again and
			// deserialized into rptDiarioEntregas.
			string _cadenaTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
			
			rptDiarioEntregas criterios	= new rptDiarioEntregas();
			
			if (_cadenaTecleados!="")
			{
				criterios = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
			}
			else 
			{
				criterios.FechaInicio	= DateTime.Now;
				criterios.FechaFin	 	= DateTime.Now;
				criterios.NombreReporte	= "DIARIO DE ENTREGAS";
				criterios.Contenido		= 1;
			}
			
			// The criteria object becomes the binding source for the form, so edits on the form
			// flow into it and are what gets saved later.
			this.LayoutRoot_Fuente.DataContext = criterios;
		}

		private void CargarCombos()
		{
			ListaConsultaGenerica _lista = new ListaConsultaGenerica();
			
			// Sort options with Id 1 to 6, where Id 1 ("Ningúno") is the default. The selected Id
			// becomes the third field of the parameter string.
			_lista = new ListaConsultaGenerica {
				new ConsultaGenerica {Id=1,Clave="Ningúno",Nombre="Ningúno",ClaveNombre="Ningúno"},
			    new ConsultaGenerica {Id=2,Clave="Usuario",Nombre="Usuario",ClaveNombre="Usuario"},
			    new ConsultaGenerica {Id=3,Clave="Cliente",Nombre="Cliente",ClaveNombre="Cliente"},
				new ConsultaGenerica {Id=4,Clave="Vehículo",Nombre="Vehículo",ClaveNombre="Vehículo"},
				new ConsultaGenerica {Id=5,Clave="Estado de Entrega",Nombre="Estado de Entrega",ClaveNombre="Estado de Entrega"},
				new ConsultaGenerica {Id=6,Clave="Folio de Salida",Nombre="Folio de Salida",ClaveNombre="Folio de Salida"}
			};
		
			cboOrdenadoPrimeroPor.ItemsSource	= _lista;
			cboOrdenadoPrimeroPor.SelectedId	= 1;
			
			_lista = new ListaConsultaGenerica();
			
			// Delivery state options; the selected Id becomes the last field of the parameter
			// string.
			_lista = new ListaConsultaGenerica {
				new ConsultaGenerica {Id=1,Clave="Sin Entrada",Nombre="Sin Entrada",ClaveNombre="Sin Entrada"},
			    new ConsultaGenerica {Id=2,Clave="Entregada",Nombre="Entregada",ClaveNombre="Entregada"},
			    new ConsultaGenerica {Id=3,Clave="Todos",Nombre="Todos",ClaveNombre="Todos"}
			};
			
			cboEstado.ItemsSource	= _lista;
			cboEstado.SelectedId	= 1;
		}

		private void Imprimir()
		{
			// Cuando aprieta dos veces la impresión
			if (_imprimiendo)
				return;

			// En este punto se imprime.
			_imprimiendo = true;
			
			string xmlfiltrosC		= "";
			string xmlkardexProveedorFiltrosC 	= "";
			
			// These controls are passed to ObtenerFiltros in this order to build the filter XML.
			IList<object> _listaFiltros = new List<object>();
			
			_listaFiltros.Add(txtFiltroEmpresa);
			_listaFiltros.Add(txtFiltroSucursal);
			_listaFiltros.Add(txtCliente);
			_listaFiltros.Add(txtVehiculo);
			_listaFiltros.Add(txtUsuario);
			_listaFiltros.Add(txtFiltroSerie);
			_listaFiltros.Add(txtFiltroFolio);
				
			ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
			
			sig.ObtenerFiltros(out xmlfiltrosC, out xmlkardexProveedorFiltrosC, "EntregaDiaria", "", "", _listaFiltros, true, "", "", false,
			                   PaginaPrincipal._datosConexion.idUsuario, "");
			
			string _interfaz			= txtNombreReporte.Text.ToUpper();
				
			int opcionOrdenadoPrimero	=((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
			
			string _opcionOrdenadoPrimero	= opcionOrdenadoPrimero.ToString();
				
			string _rangoFechas			= sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

			// The fields in order are: end date as yyyyMMdd, uppercased report name, sort Id,
			// filter XML, date range text, start date as yyyyMMdd, state Id. For example, the name
			// "diario de entregas" is sent as "DIARIO DE ENTREGAS".
			string concatenarParametros	= cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") + "|" +
										 _interfaz + "|" +
										 _opcionOrdenadoPrimero + "|" +
										 xmlfiltrosC + "|" +
										 _rangoFechas + "|" +
										 cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|" +
										 cboEstado.SelectedId;
									
			// The busy indicator stays on until the server replies.
			busy_entregas.IsBusy	= true;
		
			new AjaxRequest {
				Uri = "Ventas/GuardarParametrosDiarioEntregas",
				
				Params = new Dictionary<string,object> 
				{
					{ "parametros",	concatenarParametros}
				},
				
				AjaxResponse = (s, a) => {

					busy_entregas.IsBusy = false;

					// The report viewer opens only after the server has answered the parameter
					// save.
					Tools.AbrirVisualizadorReporte(true);

					#region Guardar la última búsqueda en un archivo de isolatedStorage
					
					// Saves the whole bound criteria object, including anything edited on the
					// form, so the next load restores it.
					object objetoGuardado	=	this.LayoutRoot_Fuente.DataContext;
					
					IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objetoGuardado), _nombreArchivoUltimosTecleados);
					
					#endregion

					// Printing is allowed again only here, after the reply.
					_imprimiendo = false;
				}
			}.Request();	
		}
		#endregion

	}
}
