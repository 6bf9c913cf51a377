/*
 * Holds the gtin string of a detallista trade item, serialized as one qualified child element. The
 * value is stored as given, with no length or check-digit validation.
 */
using System;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "detallista:tradeItemIdentification")]
    public class tradeItemIdentification
    {
        private string _gtin;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "detallista:gtin", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Gtin
        {
            get
            {
                return this._gtin;
            }
            set
            {
                this._gtin = value;
            }
        }
    }
}
