/*
 * Wraps a single amountPerUnit value, which XmlSerializer writes as a namespace-qualified child
 * element of ratePerUnit. The string is stored unchecked, and a null value leaves the child out.
 */
using System;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "ratePerUnit")]
    public class ratePerUnit
    {
        private string _amountPerUnit;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "amountPerUnit", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string AmountPerUnit
        {
            get
            {
                return this._amountPerUnit;
            }
            set
            {
                this._amountPerUnit = value;
            }
        }
    }
}
