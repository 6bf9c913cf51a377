/*
 * Maps a rate to XML, with base as an attribute and percentage as a child element. Both values are
 * strings and are written without any formatting.
 */
using System;
using System.Xml.Serialization;
using VelleLio.CFD.Core;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable]
    [XmlRoot(ElementName = "detallista:rate")]
    public class rate
    {
        private string _base;
        private string _percentage;

        [XmlAttribute("base")]
        public string Base
        {
            get { return _base; }
            set { _base = value; }
        }

        [XmlElement("detallista:percentage")]
        public string Percentage
        {
            get { return _percentage; }
            set { _percentage = value; }
        }
    }
}
