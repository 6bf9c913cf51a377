/*
 * Models a requestForPayment addenda for XmlSerializer: five string values go out as attributes on
 * the root element, and the remaining members are nested objects written as child elements. Each
 * property simply stores and returns its backing field, with no validation or defaults, so every
 * part is optional and a null member is left out of the output. The totals section reuses the
 * detallista complement's TotalAllowanceCharge type through a using alias. Callers build the
 * object graph piece by piece and then hand the root to the serializer.
 */
using System;
using System.Xml.Serialization;
using TotalAllowanceCharge = VelleLio.CFD.Core.Complementos.Detallista.TotalAllowanceCharge;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable]
    [XmlRoot(ElementName = "requestForPayment")]
    public class requestForPayment : BaseEntity
    {
        /// <summary>
        /// Backing fields for the nested sections; all start null and stay null until a caller
        /// assigns them.
        /// </summary>
        private requestForPaymentIdentification _requestForPaymentIdentification;
        private specialInstruction _specialInstruction;

        private string _deliveryDate;
        private string _documentStatus;
        private string _documentStructureVersion;
        private string _contentVersion;
        private string _type;

        private orderIdentification _orderIdentification;
        private AdditionalInformation _additionalInformation;
        
        private buyer _buyer;
        private seller _seller;
        private shipTo _shipTo;

        private currency _currency;
        private FleteCaja _fleteCaja;

        private allowanceCharge _allowanceCharge;
        private ListLineItem _items;

        private totalAmount _totalAmount;
        private TotalAllowanceCharge _totalAllowanceCharge;
        private baseAmount _baseAmount;

        private ListTaxes _taxes;
        private payableAmount _payableAmount;

        private cadenaOriginal _cadenaOriginal;

        /// <summary>
        /// Dates and version values are kept as preformatted strings; a null value omits the
        /// attribute.
        /// </summary>
        [XmlAttribute("DeliveryDate")]
        public string DeliveryDate
        {
            get { return _deliveryDate; }
            set { _deliveryDate = value; }
        }

        [XmlAttribute("documentStatus")]
        public string DocumentStatus
        {
            get { return _documentStatus; }
            set { _documentStatus = value; }
        }

        [XmlAttribute("documentStructureVersion")]
        public string DocumentStructureVersion
        {
            get { return _documentStructureVersion; }
            set { _documentStructureVersion = value; }
        }

        [XmlAttribute("contentVersion")]
        public string ContentVersion
        {
            get { return _contentVersion; }
            set { _contentVersion = value; }
        }

        [XmlAttribute("type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Properties without XmlElement are written under their property name, so this child
        /// element is named RequestForPaymentIdentification; an XmlRoot on the child type does not
        /// change the name when it is used as a member.
        /// </summary>
        public requestForPaymentIdentification RequestForPaymentIdentification
        {
            get { return _requestForPaymentIdentification; }
            set { _requestForPaymentIdentification = value; }
        }

        public specialInstruction SpecialInstruction
        {
            get { return _specialInstruction; }
            set { _specialInstruction = value; }
        }

        public orderIdentification OrderIdentification
        {
            get { return _orderIdentification; }
            set { _orderIdentification = value; }
        }

        public AdditionalInformation AdditionalInformation
        {
            get { return _additionalInformation; }
            set { _additionalInformation = value; }
        }

        public buyer Buyer
        {
            get { return _buyer; }
            set { _buyer = value; }
        }

        public seller Seller
        {
            get { return _seller; }
            set { _seller = value; }
        }

        public shipTo ShipTo
        {
            get { return _shipTo; }
            set { _shipTo = value; }
        }

        public currency Currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        public FleteCaja FleteCaja
        {
            get { return _fleteCaja; }
            set { _fleteCaja = value; }
        }

        public allowanceCharge AllowanceCharge
        {
            get { return _allowanceCharge; }
            set { _allowanceCharge = value; }
        }

        /// <summary>
        /// Written as an Items element; how each line item appears depends on how ListLineItem is
        /// declared.
        /// </summary>
        public ListLineItem Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public totalAmount TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }

        /// <summary>
        /// Uses the aliased detallista type, so any change to that complement's class also changes
        /// this addenda's XML.
        /// </summary>
        public TotalAllowanceCharge TotalAllowanceCharge
        {
            get { return _totalAllowanceCharge; }
            set { _totalAllowanceCharge = value; }
        }

        public baseAmount BaseAmount
        {
            get { return _baseAmount; }
            set { _baseAmount = value; }
        }

        public ListTaxes Taxes
        {
            get { return _taxes; }
            set { _taxes = value; }
        }

        public payableAmount PayableAmount
        {
            get { return _payableAmount; }
            set { _payableAmount = value; }
        }

        public cadenaOriginal CadenaOriginal
        {
            get { return _cadenaOriginal; }
            set { _cadenaOriginal = value; }
        }
    }
}
