/*
 * Declares EntidadFederativaSAT, a plain holder of an integer Id, an integer Clave and a Nombre
 * string, each a get/set over its own private field with no checks.
 */
namespace SuperADMINISTRADOR.Core
{
    public class EntidadFederativaSAT
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

    }

}
