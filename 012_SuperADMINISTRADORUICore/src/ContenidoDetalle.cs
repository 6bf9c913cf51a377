/*
 * Holds a bindable content detail entry: an id, a numeric key, a name and the ReporteUtileria it
 * belongs to. Each setter stores the value and then raises a change notification named after the
 * property. ListaContenidoDetalle is an observable collection that holds these entries.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ContenidoDetalle : PropertyChange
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
                // The string passed is the name reported to listeners, so renaming a property
                // means renaming this literal too.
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
        /// There is no constructor, so this reference stays null until a caller assigns it.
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

    public class ListaContenidoDetalle : System.Collections.ObjectModel.ObservableCollection<ContenidoDetalle>
    {
    }
}
