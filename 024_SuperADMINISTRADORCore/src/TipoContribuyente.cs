/*
 * Lookup record for a taxpayer type, made of an id, an integer key and a name, as plain properties
 * with no serialization attributes and no validation.
 */
namespace SuperADMINISTRADOR.Core
{
    public class TipoContribuyente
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
