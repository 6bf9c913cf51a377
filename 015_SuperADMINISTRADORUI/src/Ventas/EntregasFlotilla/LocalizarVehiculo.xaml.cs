/*
 * Shows a vehicle's last reported position on a map. Once the page is loaded it sets the host
 * page's header, centers the map on a fixed starting point and wires up the locate button and the
 * mouse tracking. LocalizarVehiculoMapa posts the selected vehicle id to the server, parses the
 * reply into a DispositivoGPS, moves the single pushpin there and fills the time and speed labels.
 * While the follow checkbox is ticked, each successful reply schedules the next request three
 * seconds later. The _buscando flag keeps that loop and manual clicks from sending overlapping
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using Microsoft.Maps.MapControl.Core;
using SuperADMINISTRADOR.UI.Core;
using VE = Microsoft.Maps.MapControl;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class LocalizarVehiculo : PaginaBase
    {
        /// <summary>
        /// Guard flag that is true while a location request is pending. It is set before validation
        /// and cleared in the response handler or on the early return, so extra clicks or timer
        /// ticks in between are ignored.
        /// </summary>
        private bool _buscando = false;
        public LocalizarVehiculo()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(LocalizarVehiculo_Loaded);
        }

        #region Referencias

        /// <summary>
        /// Resolved on every read by asking AdministradorPersistencia.ObtenerPadre for the
        /// enclosing Principal. The value is not cached.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }

        /// <summary>
        /// Host page that owns the title, help and button bar. It is looked up again on each
        /// access, and it is used from Loaded, when the control already sits inside its host.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        #endregion
        void LocalizarVehiculo_Loaded(object sender, RoutedEventArgs e)
        {
            // Clears the host's record counter, and the button bar is hidden below, because the
            // host's shared chrome does not apply to this map view.
            PaginaBase.CajaTotalRegistros.Text = "";
            PaginaBase.Titulo = "Localización de Vehículos";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            // Starting center used before any vehicle is chosen. Because ColocarPosicionMapa
            // always adds a pin, a pushpin also appears here.
            ColocarPosicionMapa(27.499773, -109.950921);
            PaginaBase.AyudaPagina = "Ayuda02-10-12Ventas-Localizacion.htm";
            // Focus is moved after a one-second one-shot timer instead of immediately, so it lands
            // on the combo after the page finishes loading.
            Tools.TimerUnaSolaVez(1000, (s, a) =>
                {
                    cboVehiculo.Foco(1);
                });

            btnLocalizar.Boton_Click += new EventHandler(btnLocalizar_Boton_Click);
            PaginaBase.OcultarImprimir();
            mapUbicacion.MouseMove += new MouseEventHandler(mapUbicacion_MouseMove);

        }

        /// <summary>
        /// Shows the coordinates under the pointer to four decimals, so a latitude of 27.499773
        /// displays as "27.4998". When the point cannot be converted, the label keeps its last
        /// value.
        /// </summary>
        void mapUbicacion_MouseMove(object sender, MouseEventArgs e)
        {
            Point mousePosition = e.GetPosition(this.mapUbicacion);
            VE.Location mousePositionOnMap;
            if (mapUbicacion.TryViewportPointToLocation(mousePosition, out mousePositionOnMap))
            {
                lblPosicionMouse.Text = string.Format("Lat: {0:f4}, Lon: {1:f4}", mousePositionOnMap.Latitude, mousePositionOnMap.Longitude);
            }
        }

        void btnLocalizar_Boton_Click(object sender, EventArgs e)
        {
            LocalizarVehiculoMapa();
        }

        /// <summary>
        /// Validates the selection, sends one request and handles the reply asynchronously. On
        /// success the follow option makes this method call itself through a timer, which forms a
        /// polling loop.
        /// </summary>
        private void LocalizarVehiculoMapa()
        {
            if (_buscando) return;
            _buscando = true;
            // A SelectedId of 0 means no vehicle is chosen. The flag must be cleared before
            // returning, or every later request would be ignored.
            if (cboVehiculo.SelectedId == 0)
            {
                _buscando = false;
                CajaAlerta.Mostrar("Debe de indicar un Vehículo.", enumTipoAlerta.Exclamation,
                                   enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                                       {
                                           cboVehiculo.Foco(1);
                                       });
                return;
            }

            var request = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerUltimaUbicacion",
                Params = new Dictionary<string, object>() { { "idVehiculo", cboVehiculo.SelectedId } },
                AjaxResponse = (s, a) =>
                    {
                        // Cleared first so that the follow-up call scheduled below is not rejected
                        // by the guard.
                        _buscando = false;
                        // An empty result means no stored position exists. In that case an alert
                        // is shown and no timer is scheduled, which also ends any follow loop.
                        if (!String.IsNullOrEmpty(a.Result))
                        {
                            var coordenada = (DispositivoGPS)JsonManager.ConvertJsonToObject(typeof(DispositivoGPS), a.Result);
                            // Latitud and Longitud arrive as strings and are parsed to double
                            // before being placed on the map.
                            ColocarPosicionMapa(Double.Parse(coordenada.Latitud), Double.Parse(coordenada.Longitud));
                            lblUltimoMovimiento.Text = String.Format("Último registro: {0}", coordenada.FechaHora.ToString("dd/MM/yyyy hh:mm:ss"));
                            lblVelocidad.Text = String.Format("Velocidad: {0}", coordenada.Velocidad);
                            // The checkbox is read at reply time, so unticking it stops the chain
                            // after the current cycle. Each cycle is the round trip plus a 3000 ms
                            // wait.
                            if (chkSeguir.IsChecked)
                            {
                                Tools.TimerUnaSolaVez(3000, (ss, aa) =>
                                    {
                                        LocalizarVehiculoMapa();
                                    });
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se encontraron registros de ubicación.", enumTipoAlerta.Exclamation,
                                               enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                                   {
                                                       cboVehiculo.Foco(1);
                                                   });
                        }
                    }
            };

            request.Request();

        }

        /// <summary>
        /// Recenters the map while keeping the user's current zoom, then replaces the map's
        /// contents with a single pin at the given point.
        /// </summary>
        private void ColocarPosicionMapa(double latitud, double longitud)
        {
            VE.Location loc = new VE.Location(latitud, longitud);
            mapUbicacion.SetView(loc, mapUbicacion.ZoomLevel);
            VE.Pushpin pin = new VE.Pushpin
            {
                Location = new VE.Location(latitud, longitud)
            };
            // Removing every child before adding the pin means repeated follow updates show only
            // the latest position instead of a trail of markers.
            mapUbicacion.Children.Clear();
            mapUbicacion.Children.Add(pin);
            mapUbicacion.UpdateLayout();
        }
    }
}
