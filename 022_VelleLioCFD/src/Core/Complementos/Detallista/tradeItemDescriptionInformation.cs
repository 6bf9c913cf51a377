/*
 * Holds two strings: Language, written as a language attribute, and LongText, written as a child
 * element; only the element names include the text detallista:.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable]
    [XmlRoot("detallista:tradeItemDescriptionInformation")]
    public class tradeItemDescriptionInformation
    {
        private string _language;
        private string _longText;

        [XmlAttribute("language")]
        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }

        [XmlElement("detallista:longText")]
        public string LongText
        {
            get { return _longText; }
            set { _longText = value; }
        }
    }
}
