
/*
 * Plain Id, string Clave and Nombre record. It carries no serialization attributes and validates
 * nothing.
 */
namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// cp_ContenedorMaritimo
	/// </summary>
	public class cp_ContenedorMaritimo
	{
        private int _id;
        private string _clave;
        private string _nombre;

        public int Id { get { return _id; } set { _id = value; } }
        public string Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
	}
}
