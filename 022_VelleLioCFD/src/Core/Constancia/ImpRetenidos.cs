/*
 * Holds four strings, TipoPagoRet, MontoRet, Impuesto and BaseRet, each written by XmlSerializer
 * as an attribute; nothing is parsed, so amounts appear exactly as set.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Constancia
{
    [Serializable]
    [XmlRoot("retenciones:ImpRetenidos")]
    public class ImpRetenidos
    {
        private string _baseRet;
        private string _impuesto;
        private string _montoRet;
        private string _tipoPagoRet;

        [XmlAttribute("TipoPagoRet")]
        public string TipoPagoRet
        {
            get { return _tipoPagoRet; }
            set { _tipoPagoRet = value; }
        }

        [XmlAttribute("MontoRet")]
        public string MontoRet
        {
            get { return _montoRet; }
            set { _montoRet = value; }
        }

        [XmlAttribute("Impuesto")]
        public string Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }

        /// <summary>
        /// BaseRet starts null like the other fields, and a null attribute is left out of the
        /// output.
        /// </summary>
        [XmlAttribute("BaseRet")]
        public string BaseRet
        {
            get { return _baseRet; }
            set { _baseRet = value; }
        }
    }
}
