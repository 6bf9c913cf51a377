/*
 * Minimal catalog entry with Id, Clave and Nombre, each a DataMember. TipoCargaCombustible points
 * to one of these through its Tipo property.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoCargaCombustibleTipo
    {
        #region Members

        int _id;
        int _clave;
        string _nombre;

        #endregion
        #region Properties

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public int Clave { get { return _clave; } set { _clave = value; } }

        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        #endregion
    }
}
