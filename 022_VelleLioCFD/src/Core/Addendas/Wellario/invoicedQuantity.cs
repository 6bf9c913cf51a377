/*
 * Represents a quantity whose unit is an attribute and whose amount is the element's text, for
 * example <invoicedQuantity unitOfMeasure="X">10</invoicedQuantity>.
 */
using System;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "invoicedQuantity")]
    public class invoicedQuantity
    {
        private string _unitOfMeasure;
        /// <summary>
        /// The field is named value, so the setter below must write this.value to tell it apart
        /// from the setter's implicit value parameter.
        /// </summary>
        private string value;

        [System.Xml.Serialization.XmlAttributeAttribute("unitOfMeasure", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UnitOfMeasure
        {
            get
            {
                return this._unitOfMeasure;
            }
            set
            {
                this._unitOfMeasure = value;
            }
        }

        /// <summary>
        /// XmlText makes this string the element's text content instead of a child element or
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
    }
}
