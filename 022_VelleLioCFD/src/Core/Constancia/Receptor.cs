/*
 * Maps the recipient element of a withholding document: a Nacionalidad attribute plus optional
 * Nacional and Extranjero child elements. The two children are independent properties, so nothing
 * here ties which one is set to the Nacionalidad value, and a null child is not written.
 */
namespace VelleLio.CFD.Core.Constancia
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "retenciones:Receptor")]
    public class Receptor {
        
        private string _nacionalidad;
        
        private Nacional _nacional;
        
        private Extranjero _extranjero;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Nacionalidad")]
        public string Nacionalidad {
            get { return _nacionalidad; }
            set { _nacionalidad = value; }
        }
        
        /// <remarks/>
        public Extranjero Extranjero {
            get { return _extranjero; }
            set { _extranjero = value; }
        }
        
        /// <remarks/>
        public Nacional Nacional {
            get { return _nacional; }
            set { _nacional = value; }
        }
    }
}
