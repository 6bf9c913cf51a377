/*
 * Maps a rate element carrying a base attribute and a qualified percentage child element, both
 * stored as unparsed strings.
 */
using System;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "rate")]
    public class rate
    {
        /// <summary>
        /// A field named plain base would need the @ prefix, since base is a C# keyword.
        /// </summary>
        private string _base;
        private string _percentage;

        [System.Xml.Serialization.XmlAttributeAttribute("base", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Base
        {
            get
            {
                return this._base;
            }
            set
            {
                this._base = value;
            }
        }

        /// <summary>
        /// percentage is emitted as a child element in the serializer's namespace, while base stays
        /// an unqualified attribute of rate.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "percentage", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Percentage
        {
            get
            {
                return this._percentage;
            }
            set
            {
                this._percentage = value;
            }
        }
    }
}
