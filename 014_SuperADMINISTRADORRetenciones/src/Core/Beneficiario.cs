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
    [XmlRoot("Beneficiario", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/pagosaextranjeros")]
    [DataContract]
    public class Beneficiario
    {
        [XmlAttribute]
        [DataMember]
        public string RFC { get; set; }

        [XmlAttribute]
        [DataMember]
        public string CURP { get; set; }

        [XmlAttribute]
        [DataMember]
        public string NomDenRazSocB { get; set; }

        [XmlAttribute]
        [DataMember]
        public string ConceptoPago { get; set; }

        [XmlAttribute]
        [DataMember]
        public string DescripcionConcepto { get; set; }
    }
}
