/*
 * Maps a specialInstruction element whose code is an unqualified attribute and whose text is a
 * qualified child element. Each is a plain string with no validation.
 */
using System;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "specialInstruction")]
    public class specialInstruction
    {
        private string _code;
        private string _text;

        [System.Xml.Serialization.XmlAttributeAttribute("code", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }

        /// <summary>
        /// The name "text" here produces an ordinary child element, not XmlText content, so the
        /// instruction appears as &lt;text&gt;...&lt;/text&gt; inside specialInstruction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "text", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }
    }
}
