/*
 * Shows a popup grid of vehicles for one company and branch. The constructor stores the mode and
 * the two ids, sets the popup title and the grid's entity types, and hooks Loaded. When the popup
 * loads, it picks a server method from the mode and posts the two ids. It then converts the JSON
 * reply to a ListaVehiculo and binds it to the grid.
 */
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class PopupListadoDeVehiculo : Popup
    {

        /// <summary>
        /// Chooses both the title and the endpoint: 2 selects ObtenerVehiculosDisponiblesParaCarga,
        /// and any other value keeps ObtenerVehiculosEnViaje.
        /// </summary>
        private int _tipo;
        private int _idEmpresa;
        private int _idSucursal;

        public PopupListadoDeVehiculo(int tipo, int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            if (tipo == 2) { flsTitulo.Etiqueta = "Vehículos Disponibles"; }


            _tipo = tipo;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            // The Loaded handler reads the three fields, so they are assigned before it can run.
            this.Loaded += new RoutedEventHandler(PopupCapturaGastosEntradaVehiculo_Loaded);
            

            // The grid is given the single-entity type and the list type it captures, matching the
            // ListaVehiculo it is later fed.
            gridVehiculos.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.Vehiculo);
            gridVehiculos.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaVehiculo);

        }

        private void PopupCapturaGastosEntradaVehiculo_Loaded(object sender, RoutedEventArgs e)
        {

            string metodo = "ObtenerVehiculosEnViaje";
            // For example, tipo 2 yields the Uri "Ventas/ObtenerVehiculosDisponiblesParaCarga".
            if (_tipo == 2) { metodo = "ObtenerVehiculosDisponiblesParaCarga"; } 


            new AjaxRequest
            {
                Uri = "Ventas/" + metodo,
                Params = new System.Collections.Generic.Dictionary<string, object> 
				{
					{ "idEmpresa", _idEmpresa },
                    {"idSucursal", _idSucursal }
				},
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    // The whole response body becomes the grid's data source as returned, with no
                    // filtering on the client.
                    var l = (ListaVehiculo)JsonManager.ConvertJsonToObject(typeof(ListaVehiculo), a.Result);

                    gridVehiculos.FuenteDatos = l;

                })
            }.Request();
        }

    }
}
