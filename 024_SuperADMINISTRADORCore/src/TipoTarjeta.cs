/*
 * Holds an Id, Clave and Nombre record for DataContract serialization, listed by ListaTipoTarjeta.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// Only the three [DataMember] properties are serialized, under their property names in
    /// alphabetical order: Clave, Id, Nombre.
    /// </summary>
    [DataContract]
    public class TipoTarjeta {
        #region Campos
			private int _id;
			private int _clave;
			private string _nombre;
        #endregion
        #region Constructores
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public TipoTarjeta() { }
        #endregion

        #region Propiedades
        [DataMember]        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]        public int Clave { get { return _clave; } set { _clave = value; } }


        [DataMember]        public string Nombre { get { return _nombre; } set { _nombre = value; } }


        #endregion
    } // !class (TipoTarjeta)
} // !namespace (SuperADMINISTRADOR.Core)
