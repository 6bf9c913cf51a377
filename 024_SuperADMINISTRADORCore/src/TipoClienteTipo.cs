/*
 * Catalog entry with Id, Clave and Nombre, each a DataMember. Clave and Nombre also carry
 * System.ComponentModel Description attributes, each holding a label and a number separated by a
 * pipe. Code that reads descriptions can pick these up; Id carries none.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoClienteTipo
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
        [Description("Clave|6")]
        public int Clave { get { return _clave; } set { _clave = value; } }

        [Description("Nombre|60")]
        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        #endregion
    }
}
