/*
 * Links an Id to a DiotOperacion, both serialized as data members.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core 
{
	/// <summary>
	/// Objeto ProveedorDiotOperacion para mantener los datos de la tabla "ProveedorDiotOperacion" de la base de datos.</summary>
	[DataContractAttribute()]
    public class ProveedorDiotOperacion
    {
        private int _id;

        [DataMemberAttribute()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private DiotOperacion _diotOperacion;

        [DataMemberAttribute()]
        public DiotOperacion DiotOperacion
        {
            get { return _diotOperacion; }
            set { _diotOperacion = value; }
        }

        /// <summary>
        /// Leaves DiotOperacion null.
        /// </summary>
        public ProveedorDiotOperacion()
        {
        }

        /// <summary>
        /// Builds the DiotOperacion from the id alone, with Clave 0 and an empty Nombre, so only
        /// its Id comes from the arguments.
        /// </summary>
        public ProveedorDiotOperacion(int id, int diotOperacionId)
        {
            _id = id;
            _diotOperacion = new DiotOperacion(diotOperacionId, 0, "");
        }
    }
}
