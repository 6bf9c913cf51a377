using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    /// <summary>
    /// Renglón del complemento detallista (detallista:lineItem), en el mismo estilo que sus demás nodos: los
    /// nombres llevan el prefijo detallista y el texto serializado se corrige después (_x003A_ por ':').
    /// </summary>
    [Serializable]
    [XmlRoot("detallista:lineItem")]
    public class lineItem
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("number")]
        public string Number { get; set; }

        [XmlElement("detallista:tradeItemIdentification")]
        public tradeItemIdentification TradeItemIdentification { get; set; }

        [XmlElement("detallista:alternateTradeItemIdentification")]
        public alternateTradeItemIdentification AlternateTradeItemIdentification { get; set; }

        [XmlElement("detallista:tradeItemDescriptionInformation")]
        public tradeItemDescriptionInformation TradeItemDescriptionInformation { get; set; }

        [XmlElement("detallista:invoicedQuantity")]
        public invoicedQuantity InvoicedQuantity { get; set; }

        [XmlElement("detallista:grossPrice")]
        public grossPrice GrossPrice { get; set; }

        [XmlElement("detallista:netPrice")]
        public netPrice NetPrice { get; set; }

        [XmlElement("detallista:totalLineAmount")]
        public totalLineAmount TotalLineAmount { get; set; }
    }

    [Serializable]
    [XmlRoot("detallista:grossPrice")]
    public class grossPrice
    {
        [XmlElement("detallista:Amount")]
        public string Amount { get; set; }
    }

    [Serializable]
    [XmlRoot("detallista:netPrice")]
    public class netPrice
    {
        [XmlElement("detallista:Amount")]
        public string Amount { get; set; }
    }
}
