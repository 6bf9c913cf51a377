/*
 * Represents an alternate party identifier: Type is written as an attribute and Value as the
 * element's text content.
 */
using System;
using VelleLio.CFD.Core;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable]
    [XmlRoot(ElementName = "alternatePartyIdentification")]
    public class alternatePartyIdentification
    {
        private string _type;
        private string _value;

        [XmlAttribute("type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// XmlText makes Value the element's inner text instead of a child element.
        /// </summary>
        [XmlText]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
