
/*
 * Plain record of Id, Clave, Nombre and axle and tyre counts, with no DataContract. The counts are
 * strings, so "2" and "two" are both accepted.
 */
namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// cp_ConfigAutotransporte
	/// </summary>
	public class cp_ConfigAutotransporte
	{
        private int _id;
        private string _clave;
        private string _nombre;
        private string _numeroEjes;
        private string _numeroLlantas;

        public int Id { get { return _id; } set { _id = value; } }
        public string Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        public string NumeroEjes { get { return _numeroEjes; } set { _numeroEjes = value; } }
        public string NumeroLlantas { get { return _numeroLlantas; } set { _numeroLlantas = value; } }
	}
}
