/*
 * Holds one catalog entry as an integer id, a code and a name, through plain get/set properties
 * with no data contract attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    public class cp_ClaveProdSTCC
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
