/*
 * Shows on a map where salespeople are, either as their current positions or as the route one
 * salesperson followed on a chosen day, and lets that day's route be deleted. Each action checks
 * its inputs where needed, posts a request through AjaxRequest, turns the JSON reply into a
 * ListaUbicacionVendedor and passes it to ColocarPosicionMapa or ColocarRuta, which rebuild the
 * map's children from scratch. The _buscando flag is shared by all three requests, so only one can
 * be pending at a time and any action started meanwhile is silently dropped. While chkSeguir is
 * checked, position lookups repeat on their own until the box is cleared.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.DispositivosMoviles
{
    public partial class GeoLocalizacion : PaginaBase
    {
        /// <summary>
        /// Both properties look up an enclosing element of the given type through
        /// AdministradorPersistencia.ObtenerPadre, starting from this control, and run that lookup
        /// again on every access.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this,""); }    
        }

        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this,""); }
        }

        /// <summary>
        /// True while a server request is pending; it is set just before each request and cleared
        /// only in that request's response handler, so it blocks the lookup, route and delete
        /// actions until the reply arrives.
        /// </summary>
        private bool _buscando;

        public GeoLocalizacion()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(GeoLocalizacion_Loaded);
        }

        void GeoLocalizacion_Loaded(object sender, RoutedEventArgs e)
        {
            btnLocalizar.Boton_Click += new EventHandler(btnLocalizar_Boton_Click);
            btnVerRuta.Boton_Click += new EventHandler(btnVerRuta_Boton_Click);

            // Defaulting the date to today lets the route and delete actions pass their date check
            // without the user picking one.
            txtFecha.Fecha = DateTime.Today;

            // Adjusts the hosting page: hides printing, clears its record count, sets the title
            // and collapses its button bar.
            this.PaginaBase.OcultarImprimir();
            this.PaginaBase.CajaTotalRegistros.Text = "";
            this.PaginaBase.Titulo = "Visualizar ubicación de Vendedores";
            this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            // The icon and its label both start deletion on release; marking the press handled
            // stops it from bubbling to parent elements.
            imgEliminar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            imgEliminar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                this.EliminarRutaVendedor();
            };

            lblEliminar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            lblEliminar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                this.EliminarRutaVendedor();
            };
        }

        void btnVerRuta_Boton_Click(object sender, EventArgs e)
        {
            // Clearing follow mode ends the LocalizarVendedores polling loop, because the next
            // position reply then schedules no further request.
            this.chkSeguir.IsChecked = false;
            this.ObtenerRutaVendedor();
        }

        void btnLocalizar_Boton_Click(object sender, EventArgs e)
        {
            this.LocalizarVendedores();
        }

        private void ObtenerRutaVendedor()
        {
            // A SelectedId of 0 is treated as no salesperson chosen.
            if (this.cboVendedorRuta.SelectedId == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar un Vendedor", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object S, EventArgs a) { this.cboVendedorRuta.Foco(); });
                return;
            }
            if (string.IsNullOrEmpty(txtFecha.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Indique la fecha para trazar la ruta", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object S, EventArgs a) { this.txtFecha.Foco(); });
                return;
            }

            // The busy check comes after validation, so missing input still raises an alert, but a
            // valid click during a pending request does nothing.
            if (_buscando)
                return;

            _buscando = true;

            // fecha is sent as an eight-digit year-month-day string; Fecha.Value is read without a
            // null check, relying on the Text check above.
            AjaxRequest cliente = new AjaxRequest
            {
                Uri = "DispositivosMoviles/ObtenerRutaVendedor",
                Params = new Dictionary<string, object>
                {
                    {"idVendedor", cboVendedorRuta.SelectedId},
                    {"fecha",  txtFecha.Fecha.Value.ToString("yyyyMMdd")},
                },

                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The flag is cleared before the content check, so it is released even when
                    // the reply is empty; an empty reply leaves the map as it was.
                    _buscando = false;

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ListaUbicacionVendedor oParametros = (ListaUbicacionVendedor)JsonManager.ConvertJsonToObject(typeof(ListaUbicacionVendedor), a.Result);
                        this.ColocarRuta(oParametros);
                    }
                },
            };
            cliente.Request(null, null);
        }

        private void LocalizarVendedores()
        {
            // Unlike the route query, this sends cboVendedor's id without checking it for 0.
            if (_buscando)
                return;

            _buscando = true;

            AjaxRequest cliente = new AjaxRequest
            {
                Uri = "DispositivosMoviles/ObtenerUbicaciones",
                Params = new Dictionary<string, object>
                {
                    {"idVendedor", cboVendedor.SelectedId}
                },

                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _buscando = false;

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ListaUbicacionVendedor oParametros = (ListaUbicacionVendedor)JsonManager.ConvertJsonToObject(typeof(ListaUbicacionVendedor), a.Result);
                        this.ColocarPosicionMapa(oParametros);

                        // Each non-empty reply with chkSeguir checked schedules one more call
                        // after 3000 through Tools.TimerUnaSolaVez, which makes a repeating poll;
                        // an empty reply, or a timed call dropped because _buscando is still true,
                        // ends the loop.
                        if (this.chkSeguir.IsChecked)
                            Tools.TimerUnaSolaVez(3000, delegate(object ss, EventArgs aa) { this.LocalizarVendedores(); });
                    }
                },
            };
            cliente.Request(null, null);
        }

        /// <summary>
        /// Replaces the map content with one new layer holding a pin and a bold name label for each
        /// entry, then fits the view to all the positions.
        /// </summary>
        private void ColocarPosicionMapa(ListaUbicacionVendedor lista)
        {
            Microsoft.Maps.MapControl.MapLayer pinLayer = new Microsoft.Maps.MapControl.MapLayer();
            mapUbicacion.Children.Clear();
            mapUbicacion.Children.Add(pinLayer);

            IList<Microsoft.Maps.MapControl.Location> listaLocations = new List<Microsoft.Maps.MapControl.Location>();

            foreach (UbicacionVendedor proyecto in lista)
            {
                // Latitud and Longitud arrive as strings and are converted with double.Parse,
                // which follows the current culture's number format.
                listaLocations.Add(new Microsoft.Maps.MapControl.Location(double.Parse(proyecto.Latitud), double.Parse(proyecto.Longitud)));

                //pin
                Microsoft.Maps.MapControl.Pushpin pushpin = new Microsoft.Maps.MapControl.Pushpin();
                pushpin.Template = (ControlTemplate)Resources["PushPinTemplate"];
                // The pin is centred on the point, while the label added next is anchored by its
                // bottom centre with a 5-unit bottom margin, so it sits just above the pin.
                pinLayer.AddChild(pushpin, new Microsoft.Maps.MapControl.Location(double.Parse(proyecto.Latitud), double.Parse(proyecto.Longitud)), Microsoft.Maps.MapControl.PositionOrigin.Center);

                //etiqueta
                pinLayer.AddChild(new TextBlock { Text = proyecto.Vendedor.Nombre, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 5) }, new Microsoft.Maps.MapControl.Location(double.Parse(proyecto.Latitud), double.Parse(proyecto.Longitud)), Microsoft.Maps.MapControl.PositionOrigin.BottomCenter);
                ToolTipService.SetToolTip(pushpin, proyecto.Vendedor.Nombre);
            }

            // The view rectangle is built from every parsed location so that every salesperson
            // shown fits on screen.
            Microsoft.Maps.MapControl.LocationRect oLocationRect = new Microsoft.Maps.MapControl.LocationRect(listaLocations);

            this.mapUbicacion.SetView(oLocationRect);
            this.mapUbicacion.UpdateLayout();
        }

        /// <summary>
        /// Draws the day's route as a semi-transparent blue line joining the points in list order,
        /// with pins only at the first and last point, each labelled with that point's time as
        /// HH:mm:ss.
        /// </summary>
        private void ColocarRuta(ListaUbicacionVendedor lista)
        {
            Microsoft.Maps.MapControl.MapLayer pinLayer = new Microsoft.Maps.MapControl.MapLayer();

            Microsoft.Maps.MapControl.MapPolyline ruta = new Microsoft.Maps.MapControl.MapPolyline
            {
                Locations = new Microsoft.Maps.MapControl.LocationCollection(),
                Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Blue),
                Opacity = 0.65,
                StrokeThickness = 5
            };

            IList<Microsoft.Maps.MapControl.Location> listaLocations = new List<Microsoft.Maps.MapControl.Location>();

            // i is 1-based: with 5 points the Inicio pin goes on point 1 and the Fin pin on point
            // 5; with a single point i equals both 1 and Count, and Inicio wins because it is
            // tested first.
            int i = 0;
            foreach (UbicacionVendedor proyecto in lista)
            {
                i++;
                listaLocations.Add(new Microsoft.Maps.MapControl.Location(double.Parse(proyecto.Latitud), double.Parse(proyecto.Longitud)));

                ruta.Locations.Add(new Microsoft.Maps.MapControl.Location()
                {
                    Latitude = double.Parse(proyecto.Latitud),
                    Longitude = double.Parse(proyecto.Longitud)
                });

                //pin
                if (i == 1 || i == lista.Count)
                {
                    Microsoft.Maps.MapControl.Pushpin pushpin = new Microsoft.Maps.MapControl.Pushpin();
                    if (i == 1)
                        pushpin.Template = (ControlTemplate)Resources["PushPinTemplateInicio"];
                    else
                        pushpin.Template = (ControlTemplate)Resources["PushPinTemplateFin"];
                    pinLayer.AddChild(pushpin, new Microsoft.Maps.MapControl.Location(double.Parse(proyecto.Latitud), double.Parse(proyecto.Longitud)), Microsoft.Maps.MapControl.PositionOrigin.Center);

                    //etiqueta
                    pinLayer.AddChild(new TextBlock { Text = proyecto.FechaHora.ToString("HH:mm:ss"), FontWeight = FontWeights.Bold, Margin = new Thickness(0, 5, 0, 0) }, new Microsoft.Maps.MapControl.Location(double.Parse(proyecto.Latitud), double.Parse(proyecto.Longitud)), Microsoft.Maps.MapControl.PositionOrigin.BottomCenter);
                }
            }

            // The line is added before the pin layer so the pins are drawn on top of it.
            mapUbicacion.Children.Clear();
            mapUbicacion.Children.Add(ruta);
            mapUbicacion.Children.Add(pinLayer);

            Microsoft.Maps.MapControl.LocationRect oLocationRect = new Microsoft.Maps.MapControl.LocationRect(listaLocations);

            this.mapUbicacion.SetView(oLocationRect);
            this.mapUbicacion.UpdateLayout();
        }

        /// <summary>
        /// After the same input checks as the route query, asks for confirmation, deletes the route
        /// for the chosen salesperson and date, and then reloads the route through
        /// ObtenerRutaVendedor once the server replies.
        /// </summary>
        private void EliminarRutaVendedor()
        {
            if (this.cboVendedorRuta.SelectedId == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar un Vendedor", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object S, EventArgs a) { this.cboVendedorRuta.Foco(); });
                return;
            }
            if (string.IsNullOrEmpty(txtFecha.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Indique la fecha para eliminar la ruta", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object S, EventArgs a) { this.txtFecha.Foco(); });
                return;
            }

            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("¿Esta seguro de eliminar la ruta del Vendedor?", enumTipoAlerta.Interrogacion, enumTipoSecuenciaBotones.Si_No, delegate(object S, EventArgs aa)
            {
                // The alert callback receives the pressed button as its sender; only Si goes on to
                // the request.
                if (((enumTipoBotonAlerta)S).Equals(enumTipoBotonAlerta.Si))
                {
                    // The busy check runs after confirmation, so a Si answered while another
                    // request is pending does nothing.
                    if (_buscando)
                        return;

                    _buscando = true;

                    AjaxRequest cliente = new AjaxRequest
                    {
                        Uri = "DispositivosMoviles/EliminarRutaVendedor",
                        Params = new Dictionary<string, object>
                        {
                            {"idVendedor", cboVendedorRuta.SelectedId},
                            {"fecha",  txtFecha.Fecha.Value.ToString("yyyyMMdd")},
                        },

                        AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            // The flag is reset before the reload because ObtenerRutaVendedor's
                            // own busy check would otherwise drop it; the content of the delete
                            // reply is not inspected.
                            _buscando = false;
                            this.ObtenerRutaVendedor();
                        },
                    };
                    cliente.Request(null, null);
                }
            });
        }
    }
}
