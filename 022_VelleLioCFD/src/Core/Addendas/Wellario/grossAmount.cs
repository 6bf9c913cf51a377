/*
 * Holds one amount string written as an Amount child of grossAmount; formatting the number is up
 * to the caller.
 */
using System;
using System.Xml.Serialization;


namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable]
    [XmlRoot(ElementName = "grossAmount")]
    public class grossAmount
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
