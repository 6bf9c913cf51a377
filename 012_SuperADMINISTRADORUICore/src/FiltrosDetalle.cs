/*
 * Holds a bindable filter detail entry: an id, a numeric key, a name and the ReporteUtileria it
 * belongs to. Each setter stores the value and then raises a change notification with the matching
 * property name. ListaFiltrosDetalle collects these entries in an observable collection.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class FiltrosDetalle : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteUtileria _reporteUtileria;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// There is no constructor, so this reference is null until a caller assigns one.
        /// </summary>
        public ReporteUtileria ReporteUtileria
        {
            get { return _reporteUtileria; }
            set
            {
                _reporteUtileria = value;
                RaisePropertyChange("ReporteUtileria");
            }
        }
    }

    public class ListaFiltrosDetalle : System.Collections.ObjectModel.ObservableCollection<FiltrosDetalle>
    {
    }
}
