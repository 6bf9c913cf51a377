/*
 * Maps a shipTo XML element that holds one NameAndAddress child element for XmlSerializer; without
 * an XmlElement attribute, the child takes the property's name.
 */
namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "shipTo")]
    public class ShipTo {
        
        private NameAndAddress _nameAndAddress;
        
        /// <remarks/>
        public NameAndAddress NameAndAddress {
            get { return _nameAndAddress; }
            set { _nameAndAddress = value; }
        }
    }
}
