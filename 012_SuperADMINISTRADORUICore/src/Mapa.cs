/*
 * Describes a Mapa with a key, name, image and server file, a grid size in columns and rows, and a
 * list of detail entries. The constructor guarantees a non-null Detalle and a grid of at least 1
 * by 1 when the object is created. All properties except Detalle announce changes by name through
 * RaisePropertyChange.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Mapa : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private int _columnas;
        private int _filas;
        private string _imagen;
        private ListaMapaDetalle _detalle;
        private string _archivoServidor;
        public Mapa()
        {
            // Detalle is still null here, so every new Mapa gets an empty list and callers can add
            // items without creating one. Detalle's setter raises no change event, unlike the
            // other properties.
            if (this.Detalle == null)
                Detalle = new ListaMapaDetalle();

            // Ints default to 0, so a new Mapa starts as 1 column by 1 row. This floor applies
            // only here; the setters later accept 0 or negative values unchanged.
            if (Columnas == 0) Columnas = 1;
            if (Filas == 0) Filas = 1;
        }

        public int Id
        {
            get { return _id; }
            set {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int Clave {
            get { return _clave; }
            set { 
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public string Nombre {
            get { return _nombre; }
            set {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        public int Columnas {
            get { return _columnas; }
            set { 
                _columnas = value;
                RaisePropertyChange("Columnas");
            }
        }
        public int Filas {
            get { return _filas; }
            set { 
                _filas = value;
                RaisePropertyChange("Filas");
            }
        }
        public string Imagen {
            get { return _imagen; }
            set {
                _imagen = value;
                RaisePropertyChange("Imagen");
            }
        }
        public ListaMapaDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        public string ArchivoServidor
        {
            get { return _archivoServidor; }
            set
            {
                _archivoServidor = value;
                RaisePropertyChange("ArchivoServidor");
            }
        }
    }
    public class ListaMapa : ObservableCollection<Mapa> { }
}
