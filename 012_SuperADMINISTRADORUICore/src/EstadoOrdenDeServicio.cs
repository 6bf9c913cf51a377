/*
 * A service-order state as an Id, an integer Clave and a Nombre; all three are plain stored values
 * with no lookup or validation.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class EstadoOrdenDeServicio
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
