/*
 * Shows one seller's position on the map control as a pin with a bold name label and a tooltip,
 * then centres the view on that point. The constructor builds the XAML first, because
 * ColocarPosicionMapa uses the named map and the pin template from the resources.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using Microsoft.Maps.MapControl;


namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupUbicacion : Popup
    {

        public PopupUbicacion(string nombreVendedor, string longitud, string latitud)
        {
            InitializeComponent();
            ColocarPosicionMapa(nombreVendedor, longitud, latitud);
        }

        private void ColocarPosicionMapa(string nombreVendedor, string longitud, string latitud)
        {
            MapLayer mapLayerUbicaciones = new MapLayer();
            // Clearing the map's children first leaves the new layer as the map's only child.
            mapUbicacion.Children.Clear();
            mapUbicacion.Children.Add(mapLayerUbicaciones);

            IList<Location> lstLocacion = new List<Location>();
            // Location takes latitude before longitude, while this method receives longitude
            // first. double.Parse throws a FormatException on text that is not a number.
            lstLocacion.Add(new Location(double.Parse(latitud), double.Parse(longitud)));

            Pushpin pin = new Pushpin { Template = (ControlTemplate)this.Resources["PushPinTemplateInicio"] };
            mapLayerUbicaciones.AddChild(pin, new Location(double.Parse(latitud), double.Parse(longitud)), PositionOrigin.Center);
            // The label is anchored by its bottom centre at the same point as the pin's centre.
            // Its 5-unit bottom margin lifts it just above that point.
            mapLayerUbicaciones.AddChild(new TextBlock { Text = nombreVendedor, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 5) }, new Location(double.Parse(latitud), double.Parse(longitud)), PositionOrigin.BottomCenter);

            ToolTipService.SetToolTip(pin, nombreVendedor);

            // With a single location the rectangle is only a point, so SetView centres the map on
            // the seller.
            LocationRect locationRect = new LocationRect(lstLocacion);


            mapUbicacion.SetView(locationRect);
            mapUbicacion.UpdateLayout();
        }
    }
}
