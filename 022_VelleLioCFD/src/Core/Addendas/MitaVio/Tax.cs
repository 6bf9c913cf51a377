/*
 * Describes one tax entry for XML serialization, with type as an attribute of the tax element and
 * percentage, amount and category as child elements.
 */
using System;
using VelleLio.CFD.Core;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot(ElementName = "tax")]
    public class Tax
    {
        private string _type;
        private string _taxPercentage;
        private string _taxAmount;
        private string _taxCategory;

        [XmlAttribute("type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Percentage and amount are strings, so the serializer writes them exactly as assigned;
        /// any rounding or decimal formatting has to happen before they are set.
        /// </summary>
        [XmlElement("taxPercentage")]
        public string TaxPercentage
        {
            get { return _taxPercentage; }
            set { _taxPercentage = value; }
        }

        [XmlElement("taxAmount")]
        public string TaxAmount
        {
            get { return _taxAmount; }
            set { _taxAmount = value; }
        }

        [XmlElement("taxCategory")]
        public string TaxCategory
        {
            get { return _taxCategory; }
            set { _taxCategory = value; }
        }
    }
}
