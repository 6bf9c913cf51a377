/*
 * A serializable catalog entry with an Id, a numeric Clave and a Nombre, all exposed as plain
 * DataMember properties with no checks. A new instance starts with zeros and a null name.
 */
using System.Runtime.Serialization;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoOpcionPromedioInteres
    {
        private int _id;
        private int _clave;
        private string _nombre;       

        public TipoOpcionPromedioInteres()
        {
        }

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
}
