/*
 * Describes one allowance or charge of the detallista complement for XmlSerializer: the type and
 * settlement values become attributes, the special-services value becomes a child element, and the
 * amount-or-percentage is a nested object. All values are stored as given, with no checks.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable]
    [XmlRoot(ElementName = "detallista:allowanceCharge")]
    public class allowanceCharge
    {
        private string _allowanceChargeType;
        private string _specialServicesType;
        private string _settlementType;
        private monetaryAmountOrPercentage _monetaryAmountOrPercentage;

        [XmlAttribute("allowanceChargeType")]
        public String AllowanceChargeType
        {
            get { return _allowanceChargeType; }
            set { _allowanceChargeType = value; }
        }

        [XmlAttribute("settlementType")]
        public String SettlementType
        {
            get { return _settlementType; }
            set { _settlementType = value; }
        }

        /// <summary>
        /// The element name string includes the detallista: prefix, just as the root name does.
        /// </summary>
        [XmlElement("detallista:specialServicesType")]
        public String SpecialServicesType
        {
            get { return _specialServicesType; }
            set { _specialServicesType = value; }
        }

        /// <summary>
        /// No XmlElement attribute is given, so the child element takes the property name
        /// MonetaryAmountOrPercentage.
        /// </summary>
        public monetaryAmountOrPercentage MonetaryAmountOrPercentage
        {
            get { return _monetaryAmountOrPercentage; }
            set { _monetaryAmountOrPercentage = value; }
        }
    }
}
