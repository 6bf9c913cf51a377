/*
 * Describes a rectangle by two RutaDistanciaLatLng corners, northeast and southwest, plus an id.
 * Each setter calls RaisePropertyChange with the lowercase property name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RutaDistanciaLimites : PropertyChange
    {
        private int _id;
        private RutaDistanciaLatLng _northeast;
        private RutaDistanciaLatLng _southwest;

        public int id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("id"); }
        }

        /// <summary>
        /// Either corner may be null. Replacing a corner raises a change here, but editing lat or
        /// lng inside an existing corner raises it only on that corner object.
        /// </summary>
        public RutaDistanciaLatLng northeast
        {
            get { return _northeast; }
            set { _northeast = value; RaisePropertyChange("northeast"); }
        }

        public RutaDistanciaLatLng southwest
        {
            get { return _southwest; }
            set { _southwest = value; RaisePropertyChange("southwest"); }
        }
    }

    #region Colección del objeto ListaRutaDistanciaLimites
    public class ListaRutaDistanciaLimites : ObservableCollection<RutaDistanciaLimites> { }
    #endregion
}
