/*
 * Wraps one amount string, written as an Amount child of totalAmount; the value is text, so the
 * caller formats the number.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot(ElementName = "totalAmount")]
    public class TotalAmount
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
