/*
 * Holds an address in which country, state, city, municipality and colonia each appear as a key
 * and a name, next to the postal code, street, and exterior and interior numbers. All members are
 * DataMember properties over private fields, so the whole record, Id included, is serialized by
 * the data contract serializer. There is no formatting or validation: any key can be paired with
 * any name, and nothing checks that they agree.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Summary description for DireccionSAT.
    /// </summary>
    /// 

    [DataContractAttribute]
    public class DireccionSAT
    {
        private int _id;
        /// <summary>
        /// Keys are strings, not numbers, so a key keeps its exact text, including any leading
        /// zeros.
        /// </summary>
        private string _clavePais;
        private string _nombrePais;
        private string _claveEstado;
        private string _nombreEstado;
        /// <summary>
        /// City and municipality are held as separate key-name pairs; nothing here links one to the
        /// other.
        /// </summary>
        private string _claveCiudad;
        private string _nombreCiudad;
        private string _claveMunicipio;
        private string _nombreMunicipio;
        /// <summary>
        /// The postal code is text as well; no length or digit check is made.
        /// </summary>
        private string _codigoPostal;
        private string _claveColonia;
        private string _nombreColonia;
        /// <summary>
        /// Street and the two numbers are plain text with no key counterpart.
        /// </summary>
        private string _calle;
        /// <summary>
        /// Unlike Direccion, this class has no property that combines the exterior and interior
        /// numbers; callers join them themselves.
        /// </summary>
        private string _numeroInterior;
        private string _numeroExterior;
        
        
        //**********
        //ATRIBUTOS
        //**********
        #region Propiedades

        [DataMemberAttribute]
        public int Id
        {
            // Id is serialized like the other fields, and a new instance starts at 0.
            get { return _id; }
            set { _id = value; }
        }

        [DataMemberAttribute]
        public string ClavePais
        {
            get { return _clavePais; }
            set { _clavePais = value; }
        }

        [DataMemberAttribute]
        public string NombrePais
        {
            get { return _nombrePais; }
            set { _nombrePais = value; }
        }

        [DataMemberAttribute]
        public string ClaveEstado
        {
            get { return _claveEstado; }
            set { _claveEstado = value; }
        }

        [DataMemberAttribute]
        public string NombreEstado
        {
            get { return _nombreEstado; }
            set { _nombreEstado = value; }
        }

        [DataMemberAttribute]
        public string ClaveCiudad
        {
            get { return _claveCiudad; }
            set { _claveCiudad = value; }
        }
        [DataMemberAttribute]
        public string NombreCiudad
        {
            get { return _nombreCiudad; }
            set { _nombreCiudad = value; }
        }

        [DataMemberAttribute]
        public string ClaveMunicipio
        {
            get { return _claveMunicipio; }
            set { _claveMunicipio = value; }
        }

        [DataMemberAttribute]
        public string NombreMunicipio
        {
            get { return _nombreMunicipio; }
            set { _nombreMunicipio = value; }
        }
        [DataMemberAttribute]
        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }
        [DataMemberAttribute]
        public string ClaveColonia
        {
            get { return _claveColonia; }
            set { _claveColonia = value; }
        }

        [DataMemberAttribute]
        public string NombreColonia
        {
            get { return _nombreColonia; }
            set { _nombreColonia = value; }
        }

        [DataMemberAttribute]
        public string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }

        [DataMemberAttribute]
        public string NumeroInterior
        {
            get { return _numeroInterior; }
            set { _numeroInterior = value; }
        }

        [DataMemberAttribute]
        public string NumeroExterior
        {
            get { return _numeroExterior; }
            set { _numeroExterior = value; }
        }
        #endregion Propiedades
    }

}
