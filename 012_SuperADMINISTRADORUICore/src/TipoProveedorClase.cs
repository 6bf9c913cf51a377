/*
 * Holds an Id, Clave and Nombre, and each setter calls RaisePropertyChange with the property's
 * name.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoProveedorClase : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public TipoProveedorClase()
        {
        }

        /// <summary>
        /// Assigns through the Id property, so RaisePropertyChange runs during construction. Clave
        /// and Nombre stay at 0 and null.
        /// </summary>
        public TipoProveedorClase(int id)
        {
            Id = id;
        }
    }
}
