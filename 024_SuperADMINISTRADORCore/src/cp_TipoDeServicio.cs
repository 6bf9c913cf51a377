
/*
 * Same Id, Clave, Nombre shape as the other cp_ classes, with a string Clave and no attributes or
 * checks.
 */
namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// cp_TipoDeServicio
	/// </summary>
	public class cp_TipoDeServicio
	{
        private int _id;
        private string _clave;
        private string _nombre;

        public int Id { get { return _id; } set { _id = value; } }
        public string Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
	}
}
