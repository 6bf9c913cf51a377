/*
 * Maps an element whose text content is Value and whose type attribute is Type; for example, Value
 * "ABC" with Type "X" serializes as <ReferenceDate type="X">ABC</ReferenceDate>.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable, XmlRoot(ElementName = "ReferenceDate")]
    public class ReferenceDate
    {
        private string _value;
        private string _type;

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
}
