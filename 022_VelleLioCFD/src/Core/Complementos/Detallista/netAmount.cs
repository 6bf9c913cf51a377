/*
 * Wraps one Amount string; both element names given in the attributes include the literal text
 * detallista: as part of the name.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable]
    [XmlRoot("detallista:netAmount")]
    public class netAmount
    {
        private string _amount;

        [XmlElement("detallista:Amount")]
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
    }
}
