/*
 * Holds an Id, an integer Clave and a Nombre. Each setter stores its value and then calls the
 * inherited RaisePropertyChange with the property name, without comparing it to the old value.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class MotivoRegresoMaterial
        : PropertyChange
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

        public MotivoRegresoMaterial()
        {

        }

        /// <summary>
        /// Assigns through the Id property rather than the field, so RaisePropertyChange runs
        /// during construction. ClienteDTO(int) writes its field directly instead.
        /// </summary>
        public MotivoRegresoMaterial(int id)
        {
            Id = id;
        }
    }
}
