/*
 * Holds one catalog entry: an int Id and three strings, Clave, Nombre and TipoCarro. It has no
 * data contract attributes and only stores these four values.
 */
namespace SuperADMINISTRADOR.Core
{
    public class cp_TipoCarro
    {
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _clave;

        public string Clave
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
        private string _tipoCarro;

        public string TipoCarro
        {
            get { return _tipoCarro; }
            set { _tipoCarro = value; }
        }
    }
}
