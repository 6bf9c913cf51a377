using System;
using System.Runtime.Serialization;

using System.Xml.Serialization;

// Este código fue generado por una herramienta.
//     Versión de runtime:4.0.30319.1
//     Los cambios en este archivo podrían causar un comportamiento incorrecto y se perderán si
//     se vuelve a generar el código.
namespace SuperADMINISTRADOR.Retenciones.Core {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Retenciones", Namespace="http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [Serializable]
    [DataContract]
    public class Retenciones {
        [XmlAttributeAttribute(AttributeName = "schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiSchemaLocation = "http://www.sat.gob.mx/esquemas/retencionpago/1 http://www.sat.gob.mx/esquemas/retencionpago/1/retencionpagov1.xsd";

        public Retenciones()
        {
            this.Version = "2.0";
        }

        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute("LugarExpRetenc")]
        public string LugarExpRetenc { get; set; }
                    
        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FolioInt { get; set; }
        
        [XmlAttributeAttribute()]
        [DataMember]
        public string Sello { get; set; }

        [DataMember]
        [XmlAttributeAttribute("NoCertificado")]
        public string NumCert { get; set; }
        
        [DataMember]
        [XmlAttributeAttribute("Certificado")]
        public string Cert { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime FechaExp { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("FechaExp")]
        public string FechaExpStr { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute("CveRetenc")]
        public string CveRetenc { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute("DescRetenc")]
        public string DescRetenc { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Emisor")]
        public Emisor Emisor { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Receptor")]
        public Receptor Receptor { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Periodo")]
        public Periodo Periodo { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Totales")]
        public Totales Totales { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Complemento")]
        public Complemento Complemento { get; set; }

        #region Propiedades que se usan en el framework

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string XML { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public int Id { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string[] DatosPAC { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string RutaAlmacen { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string Serie { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string RutaRpx { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string RutaLogotipoRpx { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? FechaCancelacion{ get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string RutaCer { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string RutaKey { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string ContrasenaCer { get; set; }
        
        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string UUID { get; set; }
        
        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool EsVistaPrevia { get; set; }
        
        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public bool EsPruebas { get; set; }
        
        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string MotivoCancelacionId { get; set; }
        
        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string MotivoCancelacion { get; set; }
        
        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public string FolioSustitucion { get; set; }

        #endregion
    }
}
