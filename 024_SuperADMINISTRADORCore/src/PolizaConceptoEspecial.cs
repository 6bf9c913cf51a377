/*
 * Holds an Id, a Clave and a Nombre; each property only reads or writes its field, with no checks.
 */
namespace SuperADMINISTRADOR.Core
{
    public class PolizaConceptoEspecial
    {
        private int _id;
        private int _clave;
        private string _nombre;
        public int Id { get { return _id; } set { _id = value; } }
        public int Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
    }
}
