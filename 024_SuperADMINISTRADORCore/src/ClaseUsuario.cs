/*
 * Serializable user record of Id, numeric Clave and Nombre, all three exposed as DataMember
 * properties over private fields.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// ClaseUsuario
	/// </summary>
    [DataContract]
	public class ClaseUsuario
	{
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Description holds a caption and a number joined by a vertical bar, readable through
        /// reflection or TypeDescriptor; Id carries none.
        /// </summary>
        [DataMember]
        [Description("Clave|2")]
        public int Clave { get { return _clave; } set { _clave = value; } }
        [DataMember]
        [Description("Nombre|60")]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
	}
}
