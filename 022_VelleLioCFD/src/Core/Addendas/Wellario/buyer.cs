/*
 * Wraps one gln string, written as a child element of buyer by XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable]
    [XmlRoot("buyer")]
    public class buyer
    {
        private string _gln;

        [XmlElement("gln")]
        public string Gln
        {
            get { return _gln; }
            set { _gln = value; }
        }
    }
}
