/*
 * Wraps one rate object. Rate has no XML attribute, so XmlSerializer writes it as an element named
 * after the property.
 */
using System;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    /// <summary>
    /// Cara. Sop.Pag.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("detallista:monetaryAmountOrPercentage")]
    public class monetaryAmountOrPercentage
    {
        private rate _rate;
        public rate Rate { get { return _rate; } set { _rate = value; } }
    }
}
