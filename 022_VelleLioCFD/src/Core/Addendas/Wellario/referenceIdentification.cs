/*
 * Maps to a referenceIdentification element whose text content comes from Value and whose type
 * attribute comes from Type; a null Type drops the attribute.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable]
    [XmlRoot("referenceIdentification")]
    public class referenceIdentification
    {
        private string _value;
        private string _type;

        [XmlText()]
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
}
