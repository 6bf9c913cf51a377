/*
 * Maps a payment request identification to and from XML through XmlSerializer. It has two string
 * properties, EntityType and UniqueCreatorIdentification, and each one is written as a child
 * element of the requestForPaymentIdentification root.
 */
using System;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable]
    [System.Xml.Serialization.XmlRoot("requestForPaymentIdentification")]
    public class requestForPaymentIdentification
    {
        private string _entityType;
        private string _uniqueCreatorIdentification;

        [System.Xml.Serialization.XmlElement("entityType")]
        public string EntityType { get { return _entityType; } set { _entityType = value; } }
        [System.Xml.Serialization.XmlElement("uniqueCreatorIdentification")]
        public string UniqueCreatorIdentification { get { return _uniqueCreatorIdentification; } set { _uniqueCreatorIdentification = value; } }
    }
}
