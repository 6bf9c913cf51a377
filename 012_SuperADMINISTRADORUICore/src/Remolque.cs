/*
 * Plain data holder with an id, integer key and name. It does not derive from PropertyChange, so
 * changing a property notifies nothing.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class Remolque
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
            }
        }

        public Remolque(int id)
        {
            // Writes the field directly, which matches going through Id, since that setter only
            // stores the value.
            this._id = id;
        }

        public Remolque()
        {
        }
    }
}
