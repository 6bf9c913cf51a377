/*
 * Holds one operation record as an Id, an integer Clave and a Nombre, all exposed as data-contract
 * members so a DataContractSerializer writes and reads exactly these three properties.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core 
{
	/// <summary>
	/// Objeto DiotOperacion para mantener los datos de la tabla "DiotOperacion" de la base de datos.</summary>
	[DataContractAttribute()]
    public class DiotOperacion
    {
        private int _id;

        [DataMemberAttribute()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;

        [DataMemberAttribute()]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;

        [DataMemberAttribute()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Fills all three fields at once; ProveedorDiotOperacion calls it with only an id and
        /// fixed values for the rest.
        /// </summary>
        public DiotOperacion(int id, int clave, string nombre)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }

        /// <summary>
        /// Leaves Id and Clave at 0 and Nombre null until the setters run.
        /// </summary>
        public DiotOperacion()
        {
        }
    }
}
