/*
 * Cancellation-reason catalog entry with a numeric id, a text key and a display name, all
 * serialized; the strings stay null until assigned and nothing here enforces that Clave is unique.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class c_MotivosCancelacion
    {        
        private int _id;
        private string _clave;        
        private string _nombre;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string Clave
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
