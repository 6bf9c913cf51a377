/*
 * Shows a read-only grid of the last catalog synchronization for each branch. On the first load it
 * sets the grid's item and list entity types, hides the toolbar and the record counter, and sets
 * the title and help page. It then requests the list from the server and binds the deserialized
 * result as the grid's data source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Configuracion
{
	public partial class TableroActualizaciones : PaginaBase
	{
		/// <summary>
		/// Guards Loaded so that the setup and the request run only once per instance.
		/// </summary>
		private bool _cargo;

		private PaginaBase Pbase
		{
			get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase; }
		}

		SuperADMINISTRADOR.UI.Home.Principal Principal
		{
			get { return AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this) as SuperADMINISTRADOR.UI.Home.Principal; }
		}

		public TableroActualizaciones()
		{
			InitializeComponent();
			Loaded += new RoutedEventHandler(TableroActualizaciones_Loaded);
		}

		void TableroActualizaciones_Loaded(object sender, RoutedEventArgs e)
		{
			if (_cargo) { return; }
			_cargo = true;

			// The grid is given both the element type and the list type so it can handle the
			// server's result.
			gridDetalle.TipoEntidadCaptura = typeof(UltimaActualizacionSucursal);
			gridDetalle.TipoEntidadCapturaLista = typeof(ListaUltimaActualizacionSucursal);			
			Pbase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
			Pbase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
			Pbase.Titulo = "Tablero de última sincronización de catálogos de las Sucursales";

            Pbase.AyudaPagina = "Ayuda01-07-2Configuracion-TableroActualizacionSucursales.htm";

			ObtenerActualizacionesSucursales();
		}

		void ObtenerActualizacionesSucursales()
		{
			busy.IsBusy = true;

			AjaxRequest rq = new AjaxRequest();
			rq.Uri = "Configuracion/ObtenerActualizacionesSucursales";
			rq.AjaxResponse += (s, a) =>
			{
				busy.IsBusy = false;

				// The response is deserialized straight into the list type and assigned as the
				// grid's source, replacing whatever it showed before.
				var datosResponse = (ListaUltimaActualizacionSucursal)JsonManager.ConvertJsonToObject(typeof(ListaUltimaActualizacionSucursal), a.Result);
				gridDetalle.FuenteDatos = datosResponse;
			};
			rq.Request();
		}
	}
}
