using SuperADMINISTRADOR.Retenciones.Core;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("Emisor", Namespace="http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class Emisor
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CURPE { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("RegimenFiscalE")]
        public string RegimenFiscalE { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("RfcE")]
        public string RFCEmisor { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("NomDenRazSocE")]
        public string NomDenRazSocE { get; set; }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("Receptor", Namespace="http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class Receptor
    {
        [System.Xml.Serialization.XmlElementAttribute("Extranjero")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Extranjero Extranjero { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Nacional")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nacional Nacional { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("NacionalidadR")]
        public string Nacionalidad { get; set; }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("Extranjero", Namespace="http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class Extranjero
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("NumRegIdTribR")]
        public string NumRegIdTrib { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("NomDenRazSocR")]
        public string NomDenRazSocR { get; set; }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("Totales", Namespace="http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class Totales
    {
        [System.Xml.Serialization.XmlElementAttribute("ImpRetenidos")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ImpRetenidos ImpRetenidos { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal montoTotOperacion { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("MontoTotOperacion")]
        public string montoTotOperacionSTR {
            get {
                return this.montoTotOperacion.ToString("0.00");
            }
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal montoTotGrav { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("MontoTotGrav")]
        public string montoTotGravSTR {
            get {
                return this.montoTotGrav.ToString("0.00");
            }
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal montoTotExent { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("MontoTotExent")]
        public string montoTotExentSTR {
            get {
                return this.montoTotExent.ToString("0.00");
            }
            set {
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal montoTotRet { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("MontoTotRet")]
        public string montoTotRetSTR {
            get {
                return this.montoTotRet.ToString("0.00");
            }
            set {
            }
        }
    }
}
