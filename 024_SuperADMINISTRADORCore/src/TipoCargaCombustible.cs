/*
 * Catalog entry for a fuel-load type. It holds Id, Clave and Nombre plus a reference to a
 * TipoCargaCombustibleTipo. All are DataMembers, so the nested Tipo is serialized together with
 * the entry.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoCargaCombustible
    {
        #region Members

        int _id;
        int _clave;
        string _nombre;
        TipoCargaCombustibleTipo _tipo;

        #endregion
        #region Properties

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public int Clave { get { return _clave; } set { _clave = value; } }

        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }

        [DataMember]
        public TipoCargaCombustibleTipo Tipo { get { return _tipo; } set { _tipo = value; } }
        #endregion
    }
}
