/*
 * Holds one filter entry for accounting detail: Id, Clave and Nombre plus a ReporteContabilidad
 * reference. Each setter stores the value and then raises a change notification by name, and
 * ListaFiltrosDetalleContabilidad gathers entries in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class FiltrosDetalleContabilidad: PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteContabilidad _reporteContabilidad;

        public FiltrosDetalleContabilidad()
        {
        }
        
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
        /// The property shares its name with its type, which C# allows. Inside the class, the name
        /// resolves to the property or the type by context.
        /// </summary>
        public ReporteContabilidad ReporteContabilidad
        {
            get { return _reporteContabilidad; }
            set
            {
                _reporteContabilidad = value;
                RaisePropertyChange("ReporteContabilidad");
            }
        }
    }
    public class ListaFiltrosDetalleContabilidad : ObservableCollection<FiltrosDetalleContabilidad> { }
}
