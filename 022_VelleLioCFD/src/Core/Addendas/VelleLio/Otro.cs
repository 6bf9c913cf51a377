/*
 * Serializable label and description pair that XmlSerializer writes as the etiqueta and
 * descripcion attributes of a single element; both are plain strings, and a null value leaves its
 * attribute out of the output.
 */
namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("The (DI)_Otro")]
    public class Otro {
        
        private string _etiqueta;
        
        private string _descripcion;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("etiqueta")]
        public string Etiqueta {
            get { return _etiqueta; }
            set { _etiqueta = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("descripcion")]
        public string Descripcion {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
    }
}
