/*
 * Maps a modeloInformation XML element with a single longText child element, exposed to
 * XmlSerializer as the LongText string property.
 */
namespace VelleLio.CFD.Core.Addendas.Wellario
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "modeloInformation")]
    public class modeloInformation {
        
        private string _longText;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("longText")]
        public string LongText {
            get { return _longText; }
            set { _longText = value; }
        }
    }
}
