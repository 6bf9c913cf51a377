/*
 * Maps a foreign recipient for a withholding document: NomDenRazSocR and NumRegIdTrib become
 * attributes of the element, and a null value leaves its attribute out.
 */
namespace VelleLio.CFD.Core.Constancia
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "retenciones:Extranjero")]
    public class Extranjero {
        
        private string _numRegIdTrib;
        
        private string _nomDenRazSocR;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("NomDenRazSocR")]
        public string NomDenRazSocR {
            get { return _nomDenRazSocR; }
            set { _nomDenRazSocR = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("NumRegIdTrib")]
        public string NumRegIdTrib {
            get { return _numRegIdTrib; }
            set { _numRegIdTrib = value; }
        }
    }
}
