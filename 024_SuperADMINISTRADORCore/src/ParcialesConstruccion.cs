/*
 * Serializable site record with a NumPerLicAut value and a full address: postal code, state,
 * municipality, locality, neighbourhood, street, exterior and interior numbers and a reference.
 * Each property reads and writes its own private field, and all eleven are data members.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Without Order on the members, DataContractSerializer writes them alphabetically, not in the
    /// address order of the fields below.
    /// </summary>
    [DataContract]
    public class ParcialesConstruccion
    {
        private int _id;
        private string _numPerLicAut;
        /// <summary>
        /// Postal code and house numbers are strings, so leading zeros and values like a letter
        /// suffix are kept as typed.
        /// </summary>
        private string _codigoPostal;
        private string _estado;
        private string _municipio;
        /// <summary>
        /// Referencia is free text with no length or format rule in this class.
        /// </summary>
        private string _referencia;
        private string _localidad;
        private string _colonia;
        private string _noInterior;
        private string _noExterior;
        private string _calle;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string NumPerLicAut
        {
            get { return _numPerLicAut; }
            set { _numPerLicAut = value; }
        }

        [DataMember]
        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }

        [DataMember]
        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public string Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }

        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMember]
        public string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }

        [DataMember]
        public string Colonia
        {
            get { return _colonia; }
            set { _colonia = value; }
        }

        [DataMember]
        public string NoInterior
        {
            get { return _noInterior; }
            set { _noInterior = value; }
        }

        [DataMember]
        public string NoExterior
        {
            get { return _noExterior; }
            set { _noExterior = value; }
        }

        [DataMember]
        public string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }
    }
}
