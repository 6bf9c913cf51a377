/*
 * Holds receiver data that XmlSerializer writes as five attributes: codigo, rfc, curp, formaPago
 * and usoCFDI.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    [Serializable]
    [XmlRoot("The (DI)_RECEPTOR")]
    public class Receptor
    {
        private string _codigo;
        private string _rfc;
        private string _curp;
        /// <summary>
        /// FormaPago and UsoCFDI start as empty strings, so they are written as empty attributes if
        /// never assigned. Codigo, Rfc and Curp start as null and are omitted until they are set.
        /// </summary>
        private string _formaPago = "";
        private string _usoCFDI = "";

        [XmlAttribute("codigo")]
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        [XmlAttribute("rfc")]
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        [XmlAttribute("curp")]
        public string Curp
        {
            get { return _curp; }
            set { _curp = value; }
        }
        [XmlAttribute("formaPago")]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        [XmlAttribute("usoCFDI")]
        public string UsoCFDI
        {
            get { return _usoCFDI; }
            set { _usoCFDI = value; }
        }
    }
}
