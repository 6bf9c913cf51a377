using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ImpRetenidos", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [DataContract]
    public class ImpRetenidos {

        [DataMember]
        [XmlAttribute("ImpuestoRet")]
        public string Impuesto { get; set; }

        [DataMember]
        [XmlAttribute]
        public string TipoPagoRet { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public decimal BaseRet { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("BaseRet")]
        public string BaseRetSTR { get { return BaseRet.ToString("0.00"); } set { } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public decimal montoRet { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("MontoRet")]
        public string montoRetSTR { get { return montoRet.ToString("0.00"); } set { } }
    }
}
