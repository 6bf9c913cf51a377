/*
 * Two small XML-mapped holders: one groups a rate, a per-unit percentage and a per-unit rate, and
 * the other wraps a single Cadena string element.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable]
    [XmlRoot(ElementName = "monetaryAmountOrPercentage")]
    public class monetaryAmountOrPercentage
    {
        private rate _rate;
        private string _percentagePerUnit;
        private ratePerUnit _ratePerUnit;


        /// <summary>
        /// Without an XmlElement name, this is written as an element called Rate, and likewise
        /// RatePerUnit below. A null value writes nothing.
        /// </summary>
        public rate Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        [XmlElement("percentagePerUnit")]
        public string PercentagePerUnit
        {
            get { return _percentagePerUnit; }
            set { _percentagePerUnit = value; }
        }

        public ratePerUnit RatePerUnit
        {
            get { return _ratePerUnit; }
            set { _ratePerUnit = value; }
        }
    }

    [Serializable]
    [XmlRoot(ElementName = "cadenaOriginal")]
    public class cadenaOriginal
    {
        private string _cadena;

        [XmlElement("Cadena")]
        public string Cadena
        {
            get { return _cadena; }
            set { _cadena = value; }
        }
    }
}
