/*
 * Popup dialog that gathers a report title, a date range, a sort order and four lookup filters,
 * then has the server store them as report parameters and opens the report viewer once the server
 * replies. The constructor wires the toolbar buttons and fills the combos. Loaded attaches the
 * key-driven searches to the lookup boxes and sets both dates to today. Printing fills in defaults
 * for an empty sort or date, builds an HQL filter from the lookup boxes and posts everything.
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
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupImpresionAutorizacionNotaCredito : VelleLio.Silverlight.Controls.Popup
	{
		#region Constructores
		public PopupImpresionAutorizacionNotaCredito(SuperADMINISTRADOR.UI.Home.Principal p = null,VelleLio.Silverlight.Controls.PaginaBase paginaBase = null) : base((UserControlContainer)Application.Current.RootVisual)
		{
			InitializeComponent();
			Loaded+=new RoutedEventHandler(PopupImpresionAutorizacionNotaCredito_Loaded);
			barra.btnImprimir_onClick+=new EventHandler(barra_btnImprimir_onClick);
			barra.btnSalir_onClick+=delegate{Close();};
			// Filling the combos here, before Loaded runs, means cboOrdenPor already has Id 1
			// selected when the dialog first appears.
			CargarCombos();
		}
		#endregion
		#region Metodos
		private void barra_btnImprimir_onClick(object sender,EventArgs e)
		{
			ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
			// A SelectedId of 0 means nothing is selected, so the sort falls back to Id 1, "Clave
			// Cliente".
			if(cboOrdenPor.SelectedId == 0)
				cboOrdenPor.SelectedId = 1;					
			// Empty date boxes are reset to today, so the Fecha.Value reads in the request below
			// always find a date.
			if(string.IsNullOrEmpty(cfFechaDesde.Text))
				cfFechaDesde.Fecha = DateTime.Today;
			if(string.IsNullOrEmpty(cfFechaHasta.Text))
				cfFechaHasta.Fecha = DateTime.Today;
			string hql = string.Empty,strFiltroHD = string.Empty;
			// The lookup boxes go to ObtenerFiltros in this fixed order: empresa, sucursal,
			// usuario, cliente.
			IList<object> parametrosIn = new List<object>();
			parametrosIn.Add(txtEmpresa);
			parametrosIn.Add(txtSucursal);
			parametrosIn.Add(txtUsuario);
			parametrosIn.Add(txtCliente);
			// ObtenerFiltros returns the filter through the out parameters, and hql is sent to the
			// server with the request.
			sig.ObtenerFiltros(out hql,out strFiltroHD,"AutorizacionNotaCredito","","",parametrosIn,archivoReporte: true);
			string titulo = txtNombreReporte.Text.ToUpper();
			string rangoFecha = sig.ObtenerRangoFechas(cfFechaDesde.Fecha,cfFechaHasta.Fecha);
			int ordenado = cboOrdenPor.SelectedId;
			new AjaxRequest() { Uri = "Ventas/GuardarParametrosAutorizacionNotaCredito",
				Params = new Dictionary<string,object> {{ "titulo", titulo},
					{ "fechaDesde", cfFechaDesde.Fecha.Value.ToString("yyyyMMdd")},
					{ "fechaHasta", cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")},
					{ "ordenado", ordenado},
					{ "hql", hql},
					{ "rangoFecha", rangoFecha}
				},
				AjaxResponse = delegate(Object s,UploadStringCompletedEventArgs a)
				{ 
					// The viewer opens in the response callback, so it waits for the server call
					// to finish but does not inspect the reply.
					Tools.AbrirVisualizadorReporte(true);
				}
			}.Request();
		}
		void PopupImpresionAutorizacionNotaCredito_Loaded(object sender,RoutedEventArgs e)
		{
			// The four search handlers below share this one sbg instance, and each passes the
			// pressed key, an entity type and its own box.
			ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();		
			txtEmpresa.CajaTexto_KeyDown+= delegate(Object s,System.Windows.Input.KeyEventArgs a)
			{
				sbg.FiltrarBusqueda(a.Key,typeof(Empresa),txtEmpresa);
			};
			txtSucursal.CajaTexto_KeyDown+= delegate(Object s,System.Windows.Input.KeyEventArgs a)
			{
				sbg.FiltrarBusqueda(a.Key,typeof(Sucursal),txtSucursal);
			};
			txtUsuario.CajaTexto_KeyDown+= delegate(Object s,System.Windows.Input.KeyEventArgs a)
			{
				sbg.FiltrarBusqueda(a.Key,typeof(Usuario),txtUsuario);
			};
			txtCliente.CajaTexto_KeyDown+= delegate(Object s,System.Windows.Input.KeyEventArgs a)
			{
				sbg.FiltrarBusqueda(a.Key,typeof(Cliente),txtCliente);
			};
			// Of the buttons set here, only Imprimir and Salir are shown; Excel export is hidden.
			barra.MostrarBoton(enumTipoBoton.Exportar_Excel,false);
			barra.MostrarBoton(enumTipoBoton.Imprimir,true);
			barra.MostrarBoton(enumTipoBoton.Salir,true);
			cfFechaDesde.Fecha = DateTime.Today; cfFechaHasta.Fecha = DateTime.Today;
			txtNombreReporte.Foco();
		}
		private void CargarCombos()
		{
			ListaConsultaGenerica lcg = new ListaConsultaGenerica();
			// cboContenido offers only this one option, and its selection is not included in the
			// print request.
			lcg.Add(new ConsultaGenerica() {Id=1,Clave="A detalle",Nombre="A detalle",ClaveNombre="A detalle"});
			cboContenido.ItemsSource = lcg;
			cboContenido.SelectedId = 1;
			lcg = new ListaConsultaGenerica();
			lcg.Add(new ConsultaGenerica() {Id=1,Clave="Clave Cliente ",Nombre="Clave Cliente ",ClaveNombre="Clave Cliente "});
			lcg.Add(new ConsultaGenerica() {Id=2,Clave="Nombre Cliente ",Nombre="Nombre Cliente ",ClaveNombre="Nombre Cliente "});
			cboOrdenPor.ItemsSource = lcg;
			cboOrdenPor.SelectedId = 1;
		}
		#endregion

	}
}
