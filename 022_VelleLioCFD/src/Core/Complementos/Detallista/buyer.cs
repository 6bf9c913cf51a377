/*
 * Maps the detallista buyer element, with a gln string written as a qualified child element and a
 * nested ContactInformation object serialized as its own child.
 */
using System;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "detallista:buyer")]
    public class buyer
    {
        private string _gln;
        private ContactInformation _contactInformation;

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
        /// Without an XmlElement attribute, this child is named after the property,
        /// ContactInformation, and a null value leaves it out.
        /// </summary>
        public ContactInformation ContactInformation
        {
            get
            {
                return this._contactInformation;
            }
            set
            {
                this._contactInformation = value;
            }
        }
    }
}
