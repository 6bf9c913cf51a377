/*
 * Bindable record with an id, a numeric key, a name and a reference to a ReporteCuentaPorCobrar.
 * Each setter stores its value and then calls RaisePropertyChange with the property name. A
 * matching ObservableCollection subclass holds such records.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DespuesPorDetalleCuentaPorCobrar : PropertyChange
    {
        #region PROPIEDADES
        int _id;
        int _clave;
        string _nombre;
        /// <summary>
        /// Holds the report object by reference, so changes made to that object through another
        /// holder are seen here too. Assigning a new object raises "ReporteCuentaPorCobrar".
        /// </summary>
        ReporteCuentaPorCobrar _reporteCuentaPorCobrar;

        /// <summary>
        /// Empty constructor; every field keeps its default until set.
        /// </summary>
        public DespuesPorDetalleCuentaPorCobrar() { }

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

        public ReporteCuentaPorCobrar ReporteCuentaPorCobrar
        {
            get
            {
                return _reporteCuentaPorCobrar;
            }
            set
            {
                _reporteCuentaPorCobrar = value;
                RaisePropertyChange("ReporteCuentaPorCobrar");
            }
        }
        #endregion 
    }

    public class ListaDespuesPorDetalleCuentaPorCobrar : ObservableCollection<DespuesPorDetalleCuentaPorCobrar>
    {
    }
}
