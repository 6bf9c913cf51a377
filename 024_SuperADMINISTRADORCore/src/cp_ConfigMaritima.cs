/*
 * Plain holder of an integer Id with a string Clave and Nombre, with no logic and no serialization
 * attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    public class cp_ConfigMaritima
    {
        //variables
        private int _id;
        private string _clave;
        private string _nombre;

        //Propiedades
        public int Id { get { return _id; } set { _id = value; } }
        public string Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }

    }
}
