/*
 * Holds the values of one FacturaFemsa addenda block as plain strings so XmlSerializer can write
 * or read them as child elements of a FacturaFemsa root element. Each private field backs one
 * public property, and each property maps to an element whose lowercase name is given explicitly,
 * so renaming a property leaves the XML unchanged. No property checks or converts its value, so
 * callers must pass text already in the form the receiving side expects.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Femsa
{
    [Serializable]
    [XmlRoot(ElementName = "FacturaFemsa")]
    public class FacturaFemsa
    {
        /// <summary>
        /// Backing fields stay null until set, and XmlSerializer leaves out an element whose string
        /// property is null, so an unset field produces no element at all rather than an empty one.
        /// </summary>
        private String _noVersAdd;
        private string _claseDoc;
        private string _noSociedad;
        private string _noProveedor;
        private string _noPedido;
        private string _moneda;
        private string _noEntrada;
        private string _noRemision;
        private string _noSocio;
        private string _centroCostos;
        /// <summary>
        /// The two period values and the two retention values are strings, so any date or amount
        /// formatting has to happen before assignment.
        /// </summary>
        private string _iniPerLiq;
        private string _finPerLiq;
        private string _retencion1;
        private string _retencion2;
        private string _email;

        /// <summary>
        /// The explicit element name keeps the XML name lowercase while the C# property uses
        /// PascalCase.
        /// </summary>
        [XmlElement("noVersAdd")]
        public string NoVersAdd
        {
            set { _noVersAdd = value; }
            get { return _noVersAdd; }
        }

        [XmlElement("claseDoc")]
        public string ClaseDoc
        {
            get { return _claseDoc; }
            set { _claseDoc = value; }
        }

        [XmlElement("noSociedad")]
        public string NoSociedad
        {
            get { return _noSociedad; }
            set { _noSociedad = value; }
        }

        [XmlElement("noProveedor")]
        public string NoProveedor
        {
            get { return _noProveedor; }
            set { _noProveedor = value; }
        }

        [XmlElement("noPedido")]
        public string NoPedido
        {
            get { return _noPedido; }
            set { _noPedido = value; }
        }

        [XmlElement("moneda")]
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [XmlElement("noEntrada")]
        public string NoEntrada
        {
            get { return _noEntrada; }
            set { _noEntrada = value; }
        }

        [XmlElement("noRemision")]
        public string NoRemision
        {
            get { return _noRemision; }
            set { _noRemision = value; }
        }

        [XmlElement("noSocio")]
        public string NoSocio
        {
            get { return _noSocio; }
            set { _noSocio = value; }
        }

        [XmlElement("centroCostos")]
        public string CentroCostos
        {
            get { return _centroCostos; }
            set { _centroCostos = value; }
        }

        [XmlElement("iniPerLiq")]
        public string IniPerLiq
        {
            get { return _iniPerLiq; }
            set { _iniPerLiq = value; }
        }

        [XmlElement("finPerLiq")]
        public string FinPerLiq
        {
            get { return _finPerLiq; }
            set { _finPerLiq = value; }
        }

        [XmlElement("retencion1")]
        public string Retencion1
        {
            get { return _retencion1; }
            set { _retencion1 = value; }
        }

        [XmlElement("retencion2")]
        public string Retencion2
        {
            get { return _retencion2; }
            set { _retencion2 = value; }
        }

        /// <summary>
        /// Stored as given, with no format check here.
        /// </summary>
        [XmlElement("email")]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
    }
}
