/*
 * Plain holder for a service-order state that pairs an Id and a Clave with a display Nombre. It
 * has no serialization attributes and no logic, and nothing ties Id to Clave.
 */
namespace SuperADMINISTRADOR.Core
{
	public class EstadoOrdenDeServicio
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
	}
}
