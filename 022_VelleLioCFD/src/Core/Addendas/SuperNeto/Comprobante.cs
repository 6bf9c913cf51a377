/*
 * Serializable types for a SuperNeto addenda: Traslado keeps three string attributes, and
 * Comprobante, rooted at element ap in the namespace given in its XmlRoot, wraps a single Ap
 * child. No value is parsed.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.SuperNeto
{
    [Serializable]
    public class Traslado
    {
        private string _importe;
        private string _tasa;
        private string _impuesto;

        /// <summary>
        /// Importe, Tasa and Impuesto are strings, so their text format is exactly what the caller
        /// sets.
        /// </summary>
        [XmlAttribute("importe")]
        public string Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [XmlAttribute("tasa")]
        public string Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }

        [XmlAttribute("impuesto")]
        public string Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }
    }


    [Serializable, XmlRoot(ElementName = "ap", Namespace = "http://www.tiendasneto.com/ap")]
    public class Comprobante : BaseEntity
    {
        private Ap _ap;
        [XmlElement("ap")]
        public Ap Ap
        {
            get { return _ap; }
            set { _ap = value; }
        }
    }
}
