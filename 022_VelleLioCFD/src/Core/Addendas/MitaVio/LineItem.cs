/*
 * Models one line item for XML serialization: two string attributes carry the type and order line
 * number, and every other member is a nested object written as a child element. Each property is a
 * plain getter and setter over a private field with no validation, so whatever is set, including
 * null, is stored as is. ListLineItem gathers lines in an ObservableCollection so changes to the
 * list raise notifications.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot(ElementName = "lineItem")]
    public class LineItem
    {
        /// <summary>
        /// type and orderLineNumber are strings written as XML attributes, so an order line number
        /// such as "007" keeps its leading zeros.
        /// </summary>
        private string _type;
        private string _orderLineNumber;
        private TradeItemIdentification _tradeItemIdentification;
        private AlternateTradeItemIdentification _alternateTradeItemIdentification;
        private TradeItemDescriptionInformation _tradeItemDescriptionInformation;
        private InvoicedQuantity _invoicedQuantity;
        private GrossPrice _grossPrice;
        private NetPrice _netPrice;
        private AdditionalInformation _additionalInformation;
        private TradeItemTaxInformation _tradeItemTaxInformation;
        private TotalLineAmount _totalLineAmount;
        private aditionalQuantity _aditionalQuantity;

        [XmlAttribute("type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [XmlAttribute("orderLineNumber")]
        public string OrderLineNumber
        {
            get { return _orderLineNumber; }
            set { _orderLineNumber = value; }
        }

        /// <summary>
        /// Members without an XML attribute become child elements named after the property; a null
        /// one is omitted, so a line can carry any subset of them.
        /// </summary>
        public TradeItemIdentification TradeItemIdentification
        {
            get { return _tradeItemIdentification; }
            set { _tradeItemIdentification = value; }
        }

        public AlternateTradeItemIdentification AlternateTradeItemIdentification
        {
            get { return _alternateTradeItemIdentification; }
            set { _alternateTradeItemIdentification = value; }
        }

        public TradeItemDescriptionInformation TradeItemDescriptionInformation
        {
            get { return _tradeItemDescriptionInformation; }
            set { _tradeItemDescriptionInformation = value; }
        }

        public InvoicedQuantity InvoicedQuantity
        {
            get { return _invoicedQuantity; }
            set { _invoicedQuantity = value; }
        }

        /// <summary>
        /// This property is declared between InvoicedQuantity and GrossPrice, and XmlSerializer
        /// writes elements in declaration order, so moving it changes where AditionalQuantity
        /// appears in the XML.
        /// </summary>
        public aditionalQuantity AditionalQuantity
        {
            get { return _aditionalQuantity; }
            set { _aditionalQuantity = value; }
        }

        public GrossPrice GrossPrice
        {
            get { return _grossPrice; }
            set { _grossPrice = value; }
        }

        public NetPrice NetPrice
        {
            get { return _netPrice; }
            set { _netPrice = value; }
        }

        public AdditionalInformation AdditionalInformation
        {
            get { return _additionalInformation; }
            set { _additionalInformation = value; }
        }

        public TradeItemTaxInformation TradeItemTaxInformation
        {
            get { return _tradeItemTaxInformation; }
            set { _tradeItemTaxInformation = value; }
        }

        public TotalLineAmount TotalLineAmount
        {
            get { return _totalLineAmount; }
            set { _totalLineAmount = value; }
        }
    }

    /// <summary>
    /// Ordered list of lines; as an ObservableCollection it raises CollectionChanged on add,
    /// remove, replace or clear.
    /// </summary>
    public class ListLineItem : System.Collections.ObjectModel.ObservableCollection<LineItem>
    {
    }
}
