/*
 * Holds a FormatoPoliza record as three plain get/set properties (an int Id, an int Clave and a
 * string Nombre), with an empty parameterless constructor and no validation.
 */
namespace SuperADMINISTRADOR.Core
{
    public class FormatoPoliza
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public FormatoPoliza()
        {
        }
    }
}
