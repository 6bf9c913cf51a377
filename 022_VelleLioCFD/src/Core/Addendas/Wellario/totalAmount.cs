/*
 * Holds one Amount string that XmlSerializer writes as an Amount element under a totalAmount root;
 * the value is never parsed or checked here.
 */
using System;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable]
    [System.Xml.Serialization.XmlRoot("totalAmount")]
    public class totalAmount
    {
        private string _amount;

        [System.Xml.Serialization.XmlElement("Amount")]
        public string Amount { get { return _amount; } set { _amount = value; } }
    }
}
