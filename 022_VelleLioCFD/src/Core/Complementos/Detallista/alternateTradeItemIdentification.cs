/*
 * Holds an alternate trade item identification for XmlSerializer. Type is written as the type
 * attribute and Value as the element's text content, and both stay plain strings that are not
 * checked.
 */
using System;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    /// <summary>
    /// Cara. Sop.Pag.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("detallista:alternateTradeItemIdentification")]
    public class alternateTradeItemIdentification
    {
        private string _type;
        private string _value;

        [System.Xml.Serialization.XmlAttribute("type")]
        public string Type { get { return _type; } set { _type = value; } }
        [System.Xml.Serialization.XmlText]
        public string Value { get { return _value; } set { _value = value; } }
    }
}
