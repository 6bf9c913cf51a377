using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    /// <summary>
    /// Same shape as the MitaVio type of the same name, but a separate class in its own
    /// namespace. The lower-case class name matches the element name.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "alternateTradeItemIdentification")]
    public class alternateTradeItemIdentification
    {
        private string _type;
        [XmlAttribute("type")]
        public string Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        private string _value;
        [XmlText]
        public string Value
        {
            get { return this._value; }
            set { this._value = value; }
        }
    }
}
