/*
 * Wraps one string amount, written as a child element named Amount rather than as an attribute.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable, XmlRoot(ElementName = "payableAmount")]
    public class payableAmount
    {
        private string _amount;

        [XmlElement("Amount")]
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
    }
}
