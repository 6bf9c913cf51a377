/*
 * A payee record serialized through data-contract attributes. It holds an id, a key, a name, Rfc,
 * a Direccion object, a person type, a print format and a logo, each stored with no validation.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Beneficiario
    {
        private int _id;
        private string _nombre;
        private string _rfc;
        private Direccion _direccion;
        private enumTipoPersonaPagare _tipoPersona;
        private string _clave;
        private string _formatoImpresion;
        private string _logotipo;

        /// <summary>
        /// Leaves every field at its default: null for the strings and Direccion, 0 for Id, and the
        /// enum's zero value for TipoPersona.
        /// </summary>
        public Beneficiario()
        {
            
        }

        /// <summary>
        /// Sets only the person type; all other fields start at their defaults.
        /// DataContractSerializer runs neither constructor when deserializing, so TipoPersona then
        /// comes only from the serialized data.
        /// </summary>
        public  Beneficiario(enumTipoPersonaPagare tipoPersona)
        {

            _tipoPersona = tipoPersona;
            
        }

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

        [DataMember]
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }

        [DataMember]
        public enumTipoPersonaPagare TipoPersona
        {
            get { return _tipoPersona; }
            set { _tipoPersona = value; }
        }

        [DataMember]
        public string FormatoImpresion
        {
            get { return _formatoImpresion; }
            set { _formatoImpresion = value; }
        }

        [DataMember]
        public string Logotipo
        {
            get { return _logotipo; }
            set { _logotipo = value; }
        }
    }
}
