/*
 * Maps a special instruction to XML: Code is written as the code attribute and Text as a text
 * child element of specialInstruction.
 */
using System;
using VelleLio.CFD.Core;
using System.Xml.Serialization;


namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot(ElementName = "specialInstruction")]
    public class SpecialInstruction
    {
        private string _code;
        private string _text;

        /// <summary>
        /// A null Code is left out of the output rather than written as an empty attribute.
        /// </summary>
        [XmlAttribute("code")]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [XmlElement("text")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
}
