/*
 * Loads the direction-board configuration from the server into the form and saves it back. The
 * Loaded handler runs its setup once: it wires lookup searches on six text boxes, trims the
 * toolbar, hooks the "Otro" and save buttons, and then fetches the configuration. A save posts the
 * bound DataContext as JSON. When the server answers, it resets the toolbar, releases the save
 * lock through the callback and fetches the configuration again, so the form shows what the server
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Configuracion
{
	public partial class ConfigurarTableroDireccion : PaginaBase
	{
		/// <summary>
		/// Set on the first Loaded so that handler subscriptions and the initial fetch are not
		/// repeated if the page is loaded again.
		/// </summary>
		private bool _cargo;

		private Home.Principal PaginaPrincipal
		{
			get { return AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this) as Home.Principal; }
		}

		/// <summary>
		/// Looked up in the visual tree on each access, so it only works once the page sits inside
		/// its parent; it is read only from Loaded and from server responses.
		/// </summary>
		private PaginaBase PaginaBase
		{
			get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase; }
		}

		public ConfigurarTableroDireccion()
		{
			InitializeComponent();
			Loaded += new RoutedEventHandler(ConfigurarTableroDireccion_Loaded);
		}

		private void ObtenerConfiguracionTablerosDeDireccion()
		{
			busy.IsBusy = true;

			AjaxRequest rq = new AjaxRequest();
			rq.Uri = "Configuracion/ObtenerConfiguracionTablerosDeDireccion";
			rq.AjaxResponse += (s, a) =>
			{
				busy.IsBusy = false;

				// An empty result means nothing is stored yet, so an empty configuration object is
				// bound and the page's "new" state is shown.
				if (string.IsNullOrEmpty(a.Result))
				{
					LayoutRoot_Fuente.DataContext = new ConfiguracionTableroDireccion();
					PaginaBase.MostrarNuevo();
				}
				else
				{
					LayoutRoot_Fuente.DataContext = (ConfiguracionTableroDireccion)JsonManager.ConvertJsonToObject(typeof(ConfiguracionTableroDireccion), a.Result);
				}

				txtTipoComprobanteVenta.Foco(50);
			};
			rq.Request();
		}

		private void GuardarConfiguracionTablerosDeDireccion(EventHandler cb)
		{
			busy.IsBusy = true;

			AjaxRequest rq = new AjaxRequest();
			rq.Uri = "Configuracion/GuardarConfiguracionTablerosDeDireccion";
			// The whole object bound to LayoutRoot_Fuente, as edited through the bindings, is
			// serialized and sent as the "json" parameter.
			rq.Params = new Dictionary<string, object> { { "json", JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext) } };
			rq.AjaxResponse += (s, a) =>
			{
				busy.IsBusy = false;
				PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
				PaginaBase.OcultarNuevo();
				// The callback clears the guardando flag set by the save button. Reloading
				// afterwards replaces the form with the server's copy.
				cb(null, new EventArgs());
				ObtenerConfiguracionTablerosDeDireccion();
			};
			rq.Request();
		}

		void ConfigurarTableroDireccion_Loaded(object sender, RoutedEventArgs e)
		{
			if (_cargo) { return; }
			_cargo = true;

			var sbg = new ServiciosBusquedaGenerica();

			txtTipoComprobanteVenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtTipoComprobanteVenta, true); };
			txtTipoComprobanteCompra.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteCompra), txtTipoComprobanteCompra, true); };
			txtCategoria.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtCategoria, true); };
			txtCategoriaCompra.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtCategoriaCompra, true); };

			txtCxc.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtCxc, true); };
			txtCxp.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtCxp, true); };

			PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
			PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Otro, true);
			PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
			PaginaBase.OcultarImprimir();
			PaginaBase.OcultarNuevo();
			PaginaBase.Titulo = "Configurar Tablero de Dirección";

			// Captured by the save-button closure. It stays true from the click until the server
			// responds, so repeated clicks in between do nothing.
			bool guardando = false;

			PaginaBase.ObtenerBarraBotones().btnOtro_onClick += (s, a) =>
			{
				txtTipoComprobanteVenta.Foco(150);
			};

			PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += (s, a) =>
			{
				if (guardando) { return; }
				guardando = true;
				GuardarConfiguracionTablerosDeDireccion((ss, aa) => { guardando = false; });
			};

			// Fetched last, after all handlers are attached, so the response handler can set focus
			// on a fully wired form.
			ObtenerConfiguracionTablerosDeDireccion();
		}
	}
}
