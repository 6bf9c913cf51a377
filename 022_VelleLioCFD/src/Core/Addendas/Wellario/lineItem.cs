namespace VelleLio.CFD.Core.Addendas.Wellario
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Renglón (lineItem) de la addenda requestForPayment: lo llena el API de documentos por cada concepto.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "lineItem")]
    public partial class lineItem
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("number")]
        public string Number { get; set; }

        public tradeItemIdentification TradeItemIdentification { get; set; }

        public alternateTradeItemIdentification AlternateTradeItemIdentification { get; set; }

        public tradeItemDescriptionInformation TradeItemDescriptionInformation { get; set; }

        public invoicedQuantity InvoicedQuantity { get; set; }

        public grossPrice GrossPrice { get; set; }

        public netPrice NetPrice { get; set; }

        public modeloInformation ModeloInformation { get; set; }

        public DetCaractsFisicas DetCaractsFisicas { get; set; }

        public allowanceCharge AllowanceCharge { get; set; }

        public totalLineAmount TotalLineAmount { get; set; }
    }

    /// <summary>
    /// Identificación del artículo (GTIN) de un renglón.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "tradeItemIdentification")]
    public partial class tradeItemIdentification
    {
        [XmlElement("gtin")]
        public string Gtin { get; set; }
    }

    /// <summary>
    /// Precio neto de un renglón.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "netPrice")]
    public partial class netPrice
    {
        [XmlElement("Amount")]
        public string Amount { get; set; }
    }

    /// <summary>
    /// Impuesto del total de la addenda (type VAT/LAC, tasa, importe y categoría).
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "tax")]
    public partial class tax
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlElement("taxPercentage")]
        public string TaxPercentage { get; set; }

        [XmlElement("taxAmount")]
        public string TaxAmount { get; set; }

        [XmlElement("taxCategory")]
        public string TaxCategory { get; set; }
    }

    /// <summary>
    /// Lugar de entrega (GLN, nombre y domicilio, bodegas).
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "shipTo")]
    public partial class shipTo
    {
        [XmlElement("gln")]
        public string Gln { get; set; }

        [XmlElement("nameAndAddress")]
        public nameAndAddress NameAndAdress { get; set; }

        [XmlElement("bodegaDestino")]
        public string BodegaDestino { get; set; }

        [XmlElement("bodegaReceptora")]
        public string BodegaReceptora { get; set; }
    }

    /// <summary>
    /// Importe base (subtotal menos descuento) de la addenda.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "baseAmount")]
    public partial class baseAmount
    {
        [XmlElement("Amount")]
        public string Amount { get; set; }
    }
}
