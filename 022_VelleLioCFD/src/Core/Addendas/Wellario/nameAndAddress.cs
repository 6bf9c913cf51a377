/*
 * Maps a nameAndAddress element with four child elements: name, streetAddressOne, city and
 * postalCode. Each is a plain string that is stored and returned unchanged, with no trimming or
 * validation, and each is written in declaration order.
 */
namespace VelleLio.CFD.Core.Addendas.Wellario
{
    #region Namespaces


    using System.Xml;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase que representa nameAndAddress
    /// </summary>
    [XmlRoot(ElementName = "nameAndAddress")]
    [System.Serializable]
    public partial class nameAndAddress
    {
        private string _name;

        private string _streetAddressOne;

        private string _city;

        private string _postalCode;

        /// <summary>
        /// These element names are lowercase and must match the incoming XML exactly, because
        /// XmlSerializer compares names case-sensitively when reading.
        /// </summary>
        [XmlElement("name")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        [XmlElement("streetAddressOne")]
        public string StreetAddressOne
        {
            get
            {
                return _streetAddressOne;
            }
            set
            {
                _streetAddressOne = value;
            }
        }

        [XmlElement("city")]
        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }

        /// <summary>
        /// The postal code is kept as a string rather than a number, so leading zeros survive a
        /// round trip.
        /// </summary>
        [XmlElement("postalCode")]
        public string PostalCode
        {
            get
            {
                return _postalCode;
            }
            set
            {
                _postalCode = value;
            }
        }
    }
}
