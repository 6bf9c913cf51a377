/*
 * Holds an Id, a Clave and a Nombre as plain get/set properties with no validation; Id defaults to
 * 0 and the strings to null.
 */
namespace SuperADMINISTRADOR.Core
{
    public class cp_ParteTransporte
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public int Id { get { return _id; } set { _id = value; } }
        public string Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
    }
}
