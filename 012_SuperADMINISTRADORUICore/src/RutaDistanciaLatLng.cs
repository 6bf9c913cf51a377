/*
 * Holds one coordinate pair as text in lat and lng, plus an id, using lowercase property names
 * that the RaisePropertyChange calls repeat exactly. The values stay strings and are never parsed
 * to numbers here. The List class keeps these points in an ObservableCollection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RutaDistanciaLatLng : PropertyChange
    {
        private int _id;
        private string _lat;
        private string _lng;

        public int id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("id"); }
        }

        public string lat
        {
            get { return _lat; }
            set { _lat = value; RaisePropertyChange("lat"); }
        }

        public string lng
        {
            get { return _lng; }
            set { _lng = value; RaisePropertyChange("lng"); }
        }
    }

    #region Colección del objeto ListaRutaDistanciaLatLng
    public class ListaRutaDistanciaLatLng : ObservableCollection<RutaDistanciaLatLng> { }
    #endregion
}
