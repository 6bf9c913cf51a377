using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Kind of a payment type (TipoPago.Tipo); Clave is unique in the catalog.
    /// </summary>
    [DataContract]
    public class PagoTipo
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
