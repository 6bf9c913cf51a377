/*
 * Plain auto-property holders for retail complement parts. The amount properties carry no
 * XmlElement names, so they are written as GrossAmount and NetAmount.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable]
    [XmlRoot("detallista:totalLineAmount")]
    public class totalLineAmount
    {
        public grossAmount GrossAmount { get; set; }
        public netAmount NetAmount { get; set; }
    }

    [Serializable]
    [XmlRoot("detallista:DeliveryNote")]
    public class DeliveryNote
    {
        [XmlElement("detallista:referenceIdentification")]
        public String ReferenceIdentification { get; set; }
        [XmlElement("detallista:ReferenceDate")]
        public String ReferenceDate { get; set; }
    }
}
