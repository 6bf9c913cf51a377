/*
 * Maps a FleteCaja XML element whose type attribute comes from Type and whose inline text content
 * comes from Value, so XmlSerializer writes one attribute and text rather than child elements.
 */
namespace VelleLio.CFD.Core.Addendas.Wellario
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "FleteCaja")]
    public class FleteCaja {
        
        private string _type;
        
        private string _value;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string Type {
            get { return _type; }
            set { _type = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get { return _value; }
            set { _value = value; }
        }
    }
}
