/*
 * Maps a RetencionesLocales XML element with three attributes, Importe, TasadeRetencion and
 * ImpLocRetenido, each taken from a string property. Because the amounts and rate are strings
 * rather than decimals, XmlSerializer writes them exactly as assigned, so rounding and number
 * format are fixed by whatever value is set. A null property leaves its attribute out.
 */
namespace VelleLio.CFD.Core.Complementos
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "RetencionesLocales")]
    public class RetencionesLocales {
        
        private string _importe;
        
        private string _tasadeRetencion;
        
        private string _impLocRetenido;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Importe")]
        public string Importe {
            get { return _importe; }
            set { _importe = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("TasadeRetencion")]
        public string TasadeRetencion {
            get { return _tasadeRetencion; }
            set { _tasadeRetencion = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("ImpLocRetenido")]
        public string ImpLocRetenido {
            get { return _impLocRetenido; }
            set { _impLocRetenido = value; }
        }
    }
}
