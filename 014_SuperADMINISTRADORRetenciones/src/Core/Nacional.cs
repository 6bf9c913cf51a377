using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Nacional", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract()]
    public class Nacional
    {
        [System.Xml.Serialization.XmlAttributeAttribute("RfcR")]
        [DataMember()]
        public string RFCRecep { get; set; }

        [DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute("NomDenRazSocR")]
        public string NomDenRazSocR { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("CurpR")]
        [DataMember()]
        public string CURPR { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("DomicilioFiscalR")]
        [DataMember()]
        public string DomicilioFiscalR { get; set; }
    }
 }
