/*
 * Maps a currency element with its ISO code as an unqualified attribute and its function as a
 * qualified child element. Both are kept as plain strings with no check.
 */
using System;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "currency")]
    public class currency
    {
        private string _currencyISOCode;
        private string _currencyFunction;

        [System.Xml.Serialization.XmlAttributeAttribute("currencyISOCode", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CurrencyISOCode
        {
            get
            {
                return this._currencyISOCode;
            }
            set
            {
                this._currencyISOCode = value;
            }
        }

        /// <summary>
        /// The qualified form places currencyFunction in the element namespace, while
        /// currencyISOCode stays an unprefixed attribute on currency.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "currencyFunction", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string CurrencyFunction
        {
            get
            {
                return this._currencyFunction;
            }
            set
            {
                this._currencyFunction = value;
            }
        }
    }
}
