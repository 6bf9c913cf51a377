/*
 * Maps the root of a retentions certificate for XmlSerializer: eight string values become
 * attributes on a root element whose name carries the retenciones prefix and whose namespace is
 * the one given in XmlRoot, and the issuer, receiver, period, totals and complement sections
 * become child elements named after their properties. No property validates or converts its value,
 * so dates, certificate data and the seal travel as preformatted strings. A null attribute or
 * section is left out of the XML.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Constancia
{
    [Serializable]
    [XmlRoot(ElementName = "retenciones:Retenciones", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1")]
    public class Retenciones
    {
        private string _version;
        private string _folioInt;
        private string _sello;
        private string _numCert;
        private string _cert;
        private string _fechaExp;
        private string _cveRetenc;
        private string _descRetenc;

        private Emisor _emisor;
        private Receptor _receptor;
        private Periodo _periodo;        
        private Totales _totales;
        private Complemento _complemento;
        /// <summary>
        /// Attribute names match the property names exactly, with leading capitals.
        /// </summary>
        [XmlAttribute("DescRetenc")]
        public string DescRetenc
        {
            get { return _descRetenc; }
            set { _descRetenc = value; }
        }
        [XmlAttribute("CveRetenc")]
        public string CveRetenc
        {
            get { return _cveRetenc; }
            set { _cveRetenc = value; }
        }
        [XmlAttribute("FechaExp")]
        public string FechaExp
        {
            get { return _fechaExp; }
            set { _fechaExp = value; }
        }
        [XmlAttribute("Cert")]
        public string Cert
        {
            get { return _cert; }
            set { _cert = value; }
        }
        [XmlAttribute("NumCert")]
        public string NumCert
        {
            get { return _numCert; }
            set { _numCert = value; }
        }
        /// <summary>
        /// Sello, NumCert and Cert are stored exactly as given; nothing here computes or checks
        /// them.
        /// </summary>
        [XmlAttribute("Sello")]
        public string Sello
        {
            get { return _sello; }
            set { _sello = value; }
        }
        [XmlAttribute("FolioInt")]
        public string FolioInt
        {
            get { return _folioInt; }
            set { _folioInt = value; }
        }
        [XmlAttribute("Version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public Receptor Receptor
        {
            get { return _receptor; }
            set { _receptor = value; }
        }
        public Emisor Emisor
        {
            get { return _emisor; }
            set { _emisor = value; }
        }
        public Periodo Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }
        public Totales Totales
        {
            get { return _totales; }
            set { _totales = value; }
        }
        public Complemento Complemento
        {
            get { return _complemento; }
            set { _complemento = value; }
        }
    }
}
