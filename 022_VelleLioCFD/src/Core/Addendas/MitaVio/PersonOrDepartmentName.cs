/*
 * Wraps a single string that XmlSerializer writes as a text child element inside
 * personOrDepartmentName; a null value omits that child.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot(ElementName = "personOrDepartmentName")]
    public class PersonOrDepartmentName
    {
        private string _text;
        
        [XmlElement("text")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

    }
}
