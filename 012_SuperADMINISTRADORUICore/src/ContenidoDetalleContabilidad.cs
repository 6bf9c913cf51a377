/*
 * Describes one accounting detail entry by Id, Clave and Nombre, plus the ReporteContabilidad it
 * belongs to. It also declares an observable collection type for binding lists of these entries.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ContenidoDetalleContabilidad : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteContabilidad _reporteContabilidad;

        public ContenidoDetalleContabilidad() { }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // Each setter passes its property name as a literal string to RaisePropertyChange,
                // so renaming a property means changing that string as well.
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
        /// Null until a caller assigns it; the empty constructor sets nothing, so the numbers start
        /// at 0 and the strings at null.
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
    public class ListaContenidoDetalleContabilidad : ObservableCollection<ContenidoDetalleContabilidad> { }
}
