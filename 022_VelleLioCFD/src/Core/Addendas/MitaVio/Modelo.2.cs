using System;
using System.Xml.Serialization;

// Nodos de la addenda Modelo (requestForPayment, esquema AMECE) que RequestForPayment, LineItem, Seller y
// TotalLineAmount escriben.
namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot("requestForPaymentIdentification")]
    public class RequestForPaymentIdentification
    {
        [XmlElement("entityType")]
        public string EntityType { get; set; }

        [XmlElement("uniqueCreatorIdentification")]
        public string UniqueCreatorIdentification { get; set; }
    }

    [Serializable]
    [XmlRoot("orderIdentification")]
    public class OrderIdentification
    {
        [XmlElement("referenceIdentification")]
        public ReferenceIdentification ReferenceIdentification { get; set; }

        [XmlElement("ReferenceDate")]
        public string ReferenceDate { get; set; }
    }

    [Serializable]
    [XmlRoot("buyer")]
    public class Buyer
    {
        [XmlElement("gln")]
        public string Gln { get; set; }

        [XmlElement("contactInformation")]
        public ContactInformation ContactInformation { get; set; }
    }

    [Serializable]
    [XmlRoot("InvoiceCreator")]
    public class InvoiceCreator
    {
        [XmlElement("gln")]
        public string Gln { get; set; }

        [XmlElement("alternatePartyIdentification")]
        public AlternatePartyIdentification AlternatePartyIdentification { get; set; }

        [XmlElement("nameAndAddress")]
        public NameAndAddress NameAndAddress { get; set; }
    }

    [Serializable]
    [XmlRoot("alternatePartyIdentification")]
    public class AlternatePartyIdentification
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [Serializable]
    [XmlRoot("invoicedQuantity")]
    public class InvoicedQuantity
    {
        [XmlAttribute("unitOfMeasure")]
        public string UnitOfMeasure { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [Serializable]
    [XmlRoot("grossPrice")]
    public class GrossPrice
    {
        [XmlElement("Amount")]
        public string Amount { get; set; }
    }

    [Serializable]
    [XmlRoot("grossAmount")]
    public class GrossAmount
    {
        [XmlElement("Amount")]
        public string Amount { get; set; }
    }

    [Serializable]
    [XmlRoot("tradeItemTaxInformation")]
    public class TradeItemTaxInformation
    {
        [XmlElement("taxTypeDescription")]
        public string TaxTypeDescription { get; set; }

        [XmlElement("tradeItemTaxAmount")]
        public TradeItemTaxAmount TradeItemTaxAmount { get; set; }
    }

    [Serializable]
    [XmlRoot("tradeItemTaxAmount")]
    public class TradeItemTaxAmount
    {
        [XmlElement("taxPercentage")]
        public string TaxPercentage { get; set; }

        [XmlElement("taxAmount")]
        public string TaxAmount { get; set; }
    }
}
