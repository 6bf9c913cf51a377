/*
 * Holds a record with an Id, an int Clave, a separate string ClaveTipo and a Nombre, as plain
 * get/set properties with no change notification. ListaTipoOperacionComercioExterior collects
 * these records.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoOperacionComercioExterior
    {
        private int _id;
        private int _clave;
        private string _claveTipo;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Clave is an int and ClaveTipo is a string; they are set independently and nothing links
        /// them.
        /// </summary>
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string ClaveTipo
        {
            get { return _claveTipo; }
            set { _claveTipo = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    public class ListaTipoOperacionComercioExterior : ObservableCollection<TipoOperacionComercioExterior>
    {
        
    }
}
