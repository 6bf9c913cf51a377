/*
 * Two XmlSerializer data classes for a MitaVio addenda, each holding only strings:
 * ReferenceIdentification carries a value with a type attribute, and NetAmount wraps one Amount
 * child element.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot("referenceIdentification")]
    public class ReferenceIdentification
    {
        private string _type;
        private string _value;

        /// <summary>
        /// With XmlText, Value becomes the element's own inner text rather than a child element, so
        /// the output has the form referenceIdentification type="..." followed by the value.
        /// </summary>
        [XmlText]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        [XmlAttribute("type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }

    [Serializable]
    [XmlRoot("netAmount")]
    public class NetAmount
    {
        private string _amount;

        [XmlElement("Amount")]
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
    }
}
