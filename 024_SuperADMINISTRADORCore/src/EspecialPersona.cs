/*
 * Links a person number to an EspecialValor, a numeric special index and a TipoEspecial as a data
 * contract, with an empty constructor and a three-argument one.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class EspecialPersona
    {
        /// <summary>
        /// Persona is an int, not a person object, so only the number travels in the contract.
        /// </summary>
        private int _persona;
        private EspecialValor _especialValor;
        private int _numEspecial;
        private TipoEspecial _tipo;

        [DataMember]
        public int Persona
        {
            get { return _persona; }
            set { _persona = value; }
        }

        [DataMember]
        public EspecialValor EspecialValor
        {
            get { return _especialValor; }
            set { _especialValor = value; }
        }

        [DataMember]
        public int NumEspecial
        {
            get { return _numEspecial; }
            set { _numEspecial = value; }
        }
        [DataMember]
        public TipoEspecial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public EspecialPersona()
        {
        }

        /// <summary>
        /// This constructor sets the person, the value and the number but not Tipo, so Tipo keeps
        /// its default until assigned through the property.
        /// </summary>
        public EspecialPersona(int persona, EspecialValor idEspecialvalor, int numespecial)
        {
            _persona = persona;
            _especialValor = idEspecialvalor;
            _numEspecial = numespecial;
        }
    }
}
