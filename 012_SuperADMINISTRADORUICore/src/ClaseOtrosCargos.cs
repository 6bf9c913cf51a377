/*
 * Holds an Id, a Clave and a Nombre, each stored by a setter that then calls RaisePropertyChange
 * with the property's name.
 */
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ClaseOtrosCargos:PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        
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

        /// <summary>
        /// Assigns Id through the property, so RaisePropertyChange("Id") runs inside the
        /// constructor, while Clave stays zero and Nombre stays null.
        /// </summary>
        public ClaseOtrosCargos(int id)
        {
            Id = id;
        }

        /// <summary>
        /// Leaves all three fields at their defaults.
        /// </summary>
        public ClaseOtrosCargos()
        {              
        }
    }
}
