/*
 * Classes that XmlSerializer maps to and from addenda XML. AddendaModelo is the root, in its own
 * namespace, and holds a RequestForPayment; Seller and BaseAmount are plain holders whose
 * properties become child elements.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot("seller")]
    public class Seller
    {
        private string _gln;
        private AlternatePartyIdentification _alternatePartyIdentification;

        [XmlElement("gln")]
        public string Gln
        {
            get { return _gln; }
            set { _gln = value; }
        }

        /// <summary>
        /// This property has no XmlElement attribute, so it is written as an element named
        /// AlternatePartyIdentification. A null value writes no element.
        /// </summary>
        public AlternatePartyIdentification AlternatePartyIdentification
        {
            get { return _alternatePartyIdentification; }
            set { _alternatePartyIdentification = value; }
        }
    }

    [Serializable]
    [XmlRoot("baseAmount")]
    public class BaseAmount
    {
        private string _amount;

        [XmlElement("Amount")]
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
    }

    /// <summary>
    /// The namespace applies only when AddendaModelo is the root object given to XmlSerializer. As
    /// a nested property, its element name comes from that property instead.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "AddendaModelo", Namespace = "http://www.gmodelo.com.mx/CFD/Addenda/Receptor")]
    public class AddendaModelo : BaseEntity
    {
        private RequestForPayment _requestForPayment;
        public RequestForPayment RequestForPayment
        {
            get { return _requestForPayment; }
            set { _requestForPayment = value; }
        }
    }
}
