using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("Pagosaextranjeros", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/pagosaextranjeros")]
    [DataContract]
    public class Pagosaextranjeros
    {
        [XmlAttribute]
        [DataMember]
        public string Version { get; set; }

        [XmlElement("NoBeneficiario")]
        [DataMember]
        public NoBeneficiario NoBeneficiario { get; set; }

        [XmlElement("Beneficiario")]
        [DataMember]
        public Beneficiario Beneficiario { get; set; }

        [XmlAttribute]
        [DataMember]
        public string EsBenefEfectDelCobro { get; set; }

        public Pagosaextranjeros()
        {
            Version = "1.0";
        }
    }
}
