/*
 * A bindable record with a long id, two int coordinates named Fila and Columna, and a reference to
 * a Region object. Every setter raises a change notification with the property's name.
 * ListaMapaDetalle collects these records in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MapaDetalle : PropertyChange
    {
        #region Variables
        private long _id;
        private int _fila;
        private int _columna;
        /// <summary>
        /// This is a reference to a Region object and is null until it is assigned.
        /// </summary>
        private Region _region;
        #endregion

        #region Propiedades
        public long Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Fila
        {
            get
            {
                return _fila;
            }

            set
            {
                _fila = value;
                RaisePropertyChange("Fila");
            }
        }

        public int Columna
        {
            get
            {
                return _columna;
            }

            set
            {
                _columna = value;
                RaisePropertyChange("Columna");
            }
        }

        public Region Region
        {
            get
            {
                return _region;
            }

            set
            {
                // The notification fires only when the reference itself is replaced. Changes made
                // inside the existing Region object raise nothing from here.
                _region = value;
                RaisePropertyChange("Region");
            }
        }
        #endregion
        #region Constructores
        public MapaDetalle() { }
        #endregion
    }

    /// <summary>
    /// The collection reports adds and removes. A change to a single item's fields comes through
    /// that item's own notification.
    /// </summary>
    public class ListaMapaDetalle : ObservableCollection<MapaDetalle>
    { }
}
