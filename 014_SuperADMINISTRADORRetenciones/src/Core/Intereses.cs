using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Intereses", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/intereses")]
    [DataContract]
    public class Intereses {

        public Intereses()
        {
            this.Version = "1.0";
        }

        [DataMember]
        [XmlAttribute]
        public string Version { get; set; }

        [DataMember]
        [XmlAttribute]
        public string SistFinanciero { get; set; }

        [DataMember]
        [XmlAttribute]
        public string RetiroAORESRetInt { get; set; }

        [DataMember]
        [XmlAttribute]
        public string OperFinancDerivad { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public decimal MontIntNominal { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("MontIntNominal")]
        public string MontIntNominalSTR { get { return MontIntNominal.ToString("0.00"); } set { } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public decimal MontIntReal { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("MontIntReal")]
        public string MontIntRealSTR { get { return MontIntReal.ToString("0.00"); } set { } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public decimal Perdida { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Perdida")]
        public string PerdidaSTR { get { return Perdida.ToString("0.00"); } set { } }
    }
}
