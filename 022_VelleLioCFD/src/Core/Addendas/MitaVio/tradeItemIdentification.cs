/*
 * Maps a tradeItemIdentification XML element whose only content is a gtin child element, read and
 * written through the Gtin string property.
 */
namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "tradeItemIdentification")]
    public class TradeItemIdentification {
        
        private string _gtin;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gtin")]
        public string Gtin {
            get { return _gtin; }
            set { _gtin = value; }
        }
    }
}
