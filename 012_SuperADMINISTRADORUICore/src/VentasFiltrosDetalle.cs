/*
 * A bindable record with an int id, an int Clave, a string Nombre and a reference to a
 * ReporteVenta object. Each setter stores the value and raises a change notification with the
 * property's name. ListaFiltrosDetalleVenta holds these records in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class FiltrosDetalleVenta : PropertyChange
    {
        #region Variables
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// This is a reference to a ReporteVenta object and is null until it is set. Its
        /// notification fires only when the reference is replaced, not when that object changes.
        /// </summary>
        private ReporteVenta _reporteVenta;
        #endregion

        #region Propiedades
        public int Id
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

        public int Clave
        {
            get
            {
                return _clave;
            }

            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }

            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public ReporteVenta ReporteVenta
        {
            get
            {
                return _reporteVenta;
            }

            set
            {
                _reporteVenta = value;
                // The property name is passed as a literal, so it has to be kept in step with the
                // property if the property is renamed.
                RaisePropertyChange("ReporteVenta");
            }
        }
        #endregion
        #region Constructores
        public FiltrosDetalleVenta() { }
        #endregion
    }

    /// <summary>
    /// An empty ObservableCollection subclass used as a named list type.
    /// </summary>
    public class ListaFiltrosDetalleVenta : ObservableCollection<FiltrosDetalleVenta>
    { }
}
