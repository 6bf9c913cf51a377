/*
 * Maps the detallista seller element, with a qualified gln child element plus an
 * alternatePartyIdentification object nested as a further child. Both are stored and returned
 * unchanged.
 */
using System;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "detallista:seller")]
    public class seller
    {
        private string _gln;
        private alternatePartyIdentification _alternatePartyIdentification;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "detallista:gln", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Gln
        {
            get
            {
                return this._gln;
            }
            set
            {
                this._gln = value;
            }
        }

        /// <summary>
        /// There is no XmlElement attribute here, so the child element takes the property name
        /// AlternatePartyIdentification rather than the lower-case class name. A null value omits
        /// it.
        /// </summary>
        public alternatePartyIdentification AlternatePartyIdentification
        {
            get
            {
                return this._alternatePartyIdentification;
            }
            set
            {
                this._alternatePartyIdentification = value;
            }
        }
    }
}
