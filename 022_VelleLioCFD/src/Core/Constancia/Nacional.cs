/*
 * Maps a domestic recipient for a withholding document, writing CURPR, NomDenRazSocR and RFCRecep
 * as attributes. The root name given here applies only when a Nacional is serialized on its own;
 * nested inside Receptor, the element takes the property name instead. A null property leaves its
 * attribute out.
 */
namespace VelleLio.CFD.Core.Constancia
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "retenciones:Nacional")]
    public class Nacional {
        
        private string _rfcRecep;
        
        private string _nomDenRazSocR;
        
        private string _curpR;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("CURPR")]
        public string CURPR {
            get { return _curpR; }
            set { _curpR = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("NomDenRazSocR")]
        public string NomDenRazSocR {
            get { return _nomDenRazSocR; }
            set { _nomDenRazSocR = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("RFCRecep")]
        public string RFCRecep {
            get { return _rfcRecep; }
            set { _rfcRecep = value; }
        }
    }
}
