/*
 * Delivery channel catalog entry with an id, a key, a name and a type. The type is itself a small
 * id-key-name record, and ListaConductoEntrega holds entries as an ObservableCollection.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConductoEntrega
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Held as an object reference, so the type's key and name come with the channel instead of
        /// being looked up.
        /// </summary>
        private TipoConductoEntrega _tipo;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public TipoConductoEntrega Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
    }
    /// <summary>
    /// Same id, key and name shape as ConductoEntrega, but without a type of its own.
    /// </summary>
    public class TipoConductoEntrega
    {
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
    public class ListaConductoEntrega : System.Collections.ObjectModel.ObservableCollection<ConductoEntrega> { }
}
