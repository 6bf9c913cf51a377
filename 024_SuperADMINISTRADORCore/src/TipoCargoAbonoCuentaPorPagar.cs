/*
 * Data contract for a cargo or abono type in accounts payable. Id, Clave and Nombre are
 * serialized, and a fourth value, _letra, is set only through the four-argument constructor.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoCargoAbonoCuentaPorPagar
    { 
        private int _id;
        private int _clave;
        private string _nombre;
        private string _letra;

        [DataMember]
        public int Id
        {
            get{ return _id;}
            set{_id = value;}
        }

        [DataMember]
        [System.ComponentModel.Description("Clave|6")]
        public int Clave
        {
            get{ return _clave;}
            set{ _clave = value;}
        }

        [DataMember]
        [System.ComponentModel.Description("Nombre|60")]
        public string Nombre
        {
            get{ return _nombre;}
            set{ _nombre = value;}
        }

        public TipoCargoAbonoCuentaPorPagar()
        { 
        }

        public TipoCargoAbonoCuentaPorPagar(int id, int clave, string nombre, string letra)
        {
            // The constructor writes straight to the fields, bypassing the property setters.
            _id = id;
            _clave = clave;
            _nombre = nombre;
            _letra = letra;
        }
    
    }
}
