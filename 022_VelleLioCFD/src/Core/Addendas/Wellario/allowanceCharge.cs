/*
 * Models an allowanceCharge element with three string attributes, one namespace-qualified child
 * element for specialServicesType, and a nested monetaryAmountOrPercentage object. XmlSerializer
 * walks these properties to write or read the element. All scalar values are strings kept exactly
 * as given, so number formatting and validation happen outside this class.
 */
using System;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "allowanceCharge")]
    public class allowanceCharge
    {
        private string _sequenceNumber;
        private string _settlementType;
        private string _allowanceChargeType;
        private string _specialServicesType;
        private monetaryAmountOrPercentage _monetaryAmountOrPercentage;

        [System.Xml.Serialization.XmlAttributeAttribute("sequenceNumber", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SequenceNumber
        {
            get
            {
                return this._sequenceNumber;
            }
            set
            {
                this._sequenceNumber = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("settlementType", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SettlementType
        {
            get
            {
                return this._settlementType;
            }
            set
            {
                this._settlementType = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("allowanceChargeType", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AllowanceChargeType
        {
            get
            {
                return this._allowanceChargeType;
            }
            set
            {
                this._allowanceChargeType = value;
            }
        }

        /// <summary>
        /// Unlike the three properties above, this one is written as a child element rather than an
        /// attribute. Form = Qualified puts it in the serializer's namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "specialServicesType", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string SpecialServicesType
        {
            get
            {
                return this._specialServicesType;
            }
            set
            {
                this._specialServicesType = value;
            }
        }

        /// <summary>
        /// With no XmlElement attribute, XmlSerializer names this child element after the property,
        /// MonetaryAmountOrPercentage, not after the class's own XmlRoot name. A null value omits
        /// the element entirely.
        /// </summary>
        public monetaryAmountOrPercentage MonetaryAmountOrPercentage
        {
            get
            {
                return this._monetaryAmountOrPercentage;
            }
            set
            {
                this._monetaryAmountOrPercentage = value;
            }
        }
    }
}
