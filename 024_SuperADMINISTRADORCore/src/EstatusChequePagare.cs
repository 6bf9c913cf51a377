using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Status catalog of post-dated cheques and promissory notes; Clave is unique in the catalog.
    /// </summary>
    [DataContract]
    public class EstatusChequePagare
    {
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public int Clave { get { return _clave; } set { _clave = value; } }

        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
    }
}
