/*
 * Holds a name, street line, city and postal code as strings for XmlSerializer, each written as a
 * child element with the lowercase name given in its XmlElement. No value is checked, trimmed or
 * formatted here.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot("nameAndAddress")]
    public class NameAndAddress
    {
        private string _name;
        private string _streetAddressOne;
        private string _city;
        /// <summary>
        /// A field left null is omitted from the output by XmlSerializer, while an empty string
        /// produces an empty element.
        /// </summary>
        private string _postalCode;

        [XmlElement("name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [XmlElement("streetAddressOne")]
        public string StreetAddressOne
        {
            get { return _streetAddressOne; }
            set { _streetAddressOne = value; }
        }

        [XmlElement("city")]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        [XmlElement("postalCode")]
        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }
    }
}
