/*
 * Describes an invoiced quantity for XmlSerializer. UnitOfMeasure is written as the unitOfMeasure
 * attribute and Value as the element text; the quantity stays a string, so nothing is parsed here.
 */
using System;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    /// <summary>
    /// Cara. Sop.Pag.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("detallista:invoicedQuantity")]
    public class invoicedQuantity
    {
        private string _unitOfMeasure;
        private string _value;

        [System.Xml.Serialization.XmlAttribute("unitOfMeasure")]
        public string UnitOfMeasure { get { return _unitOfMeasure; } set { _unitOfMeasure = value; } }
        [System.Xml.Serialization.XmlText]
        public string Value { get { return _value; } set { _value = value; } }
    }
}
