/*
 * Maps a grossPrice XML element holding one Amount child element; the amount is a string, so
 * XmlSerializer writes it exactly as assigned.
 */
namespace VelleLio.CFD.Core.Addendas.Wellario
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "grossPrice")]
    public class grossPrice {
        
        private string _amount;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Amount")]
        public string Amount {
            get { return _amount; }
            set { _amount = value; }
        }
    }
}
