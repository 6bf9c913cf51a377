/*
 * Declares XML-serializable shapes for a requestForPayment addenda. RequestForPayment carries five
 * string attributes and a chain of child objects; Currency and AlternateTradeItemIdentification
 * are two of those child shapes. Every property is a plain get/set over a private field with no
 * checks. XmlSerializer maps each property by its attribute: XmlAttribute to an attribute,
 * XmlElement to a named child element, XmlText to element text, and an unannotated public property
 * to a child element named after the property. None of these classes derives from BaseEntity, so
 * none has SerializeObject.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    /// <summary>
    /// XmlRoot names the element only when this class is the object being serialized; as a nested
    /// property it takes the property's name instead.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "requestForPayment")]
    public class RequestForPayment
    {
        private string _deliveryDate;
        /// <summary>
        /// Written under the exact name DeliveryDate. As a string, it gets no date format and no
        /// check.
        /// </summary>
        [XmlAttribute("DeliveryDate")]
        public string DeliveryDate
        {
            get { return this._deliveryDate; }
            set { this._deliveryDate = value; }
        }
        private string _documentStatus;
        [XmlAttribute("documentStatus")]
        public string DocumentStatus
        {
            get { return this._documentStatus; }
            set { this._documentStatus = value; }
        }
        private string _documentStructureVersion;
        [XmlAttribute("documentStructureVersion")]
        public string DocumentStructureVersion
        {
            get { return this._documentStructureVersion; }
            set { this._documentStructureVersion = value; }
        }
        private string _contentVersion;
        [XmlAttribute("contentVersion")]
        public string ContentVersion
        {
            get { return this._contentVersion; }
            set { this._contentVersion = value; }
        }
        private string _type;
        [XmlAttribute("type")]
        public string Type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        /// <summary>
        /// The unannotated object properties from here down are written as child elements in
        /// declaration order, each named after its property, e.g. RequestForPaymentIdentification.
        /// A null one is left out of the output, and moving a property changes the element order.
        /// </summary>
        private RequestForPaymentIdentification _requestForPaymentIdentification;
        public RequestForPaymentIdentification RequestForPaymentIdentification
        {
            get { return this._requestForPaymentIdentification; }
            set { this._requestForPaymentIdentification = value; }
        }
        private SpecialInstruction _specialInstruction;
        public SpecialInstruction SpecialInstruction
        {

            get { return this._specialInstruction; }
            set { this._specialInstruction = value; }
        }
        private OrderIdentification _orderIdentification;
        public OrderIdentification OrderIdentification
        {
            get { return this._orderIdentification; }
            set { this._orderIdentification = value; }
        }
        private Buyer _buyer;
        public Buyer Buyer
        {
            get { return this._buyer; }
            set { this._buyer = value; }
        }
        private Seller _seller;
        public Seller Seller
        {
            get { return this._seller; }
            set { this._seller = value; }
        }
        private ShipTo _shipTo;
        public ShipTo ShipTo
        {
            get { return this._shipTo; }
            set { this._shipTo = value; }
        }
        private InvoiceCreator _invoiceCreator;
        public InvoiceCreator InvoiceCreator
        {
            get { return this._invoiceCreator; }
            set { this._invoiceCreator = value; }
        }
        private Currency _currency;
        public Currency Currency
        {
            get { return this._currency; }
            set { this._currency = value; }
        }
        [XmlEnum()]
        private ListLineItem _items;
        public ListLineItem Items
        {
            get { return this._items; }
            set { this._items = value; }
        }
        private TotalAmount _totalAmount;
        public TotalAmount TotalAmount
        {
            get { return this._totalAmount; }
            set { this._totalAmount = value; }
        }
        private BaseAmount _baseAmount;
        public BaseAmount BaseAmount
        {
            get { return this._baseAmount; }
            set { this._baseAmount = value; }
        }
        private Tax _tax;
        public Tax Tax
        {
            get { return this._tax; }
            set { this._tax = value; }
        }
        private PayableAmount _payableAmount;
        public PayableAmount PayableAmount
        {
            get { return this._payableAmount; }
            set { this._payableAmount = value; }
        }
    }

    /// <summary>
    /// Inside RequestForPayment this appears as element Currency. currencyISOCode goes in its start
    /// tag and the other two become child elements. All three are strings written verbatim, so a
    /// rate such as 17.5 must already be formatted by the caller.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "currency")]
    public class Currency
    {
        private string _currencyISOCode;
        [XmlAttribute("currencyISOCode")]
        public string CurrencyISOCode 
        {
            get { return this._currencyISOCode; }
            set { this._currencyISOCode = value; }
        }

        private string _currencyFunction;
        [XmlElement("currencyFunction")]
        public string CurrencyFunction 
        {
            get { return this._currencyFunction; }
            set { this._currencyFunction = value; }
        }
        private string _rateOfChange;
        [XmlElement("rateOfChange")]
        public string RateOfChange 
        {
            get { return this._rateOfChange; }
            set { this._rateOfChange = value; }
        }
    }

    /// <summary>
    /// Value becomes the element text and Type an attribute. As the root object with Type "A" and
    /// Value "123", it writes &lt;alternateTradeItemIdentification
    /// type="A"&gt;123&lt;/alternateTradeItemIdentification&gt;.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "alternateTradeItemIdentification")]
    public class AlternateTradeItemIdentification
    {
        private string _type;
        private string _value;
        [XmlText]
        public string Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        [XmlAttribute("type")]
        public string Type
        {
            get { return this._type; }
            set { this._type = value; }
        }
    }
}
